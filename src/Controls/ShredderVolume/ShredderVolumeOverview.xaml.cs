/*
 * First step of the volume-shredding wizard: a user control bound to the shared
 * ShredderVolumeViewModel singleton. The singleton rebuilds its drive list here, and a previously
 * chosen volume is restored into VolumeListBox. Each selection change writes the chosen Volume
 * back to the singleton and decides whether NextButton may advance. NextToAlgo then moves the form
 * switcher forward to the algorithm step.
 */
using FileWingShredder.Model;
using FileWingShredder.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace FileWingShredder.Controls.ShredderVolume {
    /// <summary>
    /// Interaktionslogik für ShredderVolumeOverview.xaml
    /// </summary>
    public partial class ShredderVolumeOverview : UserControl {
        public ShredderVolumeOverview () {
            InitializeComponent ();
            ShredderVolumeViewModel.Instance.SubNaviStepOne = true;
            this.DataContext = ShredderVolumeViewModel.Instance;
            // The drive list must be filled before getSelectedIndex walks it, since the index it
            // returns is a position in DriveList.
            ShredderVolumeViewModel.Instance.SetDriveList ();
            if (ShredderVolumeViewModel.Instance.SelectedVolume.DriveLetter != null) {
                VolumeListBox.SelectedIndex = getSelectedIndex ();
            }
        }

        /// <summary>
        /// Returns the position of the first DriveList entry whose DriveLetter is a prefix of the
        /// selected volume's letter. For example, selected "D:\" against entries "C:", "D:" gives
        /// 1. With no match it returns 0, so the first entry is selected.
        /// </summary>
        private int getSelectedIndex () {
            int intCounter = 0;
            int returnValue = intCounter;
            foreach (Volume v in ShredderVolumeViewModel.Instance.DriveList) {
                if (ShredderVolumeViewModel.Instance.SelectedVolume.DriveLetter.StartsWith (v.DriveLetter)) {
                    returnValue = intCounter;
                    break;
                }
                intCounter++;
            }
            return returnValue;
        }

        private void NextToAlgo (object sender, RoutedEventArgs e) {
            // Marks the second sub-navigation step before switching; each click creates a new
            // VolumeAlgoSelection.
            ShredderVolumeViewModel.Instance.SubNaviStepTwo = true;
            MainModel.Instance.FormSwitcher.ShowForm (new VolumeAlgoSelection (), AbGui.FormSwitcher.MoveingTypes.Forward);
        }

        private void ActivateButton (object sender, SelectionChangedEventArgs e) {

            ShredderVolumeViewModel.Instance.SelectedVolume = VolumeListBox.SelectedItem as Volume;
            // Checks whether the selected letter starts with the system drive (for example "C:"),
            // so the volume holding the running system leaves NextButton disabled with red info
            // text. A null selection takes the same branch.
            string systemDrive = Environment.ExpandEnvironmentVariables ("%SystemDrive%");
            if (ShredderVolumeViewModel.Instance.SelectedVolume != null && !ShredderVolumeViewModel.Instance.SelectedVolume.DriveLetter.StartsWith (systemDrive)) {
                InfoTextBlock.Foreground = new System.Windows.Media.SolidColorBrush (System.Windows.Media.Colors.Black);
                NextButton.IsEnabled = true;
            } else {
                InfoTextBlock.Foreground = new System.Windows.Media.SolidColorBrush (System.Windows.Media.Colors.Red);
                NextButton.IsEnabled = false;
            }

            if (ShredderVolumeViewModel.Instance.SelectedVolume != null && ShredderVolumeViewModel.Instance.SelectedVolume.DriveDescription?.Equals (FileWingShredder.Language.Instance.PartitionNotReachable) == true) {
                NextButton.IsEnabled = false;
            }

            // A volume whose DriveDescription is null passes the null-conditional check above.
            // Here, however, Equals throws, and the catch disables the button.
            try {
                if (ShredderVolumeViewModel.Instance.SelectedVolume != null && ShredderVolumeViewModel.Instance.SelectedVolume.DriveDescription.Equals (FileWingShredder.Language.Instance.PartitionNotReachable)) {
                    NextButton.IsEnabled = false;
                }
            } catch (NullReferenceException) {
                NextButton.IsEnabled = false;
            }



        }
    }
}
