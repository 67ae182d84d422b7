/*
 * Turns command-line arguments into one installer run and an exit code, and maps ids to the
 * %SETUP% path tokens.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using HWND = System.IntPtr;
using C = A.a;

namespace A {
    internal static class a {
        /// <summary>
        /// Unknown ids throw. For example, 3298 gives "%SETUP%" and 8838 gives "%SETUP%\".
        /// </summary>
        internal static string an(int id) => id switch {
            3298 => "%SETUP%",
            8838 => @"%SETUP%\",
            _ => throw new ArgumentOutOfRangeException(nameof(id))
        };
    }

    public class AssemblyInfoAttribute : System.Attribute {
        public AssemblyInfoAttribute(string str) {
        }
    }
}

namespace RunOnce {
    internal static class @global {
        public static readonly List<InstallLocation> InstallPaths = new List<InstallLocation>();
    }

    internal static class Program {
        /// <summary>
        /// Argument 0 is the executable path and argument 1 its arguments. Any further arguments
        /// are folders that can replace %SETUP%.
        /// </summary>
        internal static int Main(string[] args) {
            @global.InstallPaths.AddRange(args.Skip(2).Select(folder => new InstallLocation(folder, InstallLocation.Type.Setup)));
            // Exit code 0 means the install succeeded and 1 means it failed or the file was not
            // found.
            return new Installer(args[0], args[1], Installer.Type.Automatic).Install() ? 0 : 1;
        }
    }

    internal sealed class DiskDrive {
        public string MediaType;
        public string DriveLetter;
        public string VolumeName;
        public bool InitialFind;
        public ulong Size;
        public ulong Freespace;
    }
}
