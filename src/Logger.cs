/*
 * Writes timestamped, leveled lines to one append-mode log file through a single static instance,
 * so the static info, warning and error wrappers all share one StreamWriter and one enable flag.
 * init must run first to open the writer; until then a write either returns at the disabled check
 * or fails inside the try and is dropped. Every write flushes at once, and any exception during
 * formatting or writing is swallowed, so a logging call never throws to its caller.
 */
using System;
using System.IO;
using System.Threading;

namespace pdfsm
{
    /// <summary>
    /// 日志输出，
    /// 确保pdfsm.exe程序目录下设置logfile=nortetia.log可读写
    /// </summary>
    class Logger
    {
        /// <summary>
        /// Created when the type loads; every static method goes through it, so the process has one
        /// writer.
        /// </summary>
        static public readonly Logger instance = new Logger();
        private string LogPath;
        private StreamWriter log;
        private bool m_enable;
        public Logger()
        {
        }

        /// <summary>
        /// Opens in append mode, so lines from earlier runs stay. If the given path cannot be
        /// opened it retries with the default name from appSettings; a failure there is not caught
        /// and reaches the caller.
        /// </summary>
        public static void init(string logfilename, bool enable)
        {
            instance.m_enable = enable;

            instance.LogPath = logfilename;
            try
            {
                instance.log = new StreamWriter(instance.LogPath, true);
            }
            catch (Exception)
            {
                instance.LogPath = appSettings.defaultLogFileName();
                instance.log = new StreamWriter(instance.LogPath, true);
            }
        }
        public void infoImpl(string message)
        {
            // Passes the message as the argument to "{0}" so braces inside the text are not read
            // as format items.
            infoImpl("{0}", message);
        }
        public void infoImpl(string format, params object[] obj)
        {
            if(!m_enable)
            {
                return;
            }
            try
            {
                // Produces lines like "I-<time>(1234:1):text" for process 1234, thread 1;
                // string.Format runs inside the try, so a format string that does not match obj
                // drops the line silently.
                log.WriteLine("I-{0}({1}:{2}):{3}", DateTime.Now,
                    System.Diagnostics.Process.GetCurrentProcess().Id,
                    Thread.CurrentThread.ManagedThreadId,
                    string.Format(format, obj)
                    );
                // Flushing each line means entries reach the file even if the process ends without
                // closing the writer.
                log.Flush();
            }
            catch (Exception)
            {
            }
        }
        public void errorImpl(string format, params object[] obj)
        {
            if (!m_enable)
            {
                return;
            }
            try
            {
                // Error lines put process and thread first, as "E-1234:1-<time>:text", unlike the
                // info layout; warnings below use the same order with a W prefix.
                log.WriteLine("E-{1}:{2}-{0}:{3}", DateTime.Now, 
                    System.Diagnostics.Process.GetCurrentProcess().Id,
                    Thread.CurrentThread.ManagedThreadId,
                    string.Format(format, obj)
                    );
                log.Flush();
            }
            catch (Exception)
            {
            }
        }
        public void warningImpl(string format, params object[] obj)
        {
            if (!m_enable)
            {
                return;
            }
            try
            {
                log.WriteLine("W-{1}:{2}-{0}:{3}", DateTime.Now,
                    System.Diagnostics.Process.GetCurrentProcess().Id,
                    Thread.CurrentThread.ManagedThreadId, 
                    string.Format(format, obj));
                log.Flush();
            }
            catch (Exception)
            {
            }
        }
        public static void info(string message)
        {
            instance.infoImpl(message);
        }
        public static void info(string format, params object[] obj)
        {
            instance.infoImpl(format, obj);
        }
        public static void warning(string message)
        {
            instance.warningImpl("{0}", message);
        }
        
        public static void error(string message)
        {
            instance.errorImpl("{0}", message);
        }
        public static void warning(string format, params object[] obj)
        {
            instance.warningImpl(format, obj);
        }
        public static void error(string format, params object[] obj)
        {
            instance.errorImpl(format, obj);
        }

        internal static void setenable(bool p)
        {
            instance.m_enable = p;
            // The note is written after the flag changes, so turning logging off writes nothing
            // and turning it on records the switch.
            if (p)
                instance.infoImpl("开启日志");
            else
                instance.infoImpl("关闭日志");
        }
    }
}
