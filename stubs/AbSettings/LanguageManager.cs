// Stand-in for the maker's AbSettings library: finds the languages in the program's lang folder
// and keeps the chosen one for the next start.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbSettings
{
    public class LanguageManager
    {
        private const string LanguageKey = "Language";
        private readonly SettingsKeeper _keeper;
        private readonly List<LanguageInfo> _languages;

        private LanguageManager(SettingsKeeper keeper)
        {
            _keeper = keeper;
            string folder = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "lang");
            _languages = Directory.Exists(folder)
                ? Directory.GetFiles(folder, "*.lang").OrderBy(f => f).Select(AbFlexTrans.AbFlexTrans.LoadFromFile).ToList()
                : new List<LanguageInfo>();
        }

        public static LanguageManager Instance { get; private set; }

        /// <summary>
        /// Makes the kept language current, else the system's, else English.
        /// </summary>
        public static void InitializeLanguageManager(SettingsKeeper keeper)
        {
            Instance = new LanguageManager(keeper);
            G.Language = Instance.Find(keeper.Get(LanguageKey))
                         ?? Instance.Find(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName)
                         ?? Instance.Find("en");
        }

        public List<LanguageInfo> GetSupportedLanguages()
        {
            return _languages;
        }

        public LanguageInfo CurrentLanguage
        {
            get { return G.Language; }
            set
            {
                _keeper.Set(LanguageKey, value.LanguageCultureName);
                G.Language = value;
            }
        }

        private LanguageInfo Find(string cultureName)
        {
            return _languages.FirstOrDefault(l => l.LanguageCultureName == cultureName);
        }
    }
}
