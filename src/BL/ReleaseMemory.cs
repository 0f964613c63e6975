/*
 * Forces a garbage collection and then asks Windows to trim the process working set, doing the
 * work on a separate thread so the caller returns at once.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;

namespace ALTENIX.BL
{
    class ReleaseMemory
    {
       

        [DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
        private static extern int SetProcessWorkingSetSize(IntPtr process, IntPtr minimumWorkingSetSize, IntPtr maximumWorkingSetSize);

        /// <summary>
        /// Starts a new foreground thread on each call without waiting for it or keeping a
        /// reference, so several flushes can run at the same time.
        /// </summary>
        public void FlushMemory()
        {
            Thread th = new Thread(FlushMemory1);
            th.Start();
        }

        /// <summary>
        /// Passing -1 for both sizes asks Windows to trim the working set as far as it can. The
        /// platform check skips the call on non-NT systems, and any exception is swallowed so the
        /// thread ends quietly.
        /// </summary>
        public void FlushMemory1()
        {
            try
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                {
                    SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, new IntPtr(-1), new IntPtr(-1));
                    SetProcessWorkingSetSize(Process.GetCurrentProcess().Handle, new IntPtr(-1), new IntPtr(-1));
                }

            }
            catch
            {
            }
        }
    }
}
