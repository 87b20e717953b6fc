/*
 * Step navigation of the free-space wipe. Each step handler shows a new form for drive, method or
 * summary, and all of them share the singleton view model. Cancel resets that model, turns the
 * function buttons back on and shows the welcome page.
 */
using System.Windows;
using System.Windows.Controls;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;

namespace FileWingShredder.Controls.ShredderVolume
{
    /// <summary>
    /// The steps of the free-space wipe, and Cancel back to the overview.
    /// </summary>
    public partial class ShredderVolumeNavigation : UserControl
    {
        public ShredderVolumeNavigation()
        {
            InitializeComponent();
            DataContext = ShredderVolumeViewModel.Instance;
            // The Cancel button reads its text from Language, not from the view model the rest
            // binds to.
            CancelButton.DataContext = FileWingShredder.Language.Instance;
        }

        private void ToDataView(object sender, RoutedEventArgs e)
        {
            // Each step builds a new form; the values entered so far live in the view model, not
            // in the form.
            MainModel.Instance.FormSwitcher.ShowForm(new ShredderVolumeOverview());
        }

        private void ToAlgoView(object sender, RoutedEventArgs e)
        {
            MainModel.Instance.FormSwitcher.ShowForm(new VolumeAlgoSelection());
        }

        private void ToSummaryView(object sender, RoutedEventArgs e)
        {
            MainModel.Instance.FormSwitcher.ShowForm(new ShredderVolumeSummary());
        }

        private void CancelInteraction(object sender, RoutedEventArgs e)
        {
            // Reset first, so a later wipe starts with no drive, no method and zero progress.
            ShredderVolumeViewModel.Instance.ResetViewModel();
            MainNavigation.Instance.EnableAllButtons();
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
    }
}
