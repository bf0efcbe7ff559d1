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
            if (!File.Exists(fileName))
            {
                return;
            }
            foreach (string line in File.ReadAllLines(fileName))
            {
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    keys.Add(line.Substring(0, i).Trim());
                    values.Add(line.Substring(i + 1));
                }
            }
        }

        public int IndexOf(string key)
        {
            return keys.IndexOf(key);
        }

        public string GetValue(string key)
        {
            int i = keys.IndexOf(key);
            return i >= 0 ? values[i] : String.Empty;
        }
    }
}
