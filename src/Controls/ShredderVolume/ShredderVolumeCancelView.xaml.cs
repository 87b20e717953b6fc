/*
 * The form shown after a free-space wipe is stopped. It binds to the wipe's view model and turns
 * off the navigation's Cancel button. Finish clears the work flag, resets the view model, turns
 * the function buttons back on and returns to the welcome page.
 */
using System.Windows;
using System.Windows.Controls;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;

namespace FileWingShredder.Controls.ShredderVolume
{
    /// <summary>
    /// Shown once the free-space wipe is stopped; only Finish leaves it.
    /// </summary>
    public partial class ShredderVolumeCancelView : UserControl
    {
        public ShredderVolumeCancelView()
        {
            InitializeComponent();
            DataContext = ShredderVolumeViewModel.Instance;
            ShredderVolumeNavigation.disableCancelButton();
        }

        private void CompleteProcess(object sender, RoutedEventArgs e)
        {
            ShredderVolumeViewModel.Instance.MainNavigation.WorkInProgress = false;
            // The reset replaces the VolumeShredder, so the next wipe starts from a fresh job with
            // zero progress.
            ShredderVolumeViewModel.Instance.ResetViewModel();
            ShredderVolumeViewModel.Instance.MainNavigation.UnlockAllButtons();
            MainModel.Instance.FormSwitcher.ShowForm(new Overview());
        }
    }
}
