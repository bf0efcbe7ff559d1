/*
 * Holds a language table as two parallel lists whose indexes match. LoadFromFile replaces the
 * contents, and lookups scan keys in order, so the first of duplicate keys wins.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PublicUntility
{
    /// <summary>
    /// 语言文件：每行 Key=Value
    /// </summary>
    public class StringList
    {
        private List<string> keys = new List<string>();
        private List<string> values = new List<string>();

        public void LoadFromFile(string fileName)
        {
            keys.Clear();
            values.Clear();
            // A missing file leaves the table empty.
            if (!File.Exists(fileName))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(fileName))
            {
                int separator = line.IndexOf('=');
                // Lines with no '=' or starting with it are skipped; keys are trimmed, values keep
                // their spaces.
                if (separator > 0)
                {
                    keys.Add(line.Substring(0, separator).Trim());
                    values.Add(line.Substring(separator + 1));
                }
            }
        }

        public int IndexOf(string key)
        {
            return keys.IndexOf(key);
        }

        public string GetValue(string key)
        {
            int index = keys.IndexOf(key);
            return index >= 0 ? values[index] : String.Empty;
        }
    }
}
