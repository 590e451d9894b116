using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DalsaVo
{
    /// <summary>
    /// INI文件读写：[section] 与 key=value，节和键不区分大小写
    /// </summary>
    public static class IniFileHelper
    {
        private static readonly object locker = new object();

        public static string GetString(string section, string key, string defaultValue, string fileName)
        {
            lock (locker)
            {
                List<string> lines = readLines(fileName);
                int index = findKey(lines, section, key);
                if (index < 0)
                {
                    return defaultValue;
                }
                string line = lines[index];
                return line.Substring(line.IndexOf('=') + 1).Trim();
            }
        }

        public static int GetInt(string section, string key, int defaultValue, string fileName)
        {
            int value;
            return int.TryParse(GetString(section, key, "", fileName), out value) ? value : defaultValue;
        }

        public static bool GetBool(string section, string key, bool defaultValue, string fileName)
        {
            return GetInt(section, key, defaultValue ? 1 : 0, fileName) == 1;
        }

        public static void WriteString(string section, string key, string value, string fileName)
        {
            lock (locker)
            {
                List<string> lines = readLines(fileName);
                int index = findKey(lines, section, key);
                if (index >= 0)
                {
                    lines[index] = key + "=" + value;
                }
                else
                {
                    int sectionIndex = findSection(lines, section);
                    if (sectionIndex < 0)
                    {
                        lines.Add("[" + section + "]");
                        lines.Add(key + "=" + value);
                    }
                    else
                    {
                        int end = sectionIndex + 1;
                        while (end < lines.Count && !lines[end].Trim().StartsWith("["))
                        {
                            end++;
                        }
                        while (end > sectionIndex + 1 && lines[end - 1].Trim().Length == 0)
                        {
                            end--;
                        }
                        lines.Insert(end, key + "=" + value);
                    }
                }
                string folder = Path.GetDirectoryName(fileName);
                if (!string.IsNullOrEmpty(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                File.WriteAllLines(fileName, lines.ToArray(), new UTF8Encoding(false));
            }
        }

        public static void WriteInt(string section, string key, int value, string fileName)
        {
            WriteString(section, key, value.ToString(), fileName);
        }

        public static void WriteBool(string section, string key, bool value, string fileName)
        {
            WriteString(section, key, value ? "1" : "0", fileName);
        }

        private static List<string> readLines(string fileName)
        {
            return File.Exists(fileName) ? new List<string>(File.ReadAllLines(fileName, Encoding.UTF8)) : new List<string>();
        }

        private static int findSection(List<string> lines, string section)
        {
            return lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
        }

        private static int findKey(List<string> lines, string section, string key)
        {
            int i = findSection(lines, section);
            if (i < 0)
            {
                return -1;
            }
            for (i++; i < lines.Count && !lines[i].Trim().StartsWith("["); i++)
            {
                int idx = lines[i].IndexOf('=');
                if (idx > 0 && string.Equals(lines[i].Substring(0, idx).Trim(), key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
