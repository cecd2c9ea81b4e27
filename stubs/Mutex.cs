// Stand-in for the device OS's named mutex calls used by Form1.IsFirst. Mono's named mutexes are
// local to one process, so the owner's process id is kept in a file named after the mutex in the
// temp folder; the mutex exists while that process runs.
using System;
using System.Diagnostics;
using System.IO;

namespace CymeNex
{
    public partial class Form1
    {
        static string MutexFile(string name)
        {
            return Path.Combine(Path.GetTempPath(), name + ".mutex");
        }

        static IntPtr OpenMutex(uint desiredAccess, int inheritHandle, string name)
        {
            try
            {
                int pid = int.Parse(File.ReadAllText(MutexFile(name)));
                if (!Process.GetProcessById(pid).HasExited)
                    return (IntPtr)pid;
            }
            catch (Exception)
            {
            }
            return IntPtr.Zero;
        }

        static IntPtr CreateMutex(IntPtr mutexAttributes, int initialOwner, string name)
        {
            int pid = Process.GetCurrentProcess().Id;
            File.WriteAllText(MutexFile(name), pid.ToString());
            return (IntPtr)pid;
        }
    }
}
