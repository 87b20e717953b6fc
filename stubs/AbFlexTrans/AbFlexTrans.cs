// Stand-in for the maker's AbFlexTrans library: reads and writes .lang files.
// Plain format: the first line is "[culture]", every other line "Key=Value".
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace AbFlexTrans
{
    public static class AbFlexTrans
    {
        public static LanguageInfo LoadFromFile(string path)
        {
            var lines = File.ReadAllLines(path, Encoding.UTF8);
            var info = new LanguageInfo { LanguageCultureName = lines.Length > 0 ? lines[0].Trim('[', ']', ' ') : null };
            foreach (string line in lines.Skip(1))
            {
                int split = line.IndexOf('=');
                if (split > 0)
                    info.Entries[line.Substring(0, split)] = line.Substring(split + 1);
            }
            return info;
        }

        public static void WriteToFile(LanguageInfo info, string path)
        {
            var lines = new[] { "[" + info.LanguageCultureName + "]" }.Concat(info.Entries.Select(entry => entry.Key + "=" + entry.Value));
            File.WriteAllLines(path, lines, new UTF8Encoding(false));
        }
    }

    public class LanguageInfo
    {
        public string LanguageCultureName { get; set; }

        public Dictionary<string, string> Entries { get; } = new Dictionary<string, string>();

        public string GetEntry(string key)
        {
            string value;
            return Entries.TryGetValue(key, out value) ? value : null;
        }
    }
}
