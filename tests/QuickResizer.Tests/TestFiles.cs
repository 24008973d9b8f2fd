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
        public static readonly string ConfigurationPath =
            Path.Combine(Application.StartupPath, "configuration.xml");

        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(
                Path.GetTempPath(), "QuickResizer.Tests", Guid.NewGuid().ToString("N"))).FullName;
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
