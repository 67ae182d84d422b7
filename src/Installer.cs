/*
 * Runs one executable with fixed arguments and reports whether it succeeded. When the path
 * contains the %SETUP% token, the constructor tries each Setup-type folder in the shared install
 * path list in place of the token. It keeps a candidate only if that file exists, so Location may
 * still hold the tokenised path.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using C = A.a;

namespace RunOnce {
    internal sealed class Installer {
        #region Declarations
        private string _location;
        private readonly string _syntax;

        public enum Type { Automatic = 0, Selected, Manual };

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private Type _installType;
        #endregion

        #region Constructor
        public Installer(string filePath, string syntax, Type installType) {
            InstallType = installType;
            _location = filePath;
            _syntax = syntax;
            // The constructor reads @global.InstallPaths, so it must be filled before this runs.
            if (filePath.Contains(C.an(3298))) {
                Parallel.ForEach(@global.InstallPaths.Where(t => t.InstallType == InstallLocation.Type.Setup), p => {
                    // The token with a trailing backslash is replaced first. The bare-token pass
                    // then only catches the remaining occurrences.
                    var fixPath = cFunctions.ReplaceText(filePath, C.an(8838), p.Location, true);
                    fixPath = cFunctions.ReplaceText(fixPath, C.an(3298), p.Location, true);
                    if (File.Exists(fixPath)) {
                        _location = fixPath;
                    }
                    else {
                        // This is a second candidate, tried only when the plain substitution names
                        // no existing file.
                        var fixedPath = cFunctions.RemoveDuplication(fixPath);
                        if (File.Exists(fixedPath)) { _location = fixedPath; }
                    }
                });
            }
        }
        #endregion

        #region Properties
        public string AppDirectory => Path.GetDirectoryName(_location);

        public string Location => _location;

        public Type InstallType { get => _installType; set => _installType = value; }

        public string Syntax => _syntax;
        #endregion

        #region Methods
        /// <summary>
        /// Returns false without starting anything if the file is missing. Otherwise it blocks
        /// until the process exits, runs in the executable's own folder, and returns true only for
        /// exit code 0.
        /// </summary>
        public bool Install() {
            if (!File.Exists(_location)) { return false; }
            using var process = Process.Start(new ProcessStartInfo(_location, _syntax) { WorkingDirectory = AppDirectory });
            process.WaitForExit();
            return process.ExitCode == 0;
        }
        #endregion
    }
}
