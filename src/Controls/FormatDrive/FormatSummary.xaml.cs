/*
 * Final step of the drive format wizard: starts or cancels the format and reports its progress.
 * All state sits on the DriveFormatViewModel singleton, whose formatter receives the chosen drive,
 * label and algorithm before Execute runs. At 100 percent the view moves to the ready form, unless
 * StopFormat has already set the cancel flag and shown the cancel form.
 */
namespace FileWingShredder.Controls.FormatDrive
{
    using System.Windows;
    using ViewModel;
    using Model;
    using System.Windows.Controls;
    /// <summary>
    /// Interaktionslogik für FormatSummary.xaml
    /// </summary>
    public partial class FormatSummary : UserControl
    {
        private readonly DriveFormatViewModel _dfViewModel = DriveFormatViewModel.Instance;
        /// <summary>
        /// Set by StopFormat and checked at 100 percent, so a cancelled run never opens the ready
        /// view.
        /// </summary>
        private bool _cancel;

        public FormatSummary()
        {
            DataContext = _dfViewModel;
            InitializeComponent();
            DataContext = _dfViewModel;
        }

        private void StartFormat(object sender, RoutedEventArgs e)
        {
            // Copies the earlier wizard choices onto the shared formatter so that it holds them
            // when Execute starts.
            _dfViewModel.DriveFormater.DriveLetter = _dfViewModel.SelectedVolume.DriveLetter;
            _dfViewModel.DriveFormater.DriveLabel = _dfViewModel.SelectedVolume.NewLabel;
            _dfViewModel.DriveFormater.ShredderAlgo = _dfViewModel.VolumeAlgorithm.ShredderAlgo;

            // Shows the progress and cancel controls, disables the start button and clears every
            // step flag on the shared view model while the run is active.
            FormatProgressBar.Visibility = Visibility.Visible;
            CancelButton.Visibility = Visibility.Visible;                       
            FormatButton.IsEnabled = false;           
            DriveFormatViewModel.Instance.SubNaviStepOne = false;
            DriveFormatViewModel.Instance.SubNaviStepTwo = false;
            DriveFormatViewModel.Instance.SubNaviStepThree = false;
            DriveFormatViewModel.Instance.SubNaviStepFour = false;

            SubNavigation.disableCancelButton();
            FiledetailprogressContainerPanel.Visibility = Visibility.Visible;
            DriveFormatViewModel.Instance.DriveFormater.Execute();            
        }

        private void ProgressChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {            
                // Below 99 the status shows the free-space shredding text, and from 99 on it shows
                // the formatting text; for example, 50 gives the shredding text and 99 the
                // formatting text.
                if (DriveFormatViewModel.Instance.ProgressTotal < 99)
                {                    
                    StatusProgressString.Text = FileWingShredder.Language.Instance.ShredderFreespaceProgress;                    
                }
                else
                {                    
                    StatusProgressString.Text = FileWingShredder.Language.Instance.FormatActiveProgress;                    
                }

                // When complete, the bar is pinned at 100 and the status text is cleared before
                // the form switches.
                if (DriveFormatViewModel.Instance.ProgressTotal.Equals(100L))
                {                    
                    FormatProgressBar.Value = 100;
                    StatusProgressString.Text = null;                    
                    if(!_cancel)
                    MainModel.Instance.FormSwitcher.ShowForm(new FormatDriveReadyView());
                }            
        }

        private void StopFormat(object sender, RoutedEventArgs e)
        {
            _cancel = true;
            CancelButton.Visibility = Visibility.Hidden;            
            SubNavigation.disableCancelButton();
            DriveFormatViewModel.Instance.DriveFormater.Stop();
            FormatButton.IsEnabled = true;
            FiledetailprogressContainerPanel.Visibility = Visibility.Hidden;
            MainModel.Instance.FormSwitcher.ShowForm(new FormatCancelView());            
        }
    }
}
