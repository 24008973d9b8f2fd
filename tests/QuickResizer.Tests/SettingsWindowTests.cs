using System.IO;
using System.Windows.Forms;
using Xunit;

namespace QuickResizer.Tests
{
    public class SettingsWindowTests
    {
        [Fact]
        public void ShowsTheSavedPresetsInTheirRowsAndTheSubFolder()
        {
            TestFiles.WriteConfiguration(TestFiles.ConfigurationPath, "resized",
                TestFiles.Resizer(0, "Small", true, 400, 300, "s_", "_sm"),
                TestFiles.Resizer(1, "Medium", false, 800, 600, "m_", ""));

            using (var form = new Configuration())
            {
                Assert.Equal(new[] { "True", "Small", "400", "300", "s_", "_sm" }, Row(form, 0));
                Assert.Equal(new[] { "False", "Medium", "800", "600", "m_", "" }, Row(form, 1));
                Assert.Equal(new[] { "False", "", "", "", "", "" }, Row(form, 2));
                Assert.Equal("resized", form.Controls["subFolder"].Text);
            }
        }

        private static string[] Row(Form form, int row)
        {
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
