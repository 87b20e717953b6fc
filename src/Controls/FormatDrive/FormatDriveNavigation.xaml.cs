/*
 * Hosts the step navigation for the drive-format flow: each To... handler shows a freshly
 * constructed view through MainModel.Instance.FormSwitcher, and those views read their state from
 * the DriveFormatViewModel singleton that is also this control's DataContext. CancelInteraction
 * abandons the flow, and the public disable and enable methods let other views lock the cancel
 * button.
 */
#region

using System.Windows;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;
using MainWindow = FileWingShredder.Controls.Forms.MainWindow;

#endregion

namespace FileWingShredder.Controls.FormatDrive
{
    /// <summary>
    ///     Interaktionslogik für FormatDriveNavigation.xaml
    /// </summary>
    public partial class FormatDriveNavigation
    {
        public FormatDriveNavigation()
        {
            InitializeComponent();
            DataContext = DriveFormatViewModel.Instance;

            // Only the cancel button binds to the Language singleton instead of the view model.
            CancelButton.DataContext = FileWingShredder.Language.Instance;
        }

        #region Eventhandler

        private void TodataView(object sender, RoutedEventArgs routedEventArgs)
        {
            MainModel.Instance.FormSwitcher.ShowForm(new FormatDriveOverview());
        }

        private void ToAlgoView(object sender, RoutedEventArgs e)
        {
            MainModel.Instance.FormSwitcher.ShowForm(new VolumeAlgoSelection());
        }

        private void ToConfigView(object sender, RoutedEventArgs e)
        {
            MainModel.Instance.FormSwitcher.ShowForm(new FormatConfiguration());
        }

        private void ToSummaryView(object sender, RoutedEventArgs e)
        {

            MainModel.Instance.FormSwitcher.ShowForm(new FormatSummary());
        }

        private void CancelInteraction(object sender, RoutedEventArgs e)
        { 
            // Buttons are re-enabled and the view model reset before switching to Overview, so the
            // next run starts from cleared state.
            MainNavigation.Instance.EnableAllButtons();
            DriveFormatViewModel.Instance.ResetViewModel();
            MainWindow.Instance.MainNavigation.EnableAllButtons();
            MainModel.Instance.FormSwitcher.ShowForm(new Overview());
        }
        public void disableCancelButton()
        {
            CancelButton.IsEnabled = false;
        }
        public void enableCancelButton()
        {
            CancelButton.IsEnabled = true;
        }

        #endregion
    }
}
