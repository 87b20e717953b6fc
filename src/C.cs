/*
 * Static shortcuts to the language singleton, the default settings instance and the running
 * assembly's version. Each is read anew on every get.
 */
using System.Reflection;

namespace FileWingShredder
{
    /// <summary>
    /// Short names for what the whole program uses.
    /// </summary>
    public static class C
    {
        public static Language L
        {
            get { return Language.Instance; }
        }

        public static Properties.Settings S
        {
            get { return Properties.Settings.Default; }
        }

        public static string VersionInfo
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.ToString(); }
        }
    }
}
