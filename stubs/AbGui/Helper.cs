// Stand-in for the maker's AbGui library: opens a link or file with the shell.
using System.Diagnostics;

namespace AbGui
{
    public static class Helper
    {
        public static void CreateProcess(string fileName)
        {
            try
            {
                Process.Start(fileName);
            }
            catch (System.Exception)
            {
            }
        }
    }
}

namespace AbGui.Converters
{
    /// <summary>
    /// Stand-in: only the type to localize with is kept; no WPF type here, so Language loads
    /// without WPF.
    /// </summary>
    public class StringToLocalizedStringFormatConverter
    {
        public static System.Type DefaultLanguageTypeToApplyToConversions { get; set; }
    }
}
