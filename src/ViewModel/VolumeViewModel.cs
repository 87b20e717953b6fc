/*
 * Shared state of the free-space and format wizards. It holds the drive list from the native API,
 * the selected drive, three method lists by safety level built by Populator, the chosen list and
 * method, and the step flags. ResetViewModel rebuilds all of this; derived models call it first
 * and then reset their own parts.
 */
using System.Collections.ObjectModel;
using FileWingShredder.Controls;
using FileWingShredder.Controls.Forms;
using FileWingShredder.Model;

namespace FileWingShredder.ViewModel
{
    /// <summary>
    /// What the free-space wipe and the format share: the drives and the erase methods.
    /// </summary>
    public abstract class VolumeViewModel : ViewModelBase
    {
        private ObservableCollection<VolumeAlgorithm> _selectedAlgorithmList;
        private VolumeAlgorithm _volumeAlgorithm;

        /// <summary>
        /// Get-only, so bindings keep the same collection; SetDriveList refills it in place.
        /// </summary>
        public ObservableCollection<Volume> DriveList { get; } = new ObservableCollection<Volume>();

        /// <summary>
        /// Never null: a volume without a drive letter stands for none chosen.
        /// </summary>
        public Volume SelectedVolume { get; set; }

        /// <summary>
        /// Replaced only by the reset, and without notification, so a binding keeps the list it
        /// first read.
        /// </summary>
        public ObservableCollection<VolumeAlgorithm> SafeVolumeAlgoList { get; private set; }

        public ObservableCollection<VolumeAlgorithm> VerySafeVolumeAlgoList { get; private set; }

        public ObservableCollection<VolumeAlgorithm> AbsoluteSafeVolumeAlgoList { get; private set; }

        /// <summary>
        /// The methods of the chosen safety level; null until a level is chosen.
        /// </summary>
        public ObservableCollection<VolumeAlgorithm> SelectedAlgorithmList
        {
            get { return _selectedAlgorithmList; }
            set { Set(ref _selectedAlgorithmList, value); }
        }

        /// <summary>
        /// A plain property: changing it does not notify bindings.
        /// </summary>
        public int CurrentAlgoIndex { get; set; }

        public VolumeAlgorithm VolumeAlgorithm
        {
            get { return _volumeAlgorithm; }
            set { Set(ref _volumeAlgorithm, value); }
        }

        public MainNavigation MainNavigation
        {
            // Reads through the main window, so it works only once that window has been built.
            get { return MainWindow.Instance.MainNavigation; }
        }

        public void SetDriveList()
        {
            DriveList.Clear();
            // A null result from the API gives an empty list instead of an error.
            foreach (string name in ShredderVolumeAPI.GetDrivesList() ?? new string[0])
                DriveList.Add(new Volume(name));
        }

        public virtual void ResetViewModel()
        {
            // New lists on each reset, so none are shared with an earlier run.
            var populator = new Populator();
            SelectedVolume = new Volume();
            SafeVolumeAlgoList = populator.GetSafeListFromVolumeAlgo();
            VerySafeVolumeAlgoList = populator.GetVerySafeListFromVolumeAlgo();
            AbsoluteSafeVolumeAlgoList = populator.GetAbsoluteSafeListFromVolumeAlgo();
            // Null puts the method step back to no safety level chosen.
            SelectedAlgorithmList = null;
            CurrentAlgoIndex = 0;
            VolumeAlgorithm = null;
            SubNaviStepOne = false;
            SubNaviStepTwo = false;
            SubNaviStepThree = false;
        }
    }
}
