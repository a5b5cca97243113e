/*
 * Ends the Windows session or powers the machine down by calling native Windows APIs through
 * P/Invoke. Shutdown, restart and log-off each pass their flags to one helper that first enables
 * the shutdown privilege on the process token and then calls ExitWindowsEx. Standby instead
 * launches the system shutdown utility and returns without waiting for it.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace pdfsm
{
    class shutdownComputer
    {
        /// <summary>
        /// Values match the Windows constants these APIs expect and are combined with bitwise OR.
        /// </summary>
        internal const int SE_PRIVILEGE_ENABLED = 0x00000002;
        internal const int TOKEN_QUERY = 0x00000008;
        internal const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        internal const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
        internal const int EWX_LOGOFF = 0x00000000;
        internal const int EWX_SHUTDOWN = 0x00000001;
        internal const int EWX_REBOOT = 0x00000002;
        internal const int EWX_FORCE = 0x00000004;
        internal const int EWX_POWEROFF = 0x00000008;
        /// <summary>
        /// Added to each exit request so applications that stop responding are closed rather than
        /// blocking the exit.
        /// </summary>
        internal const int EWX_FORCEIFHUNG = 0x00000010;
        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern IntPtr GetCurrentProcess();

        [DllImport("kernel32.dll", ExactSpelling = true)]
        internal static extern bool CloseHandle(IntPtr h);

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);

        [DllImport("advapi32.dll", SetLastError = true)]
        internal static extern bool LookupPrivilegeValue(string host, string name,
            ref long pluid);

        /// <summary>
        /// Mirrors the native token-privileges layout for one privilege: count, a 64-bit LUID and
        /// its attribute flags, packed without padding so the native side finds each field where it
        /// expects.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        internal struct TokPriv1Luid
        {
            public int Count;
            public long Luid;
            public int Attr;
        }

        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall,
            ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);

        [DllImport("user32.dll", ExactSpelling = true, SetLastError = true)]
        internal static extern bool ExitWindowsEx(int DoFlag, int rea);
        /// <summary>
        /// Enables the shutdown privilege on this process token, then asks Windows to exit; a
        /// refused exit, which a missing privilege also causes, throws with the Windows error.
        /// </summary>
        private static void DoExitWin(int DoFlag)
        {
            bool ok;
            TokPriv1Luid tp;
            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            // Opens this process's token with the rights needed to query and change its
            // privileges.
            ok = OpenProcessToken(hproc, shutdownComputer.TOKEN_ADJUST_PRIVILEGES |
                shutdownComputer.TOKEN_QUERY, ref htok);
            tp.Count = 1;
            tp.Luid = 0;
            tp.Attr = shutdownComputer.SE_PRIVILEGE_ENABLED;
            // Writes the privilege's LUID straight into tp by reference, so tp is ready for the
            // adjust call.
            ok = LookupPrivilegeValue(null, shutdownComputer.SE_SHUTDOWN_NAME, ref tp.Luid);
            // Zero length and null pointers skip retrieving the previous privilege state.
            ok = AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero,
                IntPtr.Zero);
            // Only this call's result is tested below; the token handle is closed before the throw
            // so it is released either way.
            ok = ExitWindowsEx(DoFlag, 0);
            CloseHandle(htok);
            if (!ok)
                throw new Win32Exception();
        }



        /// <summary>
        /// 关机
        /// </summary>
        public static void shutdown()
        {
            DoExitWin(shutdownComputer.EWX_POWEROFF | shutdownComputer.EWX_FORCEIFHUNG);
        }
        /// <summary>
        /// 重启
        /// </summary>
        public static void restart()
        {
            DoExitWin(shutdownComputer.EWX_REBOOT | shutdownComputer.EWX_FORCEIFHUNG);
        }
       

        /// <summary>
        /// 注销
        /// </summary>	
        public static void logoff()
        {
            DoExitWin(shutdownComputer.EWX_LOGOFF | shutdownComputer.EWX_FORCEIFHUNG);
        }

        /// <summary>
        /// 待机
        /// </summary>
        internal static void standby()
        {
            // The /h switch asks Windows to hibernate; this path adjusts no privileges and does
            // not check the outcome.
            System.Diagnostics.Process.Start("Shutdown.exe", " /h");
        }
    }

}
