/*
 * Drives the Configuration settings form inside the test process against a copied registry stub.
 * It then checks the file association verbs and the configuration.xml that Save leaves behind. The
 * constructor deletes the configuration file and every verb under each class's shell key, so each
 * test starts from an empty form and registry. Fill and Row reach a row's controls by their
 * numbered names, and ClickSave presses Save and returns the message box text.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace QuickResizer.Tests
{
    public class SettingsWindowTests
    {
        private const string SavedMessage = "Configuration data saved successfully!";

        /// <summary>
        /// A static constructor runs once before any instance, so the variable is set before the
        /// first registry call. Every test in the class then shares this one stub copy, so a test
        /// that changes it must undo the change.
        /// </summary>
        static SettingsWindowTests()
        {
            // Mono reads this once, at the first use of the registry in this process.
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", TestFiles.CopyRegistryStub());
        }

        public SettingsWindowTests()
        {
            // File.Delete does nothing when the file is absent, so the first test needs no check.
            File.Delete(TestFiles.ConfigurationPath);

            foreach (string fileClass in TestFiles.FileClasses)
            {
                // Opened writable so its subkeys can be deleted; the stub must hold a shell key
                // for each class.
                RegistryKey shell = Registry.ClassesRoot.OpenSubKey(fileClass + "\\shell", true);

                foreach (string verb in shell.GetSubKeyNames())
                {
                    shell.DeleteSubKeyTree(verb);
                }
            }
        }

        [Fact]
        public void ShowsTheSavedPresetsInTheirRowsAndTheSubFolder()
        {
            TestFiles.WriteConfiguration(TestFiles.ConfigurationPath, "resized",
                TestFiles.Resizer(0, "Small", true, 400, 300, "s_", "_sm"),
                TestFiles.Resizer(1, "Medium", false, 800, 600, "m_", ""));

            using (var form = new Configuration())
            {
                // Row 2 was never saved, so it shows blank fields and an unchecked box.
                Assert.Equal(new[] { "True", "Small", "400", "300", "s_", "_sm" }, Row(form, 0));
                Assert.Equal(new[] { "False", "Medium", "800", "600", "m_", "" }, Row(form, 1));
                Assert.Equal(new[] { "False", "", "", "", "", "" }, Row(form, 2));
                Assert.Equal("resized", form.Controls["subFolder"].Text);
            }
        }

        [Fact]
        public void SaveRegistersTheShownPresetsAndDeletesTheHiddenOnesVerbs()
        {
            using (var form = new Configuration())
            {
                form.Show();
                Fill(form, 0, true, "Small", "400", "300", "s_", "_sm");
                Fill(form, 1, true, "Medium", "800", "600", "", "_md");
                form.Controls["subFolder"].Text = "resized";
                Assert.Equal(SavedMessage, ClickSave(form));
                // This verb exists after the first save, so its absence later shows the second
                // save deleted it.
                Assert.NotNull(Verb("pngfile", 1));

                ((CheckBox)form.Controls["show1"]).Checked = false;
                // Saving with row 1 hidden removes its verbs but keeps the preset in the file with
                // Show false.
                Assert.Equal(SavedMessage, ClickSave(form));

                ((Button)form.Controls["CloseButton"]).PerformClick();
                Assert.True(form.IsDisposed);
            }

            foreach (string fileClass in TestFiles.FileClasses)
            {
                RegistryKey verb = Verb(fileClass, 0);
                // The default value is the menu label. The command passes the exe path, the preset
                // index and the clicked file, each quoted.
                Assert.Equal("Resize To ...Small", verb.GetValue(""));
                Assert.Equal("\"" + Application.ExecutablePath + "\" \"0\" \"%1\"",
                    verb.OpenSubKey("command").GetValue(""));
                Assert.Null(Verb(fileClass, 1));
            }

            var saved = new Resizers();
            saved.LoadFromConfiguration();
            Assert.Equal("resized", saved.SubFolder);
            // The empty prefix leaves two spaces between "600" and "_md" in the joined string.
            Assert.Equal(new[] { "0 Small True 400 300 s_ _sm", "1 Medium False 800 600  _md" },
                saved.Values.Select(r => String.Join(" ", r.Index, r.Name, r.Show, r.Width,
                    r.Height, r.Prefix, r.Suffix)));
        }

        [Fact]
        public void APresetSavedBelowAnEmptyRowKeepsItsRow()
        {
            using (var form = new Configuration())
            {
                form.Show();
                Fill(form, 1, true, "Medium", "500", "400", "", "");
                Assert.Equal(SavedMessage, ClickSave(form));
            }

            var saved = new Resizers();
            saved.LoadFromConfiguration();
            // The blank row 0 is not saved, and the preset keeps index 1 instead of moving up.
            Assert.Equal(new[] { 1 }, saved.Keys);
            Assert.Equal("Medium", saved[1].Name);

            using (var form = new Configuration())
            {
                Assert.Equal(new[] { "False", "", "", "", "", "" }, Row(form, 0));
                Assert.Equal(new[] { "True", "Medium", "500", "400", "", "" }, Row(form, 1));
            }
        }

        [Fact]
        public void SaveSkipsAnExtensionWhoseKeyNamesNoFileTypeClass()
        {
            RegistryKey gif = Registry.ClassesRoot.OpenSubKey(".gif", true);
            // With its default value removed, .gif names no class, so Save must skip it while
            // still registering the jpeg and png classes.
            gif.DeleteValue("");

            try
            {
                using (var form = new Configuration())
                {
                    form.Show();
                    Fill(form, 0, true, "Small", "400", "300", "", "");
                    Assert.Equal(SavedMessage, ClickSave(form));
                }

                Assert.NotNull(Verb("jpegfile", 0));
                Assert.Null(Verb("giffile", 0));
                Assert.NotNull(Verb("pngfile", 0));
            }
            finally
            {
                // Restored in finally because the stub copy is shared by every test in this class.
                gif.SetValue("", "giffile");
            }
        }

        [Fact]
        public void SaveWithANonNumericWidthShowsItsMessageAndWritesNothing()
        {
            using (var form = new Configuration())
            {
                form.Show();
                Fill(form, 0, true, "Small", "400", "300", "", "");
                Fill(form, 2, true, "Large", "wide", "900", "", "");

                // The expected text comes from the same conversion at run time, so it matches the
                // runtime's own wording.
                Assert.Equal(Assert.Throws<FormatException>(() => Convert.ToInt32("wide")).Message,
                    ClickSave(form));
            }

            // Row 0 was valid, yet neither the file nor its verbs were written: one bad width
            // stops the whole save.
            Assert.False(File.Exists(TestFiles.ConfigurationPath));
            Assert.All(TestFiles.FileClasses, fileClass => Assert.Null(Verb(fileClass, 0)));
        }

        private static RegistryKey Verb(string fileClass, int index)
        {
            // OpenSubKey returns null for a missing key, which the tests use to show a verb is
            // absent.
            return Registry.ClassesRoot.OpenSubKey(fileClass + "\\shell\\resizer" + index);
        }

        private static void Fill(Form form, int row, bool show, string name, string width,
            string height, string prefix, string suffix)
        {
            ((CheckBox)form.Controls["show" + row]).Checked = show;
            form.Controls["name" + row].Text = name;
            form.Controls["width" + row].Text = width;
            form.Controls["height" + row].Text = height;
            form.Controls["prefix" + row].Text = prefix;
            form.Controls["suffix" + row].Text = suffix;
        }

        /// <summary>
        /// Clicks Save and closes the MessageBox that it ends in, returning the box's text.
        /// </summary>
        private static string ClickSave(Form form)
        {
            string message = null;

            // PerformClick runs Save synchronously, and the modal MessageBox runs its own message
            // loop, so this Windows Forms timer ticks while the box is open. If Save shows no box,
            // the timer never fires and null is returned.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        // Mono's MessageBox is a form that keeps its text in this field.
                        FieldInfo text = open.GetType().GetField(
                            "msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

                        if (text != null)
                        {
                            // Stopped first so no further tick runs once the box is found.
                            timer.Stop();
                            message = (string)text.GetValue(open);
                            open.Close();
                            return;
                        }
                    }
                };
                timer.Start();
                ((Button)form.Controls["SaveButton"]).PerformClick();
            }

            return message;
        }

        private static string[] Row(Form form, int row)
        {
            // Checked.ToString gives "True" or "False", the strings the tests compare against.
            return new[]
            {
                ((CheckBox)form.Controls["show" + row]).Checked.ToString(),
                form.Controls["name" + row].Text,
                form.Controls["width" + row].Text,
                form.Controls["height" + row].Text,
                form.Controls["prefix" + row].Text,
                form.Controls["suffix" + row].Text
            };
        }
    }
}
