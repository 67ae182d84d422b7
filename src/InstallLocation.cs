/*
 * Holds a location string and an install type, whose enum has only Setup, both fixed at
 * construction.
 */
namespace RunOnce {
    internal sealed class InstallLocation {
        public enum Type { Setup };

        public InstallLocation(string location, Type installType) {
            Location = location;
            InstallType = installType;
        }

        public string Location { get; }

        public Type InstallType { get; }
    }
}
