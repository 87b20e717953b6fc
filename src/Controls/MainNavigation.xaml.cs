/*
 * The three function buttons. Each opens its wizard's first form in the main form area and turns
 * all three buttons off. They stay off until a wizard calls EnableAllButtons or UnlockAllButtons.
 * The wizards reach this control through the static Instance.
 */
using System.Windows;
using System.Windows.Controls;
using FileWingShredder.Controls.FileShredder;
using FileWingShredder.Controls.FormatDrive;
using FileWingShredder.Controls.ShredderVolume;
using FileWingShredder.Model;

namespace FileWingShredder.Controls
{
    /// <summary>
    /// One button per function. Opening a function locks the buttons until it is finished or
    /// cancelled.
    /// </summary>
    public partial class MainNavigation : UserControl
    {
        public MainNavigation()
        {
            InitializeComponent();
            // Instance is the most recently built navigation; the wizards reach the buttons
            // through it.
            Instance = this;
            DataContext = FileWingShredder.Language.Instance;
        }

        public static MainNavigation Instance { get; private set; }

        /// <summary>
        /// Set by the wizards; the buttons' state does not depend on it.
        /// </summary>
        public bool WorkInProgress { get; set; }

        public void EnableAllButtons()
        {
            SetButtonsEnabled(true);
        }

        /// <summary>
        /// Does the same as EnableAllButtons: both turn all three buttons back on.
        /// </summary>
        public void UnlockAllButtons()
        {
            SetButtonsEnabled(true);
        }

        private void SetButtonsEnabled(bool enabled)
        {
            FileShredderButton.IsEnabled = enabled;
            FreespaceButton.IsEnabled = enabled;
            FormatButton.IsEnabled = enabled;
        }

        private void Open(UserControl form)
        {
            // The buttons go off before the form shows, so a second function cannot be opened
            // while one is in progress.
            SetButtonsEnabled(false);
            MainModel.Instance.FormSwitcher.ShowForm(form);
        }

        private void OpenFileShredder(object sender, RoutedEventArgs e)
        {
            Open(new FileSelector());
        }

        private void OpenFreespace(object sender, RoutedEventArgs e)
        {
            Open(new ShredderVolumeOverview());
        }

        private void OpenFormat(object sender, RoutedEventArgs e)
        {
            Open(new FormatDriveOverview());
        }
    }
}
