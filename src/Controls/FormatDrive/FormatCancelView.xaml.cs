/*
 * Shows the screen reached after a drive format is cancelled. It disables the format navigation's
 * cancel button, and when the user completes the process it resets the drive format state and
 * returns to the overview.
 */
namespace FileWingShredder.Controls.FormatDrive {
    using FileWingShredder.Model;
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel;
    using UserControl = System.Windows.Controls.UserControl;

    /// <summary>
    /// Interaction logic for FormatCancelView.xaml
    /// </summary>
    public partial class FormatCancelView : UserControl {
        /// <summary>
        ///   Initializes a new instance of the <see cref="FormatCancelView"/> class.
        /// </summary>
        public FormatCancelView() {
            InitializeComponent();

            DataContext = DriveFormatViewModel.Instance;
            FormatDriveNavigation.disableCancelButton();
        } // FormatCancelView

        #region Event-Handling

        private void CompleteProcess(object sender, RoutedEventArgs e) {
             // Clears the busy flag and resets the format view model before the main navigation
             // buttons are unlocked and the overview is shown.
             DriveFormatViewModel.Instance.MainNavigation.WorkInProgress = false;
            DriveFormatViewModel.Instance.ResetViewModel();
            DriveFormatViewModel.Instance.MainNavigation.UnlockAllButtons();
            MainModel.Instance.FormSwitcher.ShowForm(new Overview());
        } // CompleteProcess

        #endregion
    }
}
