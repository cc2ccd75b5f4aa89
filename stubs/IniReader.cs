// Stand-in for the Mentalis.org IniReader (Org.Mentalis.Files, not served by any registry):
// writes keys into a Windows-style ini file ("[section]" lines, then "key=value" lines,
// CRLF line ends), creating the file and the section when they are missing.
using System;
using System.Collections.Generic;
using System.IO;

namespace Org.Mentalis.Files
{
    public class IniReader
    {
        private readonly string fileName;

        public IniReader(string file)
        {
            fileName = file;
        }

        // Sets key=value in the section; a null value removes the key.
        public void Write(string section, string key, string value)
        {
            List<string> lines = readLines();
            int sectionLine = findSection(lines, section);
            if (sectionLine < 0)
            {
                if (value == null)
                {
                    return;
                }
                if (lines.Count > 0 && lines[lines.Count - 1].Trim() != "")
                {
                    lines.Add("");
                }
                lines.Add("[" + section + "]");
                lines.Add(key + "=" + value);
                writeLines(lines);
                return;
            }

            int end = sectionEnd(lines, sectionLine);
            int keyLine = findKey(lines, sectionLine + 1, end, key);
            if (keyLine >= 0)
            {
                if (value == null)
                {
                    lines.RemoveAt(keyLine);
                }
                else
                {
                    lines[keyLine] = key + "=" + value;
                }
            }
            else if (value != null)
            {
                // After the last non-blank line of the section.
                int insertAt = end;
                while (insertAt > sectionLine + 1 && lines[insertAt - 1].Trim() == "")
                {
                    insertAt--;
                }
                lines.Insert(insertAt, key + "=" + value);
            }
            else
            {
                return;
            }
            writeLines(lines);
        }

        // Removes the key from the section.
        public void Write(string section, string key)
        {
            Write(section, key, null);
        }

        private List<string> readLines()
        {
            List<string> lines = new List<string>();
            if (File.Exists(fileName))
            {
                lines.AddRange(File.ReadAllLines(fileName));
            }
            return lines;
        }

        private void writeLines(List<string> lines)
        {
            File.WriteAllText(fileName, string.Join("\r\n", lines.ToArray()) + "\r\n");
        }

        private static int findSection(List<string> lines, string section)
        {
            for (int i = 0; i < lines.Count; i++)
            {
                string name = sectionName(lines[i]);
                if (name != null && string.Equals(name, section, StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        // Index of the line after the section's last line.
        private static int sectionEnd(List<string> lines, int sectionLine)
        {
            int i = sectionLine + 1;
            while (i < lines.Count && sectionName(lines[i]) == null)
            {
                i++;
            }
            return i;
        }

        private static int findKey(List<string> lines, int from, int to, string key)
        {
            for (int i = from; i < to; i++)
            {
                string line = lines[i];
                if (line.TrimStart().StartsWith(";"))
                {
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq >= 0 && string.Equals(line.Substring(0, eq).Trim(), key.Trim(), StringComparison.OrdinalIgnoreCase))
                {
                    return i;
                }
            }
            return -1;
        }

        // The name between the brackets of a "[name]" line, or null for any other line.
        private static string sectionName(string line)
        {
            string t = line.Trim();
            if (t.StartsWith("[") && t.EndsWith("]"))
            {
                return t.Substring(1, t.Length - 2).Trim();
            }
            return null;
        }
    }
}
