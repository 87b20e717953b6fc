/*
 * Shows the first format step, a list of volumes from DriveFormatViewModel, and gates the Next
 * button on the selected volume. The constructor refreshes the drive list and, when a volume was
 * chosen earlier, reselects it; ActivateButton copies each new list selection into the view
 * model's SelectedVolume.
 */
#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;

#endregion

namespace FileWingShredder.Controls.FormatDrive
{
    /// <summary>
    ///     Interaktionslogik für FormatDriveOverview.xaml
    /// </summary>
    public partial class FormatDriveOverview : UserControl
    {
        public FormatDriveOverview()
        {
            InitializeComponent();
            DriveFormatViewModel.Instance.SubNaviStepOne = true;
            DataContext = DriveFormatViewModel.Instance;
            DriveFormatViewModel.Instance.SetDriveList();
            // A drive letter on SelectedVolume means a volume was picked before, so the list
            // selection is restored by matching letters.
            if (DriveFormatViewModel.Instance.SelectedVolume.DriveLetter != null)
                VolumeListBox.SelectedIndex = getSelectedIndex();
        }

        private int getSelectedIndex()
        {
            // Linear search returning the index of the first listed volume whose drive letter is a
            // prefix of the selected one, e.g. a selected "E:\" against a list D:, E: gives 1;
            // with no match it falls back to 0, the first entry.
            var count = 0;
            foreach (var vol in DriveFormatViewModel.Instance.DriveList)
            {
                if (DriveFormatViewModel.Instance.SelectedVolume.DriveLetter.StartsWith(vol.DriveLetter))
                    return count;
                count++;
            }
            return 0;
        }


        #region Eventhandler

        private void NextToAlgo(object sender, RoutedEventArgs e)
        {
            // Marks step two before showing the algorithm selection.
            DriveFormatViewModel.Instance.SubNaviStepTwo = true;
            MainModel.Instance.FormSwitcher.ShowForm(new VolumeAlgoSelection());
        }

        private void ActivateButton(object sender, SelectionChangedEventArgs e)
        {
            DriveFormatViewModel.Instance.SelectedVolume = VolumeListBox.SelectedItem as Volume;
            // Next is enabled only for a non-null volume whose drive letter does not begin with
            // the system drive (with "C:" as system drive, "C:\" is blocked), and the info text
            // turns red otherwise. The later check disables Next again for volumes described with
            // the PartitionNotReachable text, without changing the colour.
            var systemDrive = System.Environment.ExpandEnvironmentVariables("%SystemDrive%");
            if (DriveFormatViewModel.Instance.SelectedVolume != null && !DriveFormatViewModel.Instance.SelectedVolume.DriveLetter.StartsWith(systemDrive))
            {
                InfoTextBlock.Foreground = new SolidColorBrush(Colors.Black);
                NextButton.IsEnabled = true;
            }
            else
            {
                InfoTextBlock.Foreground = new SolidColorBrush(Colors.Red);
                NextButton.IsEnabled = false;
            }
            if (DriveFormatViewModel.Instance.SelectedVolume != null && DriveFormatViewModel.Instance.SelectedVolume.DriveDescription?.Equals(FileWingShredder.Language.Instance.PartitionNotReachable) == true)
            {
                NextButton.IsEnabled = false;
            }
        }

        #endregion
    }
}
