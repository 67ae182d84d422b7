/*
 * Tests Extensions.Contains and Program.Main with xUnit; installer tests write shell scripts into
 * fresh temp Setup folders and check the exit code Main returns.
 */
using System;
using System.IO;
using RunOnce;
using Xunit;

namespace Tests {
    public class InstallerTests {
        /// <summary>
        /// Each call makes a unique temp folder ending in Setup and returns its path;
        /// SetUnixFileMode throws on Windows, so these tests need a Unix host.
        /// </summary>
        private static string SetupFolder(string fileName, string body) {
            var setup = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString(), "Setup")).FullName;
            var script = Path.Combine(setup, fileName);
            File.WriteAllText(script, "#!/bin/sh\n" + body + "\n");
            File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);
            return setup;
        }

        [Fact]
        public void ContainsUsesComparison() {
            Assert.True(Extensions.Contains("Setup.EXE", "exe", StringComparison.OrdinalIgnoreCase));
            Assert.False(Extensions.Contains("Setup.EXE", "exe", StringComparison.Ordinal));
        }

        [Fact]
        public void MainRunsInstallerFoundInSetupFolder() {
            var setup = SetupFolder("ok.sh", "echo \"$@\" > done.txt");
            // The script writes its arguments to done.txt in its working folder, so this expects
            // ok.sh to run inside the setup folder with the second argument passed.
            Assert.Equal(0, Program.Main(new[] { "%SETUP%/Setup/ok.sh", "/S /quiet", "/nonexistent", setup }));
            Assert.Equal("/S /quiet\n", File.ReadAllText(Path.Combine(setup, "done.txt")));
        }

        [Fact]
        public void MainFailsWhenInstallerIsMissingOrFails() {
            // Expects 1 both for a script that cannot be found and for one whose exit code is 3.
            Assert.Equal(1, Program.Main(new[] { "%SETUP%/missing.sh", "" }));
            Assert.Equal(1, Program.Main(new[] { "%SETUP%/Setup/fail.sh", "", SetupFolder("fail.sh", "exit 3") }));
        }
    }
}
