/*
 * Runs either as a context-menu command that resizes files or, with no arguments, as the
 * configuration window. With arguments it first scans all of them for a "/u=code" uninstall
 * switch; otherwise the first argument selects a stored preset by index and each following
 * argument is a file path passed to ImageHelper.Resize.
 */
using System;
using System.Windows.Forms;

namespace QuickResizer
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            if (args.Length > 0)
            {
                Cursor previousCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                for (int i = 0; i < args.Length; i++)
                {
                    string[] splitArg = args[i].Split(new char[] { '=' });

                    // Matched in any position and regardless of case; "/u" with a missing or blank
                    // code just exits.
                    if (splitArg[0].ToLower().Equals("/u"))
                    {
                        if (splitArg.Length > 1)
                        {
                            if (!String.IsNullOrWhiteSpace(splitArg[1]))
                            {
                                string productCode = splitArg[1];

                                Uninstall(productCode);
                            }
                        }
                        return;
                    }
                }

                string resizerIndex = args[0];
                int resizerIndexNbr = 0;

                // A non-numeric first argument shows a message; a numeric one with no stored
                // preset makes the dictionary indexer throw KeyNotFoundException.
                if (Int32.TryParse(resizerIndex, out resizerIndexNbr))
                {
                    var resizers = new Resizers();
                    resizers.LoadFromConfiguration();

                    for (int i = 1; i < args.Length; i++)
                    {
                        string file = args[i];

                        ImageHelper.Resize(file, resizers[resizerIndexNbr]);
                    }
                }
                else
                {
                    MessageBox.Show("Invalid Resizer Type.");
                }

                Cursor.Current = previousCursor;
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new Configuration());
            }
        }

        private static void Uninstall(string productCode)
        {
            // Registry entries are removed first, while the configuration listing their indexes
            // can still be read; msiexec then gets the code with quotes stripped so it stays a
            // single quoted argument.
            UninstallRegistryKeys();

            string systemFolderPath = Environment.GetFolderPath(
                Environment.SpecialFolder.System);

            var startInfo = new System.Diagnostics.ProcessStartInfo(
                systemFolderPath + "\\msiexec.exe", "/x \"" + productCode.Replace("\"", "") + "\"");

            System.Diagnostics.Process.Start(startInfo);
        }

        private static void UninstallRegistryKeys()
        {
            var resizers = new Resizers();
            resizers.LoadFromConfiguration();

            foreach (ResizerItem resizerItem in resizers.Values)
            {
                RegistryHelper.RemoveRegistryKeys(resizerItem);
            }
        }
    }
}
