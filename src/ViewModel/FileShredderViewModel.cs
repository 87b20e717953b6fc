/*
 * Singleton state of the file-shredding wizard. It holds the chosen files and the lists of
 * shredded, in-use and missing entries. It also holds the chosen method and its texts, the
 * progress and the step flags. ResetViewModel clears all of it and makes a new FileShredder. The
 * private constructor runs the reset, so the first state matches a reset one.
 */
using System.Collections.ObjectModel;
using FileWingShredder.Model;

namespace FileWingShredder.ViewModel
{
    public class FileShredderViewModel : ViewModelBase
    {
        private ObservableCollection<FileAlgorithm> _selectedAlgorithmCollection;
        private string _algoDescription;
        private string _algoDescTitle;
        private string _algoSubTitle;
        private string _lastDeletedFile;
        private int _progressTotal;

        private FileShredderViewModel()
        {
            ResetViewModel();
        }

        public static FileShredderViewModel Instance { get; } = new FileShredderViewModel();

        /// <summary>
        /// Get-only, so the same collections live for the whole run and are only cleared; bound
        /// lists stay attached.
        /// </summary>
        public ObservableCollection<File> FileList { get; } = new ObservableCollection<File>();

        public ObservableCollection<File> DeletedFileList { get; } = new ObservableCollection<File>();

        public ObservableCollection<File> FilesInUseList { get; } = new ObservableCollection<File>();

        public ObservableCollection<File> FilesDoesNotExist { get; } = new ObservableCollection<File>();

        /// <summary>
        /// The methods of the chosen safety level; null until a level is chosen.
        /// </summary>
        public ObservableCollection<FileAlgorithm> SelectedAlgorithmCollection
        {
            get { return _selectedAlgorithmCollection; }
            set { Set(ref _selectedAlgorithmCollection, value); }
        }

        /// <summary>
        /// A plain property: changing it does not notify bindings.
        /// </summary>
        public int CurrentAlgoIndex { get; set; }

        public FileAlgorithm FileAlgorithm { get; set; }

        public string AlgoDescription
        {
            get { return _algoDescription; }
            set { Set(ref _algoDescription, value); }
        }

        public string AlgoDescTitle
        {
            get { return _algoDescTitle; }
            set { Set(ref _algoDescTitle, value); }
        }

        public string AlgoSubTitle
        {
            get { return _algoSubTitle; }
            set { Set(ref _algoSubTitle, value); }
        }

        /// <summary>
        /// Null until a method is chosen. It does not notify when FileAlgorithm changes.
        /// </summary>
        public string Algorithm
        {
            get { return FileAlgorithm?.Name; }
        }

        public string LastDeletedFile
        {
            get { return _lastDeletedFile; }
            set { Set(ref _lastDeletedFile, value); }
        }

        /// <summary>
        /// Percent done, set from the shredder's pool task. For example, 3 of 4 entries done gives
        /// 3 * 100 / 4 = 75.
        /// </summary>
        public int ProgressTotal
        {
            get { return _progressTotal; }
            set { Set(ref _progressTotal, value); }
        }

        public FileShredder FileShredder { get; private set; }

        public void ResetViewModel()
        {
            FileList.Clear();
            DeletedFileList.Clear();
            FilesInUseList.Clear();
            FilesDoesNotExist.Clear();
            SelectedAlgorithmCollection = null;
            CurrentAlgoIndex = 0;
            FileAlgorithm = null;
            AlgoDescription = null;
            AlgoDescTitle = null;
            AlgoSubTitle = null;
            LastDeletedFile = null;
            ProgressTotal = 0;
            SubNaviStepOne = false;
            SubNaviStepTwo = false;
            SubNaviStepThree = false;
            // A fresh shredder starts with an empty list and an already completed run, so Finish
            // returns at once.
            FileShredder = new FileShredder();
        }
    }
}
