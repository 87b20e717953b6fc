// Stand-in for the maker's AbSettings library: the program's global settings, log and current
// language.
using System;
using System.IO;
using AbFlexTrans;

namespace AbSettings
{
    public static class G
    {
        private static LanguageInfo _language;

        /// <summary>
        /// The program's settings; the program sets them at start.
        /// </summary>
        public static IApplicationSettings S { get; set; }

        public static string LogFile { get; set; } = Path.Combine(Path.GetTempPath(), "FileWingShredder.log");

        public static event EventHandler CurrentLanguageChanged;

        /// <summary>
        /// Setting a language makes it current and raises CurrentLanguageChanged.
        /// </summary>
        public static LanguageInfo Language
        {
            get { return _language; }
            set
            {
                _language = value;
                CurrentLanguageChanged?.Invoke(null, EventArgs.Empty);
            }
        }

        public static void log(string message)
        {
            lock (typeof(G))
                File.AppendAllText(LogFile, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message + Environment.NewLine);
        }
    }

    public interface IApplicationSettings
    {
        string ApplicationTitle { get; }
        string AppName { get; }
        string CompanyName { get; }
        string Year { get; }
        string BuyLink_de { get; }
        string ApiServer { get; }
    }
}
