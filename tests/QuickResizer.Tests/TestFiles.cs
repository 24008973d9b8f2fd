using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

// The tests share the configuration.xml beside the program, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuickResizer.Tests
{
    static class TestFiles
    {
        /// <summary>
        /// The file type classes that stubs/registry gives .jpg, .gif and .png.
        /// </summary>
        public static readonly string[] FileClasses = { "jpegfile", "giffile", "pngfile" };

        public static readonly string ConfigurationPath =
            Path.Combine(Application.StartupPath, "configuration.xml");

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(
                Path.GetTempPath(), "QuickResizer.Tests", Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// Copies the stand-in for Windows' file associations (stubs/registry) into a folder of
        /// the test's own and returns it, for MONO_REGISTRY_PATH.
        /// </summary>
        public static string CopyRegistryStub()
        {
            string source = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry");
            string destination = NewFolder();

            foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                string copy = destination + file.Substring(source.Length);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.Copy(file, copy);
            }

            return destination;
        }

        public static void WriteConfiguration(string path, string subFolder, params string[] resizers)
        {
            File.WriteAllText(path, "<Configuration><Resizers>" + String.Concat(resizers) +
                "</Resizers><SubFolder value=\"" + subFolder + "\" /></Configuration>");
        }

        public static string Resizer(int index, string name, bool show, int width, int height,
            string prefix, string suffix)
        {
            return String.Format(
                "<Resizer index=\"{0}\" name=\"{1}\" show=\"{2}\" width=\"{3}\" height=\"{4}\" " +
                "prefix=\"{5}\" suffix=\"{6}\" />", index, name, show, width, height, prefix, suffix);
        }
    }
}
