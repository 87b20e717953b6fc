/*
 * A window owned by the main window. It lists the supported languages and preselects the current
 * one. Each new choice becomes current at once. A handler writes the language files.
 */
using System.Windows;
using System.Windows.Controls;
using AbFlexTrans;
using AbSettings;

namespace FileWingShredder.Controls.Forms
{
    /// <summary>
    /// The language choice, kept for the next start, and the generation of the .lang files.
    /// </summary>
    public partial class SettingsView : Window
    {
        public SettingsView()
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            DataContext = FileWingShredder.Language.Instance;
            m_languages.ItemsSource = LanguageManager.Instance.GetSupportedLanguages();
            m_languages.SelectedItem = LanguageManager.Instance.CurrentLanguage;
            // Subscribed only after the preselection, so setting SelectedItem above does not fire
            // ChangeLanguage.
            m_languages.SelectionChanged += ChangeLanguage;
        }

        private void ChangeLanguage(object sender, SelectionChangedEventArgs e)
        {
            // The cast holds because ItemsSource is the manager's list of LanguageInfo entries.
            LanguageManager.Instance.CurrentLanguage = (LanguageInfo)m_languages.SelectedItem;
        }

        private void WriteLanguageFiles(object sender, RoutedEventArgs e)
        {
            FileWingShredder.Language.Instance.WriteLanguageFiles(true);
        }
    }
}
