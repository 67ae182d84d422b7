using HWND = System.IntPtr;
using C = A.a;

namespace A {
    public class AssemblyInfoAttribute : System.Attribute {
        public AssemblyInfoAttribute(string str) {
        }
    }
}

namespace RunOnce {
    internal sealed class DiskDrive {
        public string MediaType;
        public string DriveLetter;
        public string VolumeName;
        public bool InitialFind;
        public ulong Size;
        public ulong Freespace;
    }
}
