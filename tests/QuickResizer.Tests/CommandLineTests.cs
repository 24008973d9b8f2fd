/*
 * Runs the built QuickResizer.exe under mono as a separate process and checks what it writes and
 * prints. Each test copies the exe into a fresh temporary folder, writes a configuration.xml
 * there, and starts the program in that folder through Run, which returns the exit code and
 * standard output.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using Xunit;

namespace QuickResizer.Tests
{
    /// <summary>
    /// Runs the built exe as the shell does, in a folder of the test's own beside its own
    /// configuration.xml.
    /// </summary>
    public class CommandLineTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own folder and nothing
        /// written by one run is seen by another.
        /// </summary>
        private readonly string folder = TestFiles.NewFolder();

        public CommandLineTests()
        {
            // The exe sits beside the configuration.xml the test writes, so a run reads that file
            // and not the one beside the test assembly.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "QuickResizer.exe"),
                Path.Combine(folder, "QuickResizer.exe"));
        }

        [Fact]
        public void ResizeWritesEachFileIntoTheSubFolderWithinThePresetsLimits()
        {
            TestFiles.WriteConfiguration(Path.Combine(folder, "configuration.xml"), "resized",
                TestFiles.Resizer(0, "Large", true, 1600, 1200, "", ""),
                TestFiles.Resizer(1, "Small", true, 400, 300, "s_", "_sm"));
            string photos = Directory.CreateDirectory(Path.Combine(folder, "photos")).FullName;
            string land = MakeImage(photos, "land.png", 1000, 500, ImageFormat.Png);
            string port = MakeImage(photos, "port.jpg", 600, 900, ImageFormat.Jpeg);
            string small = MakeImage(photos, "small.gif", 300, 200, ImageFormat.Gif);

            // Argument "1" picks the Small preset (400 by 300, prefix s_, suffix _sm). The file
            // none.png does not exist, yet the run must still exit with 0 and handle the other
            // three files.
            Assert.Equal(0, Run(null, "1", land, Path.Combine(photos, "none.png"), port, small).Item1);

            string resized = Path.Combine(photos, "resized");
            Assert.Equal(3, Directory.GetFiles(resized).Length);
            // Expected sizes follow the larger scale ratio: 1000x500 against 400x300 gives 0.4 and
            // 0.6, so 600x300; 600x900 gives 0.67 and 0.33, so 400x600. The 300x200 image keeps
            // its size, and each output keeps its extension and format.
            AssertImage(Path.Combine(resized, "s_land_sm.png"), 600, 300, ImageFormat.Png);
            AssertImage(Path.Combine(resized, "s_port_sm.jpg"), 400, 600, ImageFormat.Jpeg);
            AssertImage(Path.Combine(resized, "s_small_sm.gif"), 300, 200, ImageFormat.Gif);
        }

        [Fact]
        public void UninstallRemovesEveryPresetsVerbAndStartsMsiexecOnlyWithACode()
        {
            TestFiles.WriteConfiguration(Path.Combine(folder, "configuration.xml"), "",
                TestFiles.Resizer(0, "Small", true, 400, 300, "", ""),
                TestFiles.Resizer(2, "Large", false, 1600, 1200, "", ""));
            string registry = TestFiles.CopyRegistryStub();
            string[] shells = Array.ConvertAll(TestFiles.FileClasses,
                fileClass => Path.Combine(registry, "ClassesRoot", fileClass, "shell"));

            // The verbs as the program writes them in Mono's registry: a folder per key.
            foreach (string shell in shells)
            {
                // Preset 2 is hidden, but it gets a verb too, so the test can see that uninstall
                // removes verbs whatever their show flag.
                Directory.CreateDirectory(Path.Combine(shell, "resizer0", "command"));
                Directory.CreateDirectory(Path.Combine(shell, "resizer2", "command"));
            }

            // A bare /u prints nothing and leaves both verbs under every class.
            Assert.Equal("", Run(registry, "/u").Item2);
            Assert.All(shells, shell => Assert.Equal(2, Directory.GetDirectories(shell).Length));

            // Only with a code after /u= does the output name msiexec with /x and that code, and
            // only then are all verb keys removed.
            Assert.Contains("msiexec: /x {CODE-1}", Run(registry, "/u={CODE-1}").Item2);
            Assert.All(shells, shell => Assert.Empty(Directory.GetDirectories(shell)));
        }

        private static string MakeImage(string folder, string name, int width, int height,
            ImageFormat format)
        {
            string path = Path.Combine(folder, name);

            using (var bitmap = new Bitmap(width, height))
            {
                bitmap.Save(path, format);
            }

            return path;
        }

        private static void AssertImage(string path, int width, int height, ImageFormat format)
        {
            using (Image image = Image.FromFile(path))
            {
                Assert.Equal(new Size(width, height), image.Size);
                Assert.Equal(format, image.RawFormat);
            }
        }

        /// <summary>
        /// Returns the exit code and what the run printed.
        /// </summary>
        private Tuple<int, string> Run(string registry, params string[] args)
        {
            // Each argument is wrapped in double quotes, so paths with spaces reach the program as
            // single arguments.
            var startInfo = new ProcessStartInfo("mono",
                "QuickResizer.exe \"" + String.Join("\" \"", args) + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            startInfo.EnvironmentVariables["MONO_IOMAP"] = "all";

            // With a null registry this variable stays unset, so the resize run uses Mono's
            // default registry.
            if (registry != null)
            {
                startInfo.EnvironmentVariables["MONO_REGISTRY_PATH"] = registry;
            }

            using (Process process = Process.Start(startInfo))
            {
                // Output is read to the end before waiting, so a full pipe cannot stall the child
                // while the test waits for it to exit.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return Tuple.Create(process.ExitCode, output);
            }
        }
    }
}
