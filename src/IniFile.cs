using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MySQLConfigurator
{
    // Reads and writes one key of one [section] of an ini file, all else left as it is.
    public class IniFile
    {
        private readonly string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        public void IniWriteValue(string Section, string Key, string Value)
        {
            var lines = File.ReadAllLines(path).ToList();
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                lines.Add("[" + Section + "]");
                lines.Add(Key + "=" + Value);
            }
            else
            {
                int end = SectionEnd(lines, start);
                int keyLine = FindKey(lines, start, end, Key);
                if (keyLine < 0)
                {
                    // add after the section's last setting, before any blank lines that close it
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                    {
                        end--;
                    }

                    lines.Insert(end, Key + "=" + Value);
                }
                else
                {
                    lines[keyLine] = Key + "=" + Value;
                }
            }

            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
        }

        public string IniReadValue(string Section, string Key)
        {
            var lines = File.ReadAllLines(path).ToList();
            int start = FindSection(lines, Section);
            if (start < 0)
            {
                return "";
            }

            int keyLine = FindKey(lines, start, SectionEnd(lines, start), Key);
            if (keyLine < 0)
            {
                return "";
            }

            string line = lines[keyLine];
            int equals = line.IndexOf('=');
            return equals < 0 ? "" : line.Substring(equals + 1).Trim();
        }

        private static int FindSection(List<string> lines, string Section)
        {
            return lines.FindIndex(l => string.Equals(l.Trim(), "[" + Section + "]", StringComparison.OrdinalIgnoreCase));
        }

        private static int SectionEnd(List<string> lines, int start)
        {
            int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
            return end < 0 ? lines.Count : end;
        }

        private static int FindKey(List<string> lines, int start, int end, string Key)
        {
            for (int i = start + 1; i < end; i++)
            {
                string name = lines[i].Split('=')[0].Trim();
                if (string.Equals(name, Key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
