/*
 * Starts the application as a single instance: it builds the window titles from a vendor name in
 * set.ini beside the executable, then uses a named system event to detect an earlier instance,
 * which a second launch signals before quitting. Only the first instance loads appSettings, starts
 * the Logger from those settings, runs mainform, and writes the settings back after the form
 * closes.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace pdfsm
{
    /// <summary>
    /// 软件的主程序入口
    /// </summary>
    static class Program
    {
        public static bool versionType = false;
        public static int trymode = 0;
        public static string program_title_name = "{0}PDF分割合并工具";
        public static string program_unregister_water_mask = "{0}PDF分割合并(未注册)";
        /// <summary>
        /// Held for the life of the first instance so the named event stays open; a later launch
        /// sets it.
        /// </summary>
        public static System.Threading.EventWaitHandle ProgramStarted; 
        private static void DoExceptionWorking(object sender, ThreadExceptionEventArgs args)
        {
            Logger.error(args.Exception.ToString());
            MessageBox.Show("很抱歉，软件遇到问题需要关闭，请重新打开软件。\n" + args.Exception, program_title_name,
                MessageBoxButtons.OKCancel);
        }
               
        /// <summary>
        /// Tries to create and own a named mutex; returns true when it already existed or access to
        /// it is denied, and then lck is null. On false the caller owns lck and must close it.
        /// </summary>
        public static bool IsAlreadyRunning(string name, out System.Threading.Mutex lck)
        {
            bool createdNew;

            try
            {
                lck = new System.Threading.Mutex(true, name, out createdNew);
            }
            catch (System.UnauthorizedAccessException)
            {
                lck = null;
                return true;
            }

            if (!createdNew)
            {
                lck.Close();
                lck = null;
            }

            return !createdNew;
        }

        /// <summary>
        /// Probes whether another process holds the named mutex, releasing its own probe mutex at
        /// once when none does.
        /// </summary>
        public static bool IsProcessAlive(string lockName)
        {
            System.Threading.Mutex lck;
            if (IsAlreadyRunning(lockName, out lck))
                return true;

            lck.Close();            //like dispose
            return false;
        }

        [STAThread]
        static void Main()
        {

            IniHelper iniSet = new IniHelper(System.Windows.Forms.Application.StartupPath + "\\set.ini");
            string vendor = iniSet.ReadValue("vendor", "name");
            // An empty vendor entry falls back to a built-in name so the titles still get a vendor
            // prefix.
            if (vendor == "")
            {
                vendor = "飞鹭";
            }
            program_title_name = string.Format ("{0}PDF分割合并工具", vendor);
            program_unregister_water_mask = string.Format("{0}PDF分割合并(未注册)", vendor );
            bool created;
            // The Global\ prefix makes the event visible across sessions; created is false when
            // another process already made it.
            ProgramStarted = new EventWaitHandle(false, EventResetMode.AutoReset, "Global\\pdfsm-event", out created);
            if (!created)
            {
                // Wakes whatever waits on the first instance's event, then exits without loading
                // settings or opening the log.
                ProgramStarted.Set();
                return;
            }


            appSettings.g_appSettings.load();

            Logger.init(appSettings.g_appSettings.logfilename, appSettings.g_appSettings.logEnable);
            Logger.info("pdfsm start ------>");

            // Registered before Run so exceptions on the UI thread are logged and shown in a
            // message box.
            Application.ThreadException += new ThreadExceptionEventHandler(DoExceptionWorking);
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new mainform());

            // Runs only after the main form has closed and Run has returned.
            appSettings.g_appSettings.write();
            Logger.info("pdfsm end <------");

        }
    }
}
