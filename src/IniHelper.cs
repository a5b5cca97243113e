/*
 * Reads and writes key=value lines grouped under [section] headers in a text file, and reads the
 * whole file again on every call. ReadValue and WriteValue both find a key with findKey, which
 * walks the lines and tracks the current header through sectionName. When the key is missing,
 * WriteValue uses findSectionEnd to decide where the new line goes. Section and key names match
 * without regard to case. The only state kept between calls is the file path given to the
 * constructor.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace pdfsm
{
    /// <summary>
    /// 读写ini配置文件（[section] 下的 key=value），只用托管代码
    /// </summary>
    class IniHelper
    {
        private string m_path;

        public IniHelper(string path)
        {
            m_path = path;
        }

        /// <summary>
        /// Gives "" when the file, the section or the key is missing.
        /// </summary>
        public string ReadValue(string section, string key)
        {
            if (!File.Exists(m_path))
            {
                return "";
            }
            string[] lines = File.ReadAllLines(m_path);
            int index = findKey(lines, section, key);
            if (index < 0)
            {
                return "";
            }
            // The value is everything after the first '=', trimmed, so "dir = C:\a=b" gives
            // "C:\a=b".
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Replaces the key's line, or adds it at the end of its section (the section at the end of
        /// the file); every other line stays as it was.
        /// </summary>
        public void WriteValue(string section, string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(m_path))
            {
                lines.AddRange(File.ReadAllLines(m_path));
            }
            // Both searches run on this snapshot, and its indexes still match the list because
            // nothing has been inserted yet.
            string[] all = lines.ToArray();
            int index = findKey(all, section, key);
            if (index >= 0)
            {
                // The line is rebuilt as key=value, so its old spacing is lost and the key takes
                // the caller's spelling.
                lines[index] = key + "=" + value;
            }
            else
            {
                int end = findSectionEnd(all, section);
                // When the section is absent, its header goes at the end of the file, and end =
                // Count puts the key right after that header.
                if (end < 0)
                {
                    lines.Add("[" + section + "]");
                    end = lines.Count;
                }
                // Example: for "[a]","x=1","","[b]", findSectionEnd gives 2, so the key lands
                // before the blank line and the gap between sections stays below it.
                lines.Insert(end, key + "=" + value);
            }
            File.WriteAllLines(m_path, lines.ToArray());
        }

        private static string sectionName(string line)
        {
            // Trimming lets an indented header count; a line that is not bracketed gives null.
            line = line.Trim();
            if (line.StartsWith("[") && line.EndsWith("]"))
            {
                return line.Substring(1, line.Length - 2).Trim();
            }
            return null;
        }

        private static int findKey(string[] lines, string section, string key)
        {
            string current = null;
            for (int i = 0; i < lines.Length; i++)
            {
                string name = sectionName(lines[i]);
                if (name != null)
                {
                    current = name;
                    continue;
                }
                // eq > 0 skips lines with nothing before '='. Lines above the first header have a
                // null section and so never match.
                int eq = lines[i].IndexOf('=');
                if (eq > 0 && string.Equals(current, section, StringComparison.OrdinalIgnoreCase)
                    && string.Equals(lines[i].Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    // If a key appears more than once, the first occurrence is the one read or
                    // replaced.
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Index after the section's last non-blank line, or -1 when the section is missing.
        /// </summary>
        private static int findSectionEnd(string[] lines, string section)
        {
            // The header line is itself non-blank, so an empty section ends just after its header.
            // With a repeated section, the last occurrence decides.
            int end = -1;
            string current = null;
            for (int i = 0; i < lines.Length; i++)
            {
                string name = sectionName(lines[i]);
                if (name != null)
                {
                    current = name;
                }
                if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && lines[i].Trim() != "")
                {
                    end = i + 1;
                }
            }
            return end;
        }
    }
}
