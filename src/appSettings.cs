/*
 * Holds the program's options in one shared instance, g_appSettings, and keeps them in set.ini in
 * the startup folder under [settings], with one key per field. load reads each key through
 * IniHelper; when text is missing or won't parse, the field keeps or falls back to a default.
 * write saves every field as text, with bools and enums as their ToString names, which is the form
 * load parses back. Each call builds a new IniHelper, so nothing is cached between a load and a
 * write.
 */
using System;
using System.Windows.Forms;

namespace pdfsm
{
    /// <summary>
    /// 软件设置，保存在程序目录下set.ini的[settings]段，一个字段一个键
    /// </summary>
    class appSettings
    {
        /// <summary>
        /// The enums follow the item order of their combo boxes on the Options page.
        /// </summary>
        public enum tpostAction
        {
            paNone,
            paShutdown,
            paRestart,
            paLogoff,
            paStandby
        }

        public enum toverrideMode
        {
            omConfirm,
            omReplace,
            omRename
        }

        public enum tprocessPriority
        {
            ppIdel,
            ppBelowNormal,
            ppNormal,
            ppAboveNormal,
            ppHigh
        }

        /// <summary>
        /// Other forms change this instance directly; registerform, for example, sets registerCode
        /// and then calls write.
        /// </summary>
        public static appSettings g_appSettings = new appSettings();

        private const string section = "settings";

        /// <summary>
        /// These initializers are the defaults that load falls back to.
        /// </summary>
        public string logfilename = defaultLogFileName();
        public bool logEnable = false;
        public string splitOutDir = "";
        public string mergeOutFileName = "";
        public bool splitOutputKeepOriginalFolder = true;
        public tpostAction postAction = tpostAction.paNone;
        public toverrideMode overrideMode = toverrideMode.omConfirm;
        public tprocessPriority processPriority = tprocessPriority.ppNormal;
        public string registerCode = "";

        public static string defaultLogFileName()
        {
            return Application.StartupPath + "\\nortetia.log";
        }

        private static IniHelper settingsFile()
        {
            return new IniHelper(Application.StartupPath + "\\set.ini");
        }

        /// <summary>
        /// A missing or unreadable key gives its field the default value.
        /// </summary>
        public void load()
        {
            IniHelper ini = settingsFile();
            string value = ini.ReadValue(section, "logfilename");
            // An empty value keeps the current log path instead of blanking it.
            if (value != "")
            {
                logfilename = value;
            }
            // A failed TryParse sets logEnable to false, which is also its default.
            bool.TryParse(ini.ReadValue(section, "logEnable"), out logEnable);
            // A missing key gives "" for the plain string fields.
            splitOutDir = ini.ReadValue(section, "splitOutDir");
            mergeOutFileName = ini.ReadValue(section, "mergeOutFileName");
            // A failed TryParse writes false into the out field, so the default of true has to be
            // put back.
            if (!bool.TryParse(ini.ReadValue(section, "splitOutputKeepOriginalFolder"), out splitOutputKeepOriginalFolder))
            {
                splitOutputKeepOriginalFolder = true;
            }
            // The current value is passed as the fallback, so a bad key leaves the field
            // unchanged.
            postAction = readEnum(ini, "postAction", postAction);
            overrideMode = readEnum(ini, "overrideMode", overrideMode);
            processPriority = readEnum(ini, "processPriority", processPriority);
            registerCode = ini.ReadValue(section, "registerCode");
        }

        private static T readEnum<T>(IniHelper ini, string key, T defaultValue) where T : struct
        {
            T value;
            // Enum.TryParse also accepts numeric text. "7" parses, but IsDefined rejects it, so
            // the default is returned.
            if (Enum.TryParse(ini.ReadValue(section, key), out value) && Enum.IsDefined(typeof(T), value))
            {
                return value;
            }
            return defaultValue;
        }

        public void write()
        {
            IniHelper ini = settingsFile();
            // Each WriteValue reads and rewrites the whole file, and other keys and sections stay
            // as they were.
            ini.WriteValue(section, "logfilename", logfilename);
            ini.WriteValue(section, "logEnable", logEnable.ToString());
            ini.WriteValue(section, "splitOutDir", splitOutDir);
            ini.WriteValue(section, "mergeOutFileName", mergeOutFileName);
            ini.WriteValue(section, "splitOutputKeepOriginalFolder", splitOutputKeepOriginalFolder.ToString());
            ini.WriteValue(section, "postAction", postAction.ToString());
            ini.WriteValue(section, "overrideMode", overrideMode.ToString());
            ini.WriteValue(section, "processPriority", processPriority.ToString());
            ini.WriteValue(section, "registerCode", registerCode);
        }
    }
}
