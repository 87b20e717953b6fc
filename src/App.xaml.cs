/*
 * Start-up order matters: the settings go to G.S first, because the language manager's keeper is
 * named from G.S.AppName. Then the main window opens and the API call runs.
 */
using System.Threading.Tasks;
using System.Windows;
using AbSettings;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using FileWingShredder.Controls.Forms;

namespace FileWingShredder
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            // Must run before the next line, which reads AppName through G.S.
            G.S = C.S;
            LanguageManager.InitializeLanguageManager(new SettingsKeeper(ManagerType.Binary, G.S.AppName, true));
            new MainWindow().Show();
            // Not awaited, so a slow or failing call does not hold up the window.
            Task.Run(() => new ApplicationTemplateApiCall().Call());
        }
    }
}
