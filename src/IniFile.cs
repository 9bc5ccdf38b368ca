/*
 * Each call rereads the whole file into a list of lines, finds the section header and bounds it,
 * then scans only that range for the key. FindSection, SectionEnd and FindKey share the same
 * trim-and-ignore-case matching, so reads and writes agree on which line holds a key. Writes
 * rewrite the whole file in one step, joined with CRLF, so no handle stays open between calls.
 */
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

        public IniFile(string iniPath)
        {
            path = iniPath;
        }

        /// <summary>
        /// A missing section is appended at the end of the file with the key under it. A missing
        /// key is inserted into the section. An existing key line is replaced whole, so anything
        /// else on that line is dropped. Example: lines "[mysqld]", "a=1", "", "[client]" and key
        /// b=2: end is 3, the blank line at 2 steps end back to 2, and b=2 lands at index 2 with
        /// the blank line kept after it.
        /// </summary>
        public void IniWriteValue(string section, string key, string value)
        {
            var lines = File.ReadAllLines(path).ToList();
            int start = FindSection(lines, section);
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
            }
            else
            {
                int end = SectionEnd(lines, start);
                int keyLine = FindKey(lines, start, end, key);
                if (keyLine < 0)
                {
                    // add after the section's last setting, before any blank lines that close it
                    while (end > start + 1 && lines[end - 1].Trim().Length == 0)
                    {
                        end--;
                    }

                    lines.Insert(end, key + "=" + value);
                }
                else
                {
                    lines[keyLine] = key + "=" + value;
                }
            }

            // Every line is rewritten with CRLF and the file always ends in CRLF, whatever endings
            // it had before.
            File.WriteAllText(path, string.Join("\r\n", lines) + "\r\n");
        }

        /// <summary>
        /// Returns "" when the section or key is absent or the line has no "=". Otherwise it
        /// returns the text after the first "=", trimmed. Example: "max_connections = 1900" gives
        /// "1900".
        /// </summary>
        public string IniReadValue(string section, string key)
        {
            var lines = File.ReadAllLines(path).ToList();
            int start = FindSection(lines, section);
            if (start < 0)
            {
                return "";
            }

            int keyLine = FindKey(lines, start, SectionEnd(lines, start), key);
            if (keyLine < 0)
            {
                return "";
            }

            string line = lines[keyLine];
            int equals = line.IndexOf('=');
            return equals < 0 ? "" : line.Substring(equals + 1).Trim();
        }

        private static int FindSection(List<string> lines, string section)
        {
            // Only the first matching header counts; a repeated section further down is never
            // searched.
            return lines.FindIndex(l => string.Equals(l.Trim(), "[" + section + "]", StringComparison.OrdinalIgnoreCase));
        }

        private static int SectionEnd(List<string> lines, int start)
        {
            // Any line whose trimmed text starts with "[" closes the section. With no such line,
            // the section runs to the end of the file.
            int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
            return end < 0 ? lines.Count : end;
        }

        private static int FindKey(List<string> lines, int start, int end, string key)
        {
            for (int i = start + 1; i < end; i++)
            {
                // A line without "=" uses its whole trimmed text as the name. A line like
                // "#max_connections=1" has the name "#max_connections", so it never matches.
                string name = lines[i].Split('=')[0].Trim();
                if (string.Equals(name, key, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }

            return -1;
        }
    }
}
