/*
 * Binds the format configuration step to the shared DriveFormatViewModel singleton and writes the
 * user's radio-button choices into its DriveFormater as a ClusterSize and a FormatType.
 * CheckHarddrive and CheckUsb each check a preset pair of buttons and then lock every option
 * control through DisableConfiguration. EnableExpertPref unlocks the same controls again without
 * changing which buttons are checked. ToSummaryView sets the step-four flag before switching to a
 * new FormatSummary, so the chosen settings reach the next view only through the singleton.
 */
#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;
using static FileWingShredder.ShredderVolumeAPI;
using MainWindow = FileWingShredder.Controls.Forms.MainWindow;

#endregion

namespace FileWingShredder.Controls.FormatDrive
{
    /// <summary>
    ///     Interaktionslogik für FormatConfiguration.xaml
    /// </summary>
    public partial class FormatConfiguration : UserControl
    {
        #region Variables

        /// <summary>
        /// Same object as DriveFormatViewModel.Instance, kept so the Checked handlers can reach
        /// DriveFormater directly.
        /// </summary>
        private readonly DriveFormatViewModel _dfViewModel;

        #endregion

        #region Constructor

        public FormatConfiguration()
        {
            // Assigned before InitializeComponent so that a Checked handler raised while the XAML
            // applies initial IsChecked values finds the field already set; setting DataContext
            // first also lets bindings resolve against the view model as soon as they are created.
            _dfViewModel = DriveFormatViewModel.Instance;
            DataContext = _dfViewModel;
            InitializeComponent();
        }

        #endregion

        #region Eventhandler

        private void ToSummaryView(object sender, RoutedEventArgs e)
        {
            // Marks step four on the shared view model before navigating; the navigation bar's own
            // ToSummaryView switches forms without setting this flag.
            _dfViewModel.SubNaviStepFour = true;
            MainModel.Instance.FormSwitcher.ShowForm(new FormatSummary());
        }

        private void CheckedClustersize(object sender, RoutedEventArgs e)
        {
            // Direct cast, so the handler expects a RadioButton as sender and any other sender
            // throws InvalidCastException.
            var rb = (RadioButton) sender;
            // A button without content selects Size_4K. Otherwise the content must exactly equal
            // one of the labels below, so "16 KBytes" gives Size_16K. Object.Equals against a
            // string is case-sensitive and never matches non-string content, and content that
            // matches no label leaves the previous ClusterSize untouched.
            if (rb.Content == null)
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_4K;
            }
            else if (rb.Content.Equals("Default"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_Default;
            }
            else if (rb.Content.Equals("512 Bytes"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_512b;
            }
            else if (rb.Content.Equals("1 KByte"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_1K;
            }
            else if (rb.Content.Equals("2 KBytes"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_2K;
            }
            else if (rb.Content.Equals("4 KBytes"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_4K;
            }
            else if (rb.Content.Equals("8 KBytes"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_8K;
            }
            else if (rb.Content.Equals("16 KBytes"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_16K;
            }
            else if (rb.Content.Equals("32 KBytes"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_32K;
            }
            else if (rb.Content.Equals("64 KBytes"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_64K;
            }
            else if (rb.Content.Equals("128 KBytes"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_128K;
            }
            else if (rb.Content.Equals("256 KBytes"))
            {
                _dfViewModel.DriveFormater.ClusterSize = ClusterSize.Size_256K;
            }
        }

        private void CheckedFormatType(object sender, RoutedEventArgs e)
        {
            // As in CheckedClustersize, null content falls back to a default, here Ntfs, and
            // content equal to none of "FAT 16", "FAT 32" or "NTFS" keeps the current FormatType.
            var rb = (RadioButton)sender;
            if (rb.Content == null)
            {
                _dfViewModel.DriveFormater.FormatType = FormatType.Ntfs;
            }
            else if (rb.Content.Equals("FAT 16"))
            {
                _dfViewModel.DriveFormater.FormatType = FormatType.Fat16;
            }
            else if (rb.Content.Equals("FAT 32"))
            {
                _dfViewModel.DriveFormater.FormatType = FormatType.Fat32;
            }
            else if (rb.Content.Equals("NTFS"))
            {
                _dfViewModel.DriveFormater.FormatType = FormatType.Ntfs;
            }
        }

        private void CheckHarddrive(object sender, RoutedEventArgs e)
        {
            // Setting IsChecked raises a radio button's Checked event when it was not already
            // checked, so whatever handlers the XAML attaches run before the controls are
            // disabled.
            Vier.IsChecked = true;
            Ntfs.IsChecked = true;
            DisableConfiguration();
        }

        private void CheckUsb(object sender, RoutedEventArgs e)
        {
            // Same preset pattern as CheckHarddrive with Default and FatExtended; the choice is
            // made before DisableConfiguration, so it stays in effect while the user cannot change
            // it.
            Default.IsChecked = true;
            FatExtended.IsChecked = true;
            DisableConfiguration();
        }

        private void DisableConfiguration()
        {
            // Grays both headings and disables all fourteen option buttons; their IsChecked state
            // is left as it is, so the preset chosen by the caller remains selected.
            BlockSizeTextBlock.Foreground = new SolidColorBrush(Colors.DarkGray);
            FileSystemTextBlock.Foreground = new SolidColorBrush(Colors.DarkGray);
            Default.IsEnabled = false;
            Halb.IsEnabled = false;
            Eins.IsEnabled = false;
            Zwei.IsEnabled = false;
            Vier.IsEnabled = false;
            Acht.IsEnabled = false;
            Einssechs.IsEnabled = false;
            Dreizwei.IsEnabled = false;
            Sechsvier.IsEnabled = false;
            Einszweiacht.IsEnabled = false;
            Zweifuenfsechs.IsEnabled = false;
            Fat.IsEnabled = false;
            FatExtended.IsEnabled = false;
            Ntfs.IsEnabled = false;
        }

        private void EnableExpertPref(object sender, RoutedEventArgs e)
        {
            // Reverses DisableConfiguration for the same fourteen buttons, painting the headings
            // with a brush parsed from the hex string instead of gray; it does not touch which
            // buttons are checked.
            var converter = new BrushConverter();
            var myBrush = (Brush) converter.ConvertFromString("#3876cc");
            BlockSizeTextBlock.Foreground = myBrush;
            FileSystemTextBlock.Foreground = myBrush;
            Default.IsEnabled = true;
            Halb.IsEnabled = true;
            Eins.IsEnabled = true;
            Zwei.IsEnabled = true;
            Vier.IsEnabled = true;
            Acht.IsEnabled = true;
            Einssechs.IsEnabled = true;
            Dreizwei.IsEnabled = true;
            Sechsvier.IsEnabled = true;
            Einszweiacht.IsEnabled = true;
            Zweifuenfsechs.IsEnabled = true;
            Fat.IsEnabled = true;
            FatExtended.IsEnabled = true;
            Ntfs.IsEnabled = true;
        }

        #endregion
    }
}
