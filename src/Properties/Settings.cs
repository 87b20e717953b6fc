/*
 * The program's application-scoped settings. Each is a read-only string with a default, looked up
 * by the property's own name. Default is one synchronized instance that the whole program shares.
 */
using System.Configuration;

namespace FileWingShredder.Properties
{
    /// <summary>
    /// The program's settings. The links are per language: Language reads them by name.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase, AbSettings.IApplicationSettings
    {
        /// <summary>
        /// Synchronized wraps the instance for thread-safe access, so the pool tasks may read it as
        /// well as the UI thread.
        /// </summary>
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        /// <summary>
        /// The main window takes this as its title, read through G.S.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("FileWing Shredder")]
        public string ApplicationTitle { get { return (string)this["ApplicationTitle"]; } }

        /// <summary>
        /// Also names the language manager's binary settings store at start-up.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("FileWingShredder")]
        public string AppName { get { return (string)this["AppName"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("FileWing")]
        public string CompanyName { get { return (string)this["CompanyName"]; } }

        /// <summary>
        /// Like every setting here, it is application-scoped: it can be changed in the config file
        /// but not saved at run time.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("2026")]
        public string Year { get { return (string)this["Year"]; } }

        /// <summary>
        /// The server that the start-up call goes to: this machine unless set otherwise.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("http://localhost:8080/api/")]
        public string ApiServer { get { return (string)this["ApiServer"]; } }

        /// <summary>
        /// The _de and _en pairs hold one value per language code; a new language needs a pair
        /// member with its own suffix.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("https://example.com/de/buy")]
        public string BuyLink_de { get { return (string)this["BuyLink_de"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("https://example.com/en/buy")]
        public string BuyLink_en { get { return (string)this["BuyLink_en"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("https://example.com/de/")]
        public string WebsiteLink_de { get { return (string)this["WebsiteLink_de"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("https://example.com/en/")]
        public string WebsiteLink_en { get { return (string)this["WebsiteLink_en"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("https://example.com/de/company")]
        public string WebSiteCompany_de { get { return (string)this["WebSiteCompany_de"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("https://example.com/en/company")]
        public string WebSiteCompany_en { get { return (string)this["WebSiteCompany_en"]; } }

        /// <summary>
        /// Manual file names, again one per language suffix.
        /// </summary>
        [ApplicationScopedSetting, DefaultSettingValue("FileWingShredder_Manual_DE.pdf")]
        public string ManualName_de { get { return (string)this["ManualName_de"]; } }

        [ApplicationScopedSetting, DefaultSettingValue("FileWingShredder_Manual_EN.pdf")]
        public string ManualName_en { get { return (string)this["ManualName_en"]; } }
    }
}
