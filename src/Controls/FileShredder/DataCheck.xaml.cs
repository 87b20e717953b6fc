/*
 * Final step before shredding: it checks the chosen files, starts the shredder, follows its
 * progress and hands off to the summary or cancel form. DeleteData first runs CheckFiles. If any
 * locked file is reported as present or missing, InUseView is shown instead of shredding.
 * ProgressChanged moves _fileIndex through FileList on each progress event, and once ProgressTotal
 * reaches 100 the summary form replaces this one.
 */
using System.Windows;
using AbGui;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;

namespace FileWingShredder.Controls.FileShredder
{

    public partial class DataCheck
    {
        private int _fileIndex = 0;
        
        private FileShredderViewModel _fsViewModel;

        public DataCheck()
        {
            InitializeComponent();

            this._fsViewModel = FileShredderViewModel.Instance;
            this.DataContext = _fsViewModel;
        }

        private bool CheckFiles()
        {
            foreach (var file in _fsViewModel.FileList)
            {
                // Only locked files are examined. After SetStatus, a status equal to Fileexist
                // counts as in use. Any other status counts as missing, except for RecycleBinItem
                // entries, which are skipped.
                if (file.IsFileLocked())
                {
                    file.SetStatus();

                    if (file.Status.Equals(FileWingShredder.Language.Instance.Fileexist))
                    {
                        _fsViewModel.FilesInUseList.Add(file);
                    }else if(!(file is RecycleBinItem))
                    {
                        _fsViewModel.FilesDoesNotExist.Add(file);
                    }
                }
            }

            // Returns false if either list holds any entry, including entries left from earlier
            // calls, since this method only adds to them.
            if (_fsViewModel.FilesInUseList.Count != 0 || _fsViewModel.FilesDoesNotExist.Count != 0)
                return false;

            return true;
        }

        private void DeleteData(object sender, RoutedEventArgs e)
        {
            if (CheckFiles())
            {
                this.CancelButton.Visibility = Visibility.Visible;
                this.ShredderButton.IsEnabled = false;

                _fsViewModel.SubNaviStepOne = false;
                _fsViewModel.SubNaviStepTwo = false;
                _fsViewModel.SubNaviStepThree = false;

                // The file set and algorithm are handed to the shredder before Execute runs.
                _fsViewModel.FileShredder.SetFilesToDelete();
                _fsViewModel.FileShredder.Algo = _fsViewModel.FileAlgorithm.ShredderAlgo;
                TotalProgressBar.Visibility = Visibility.Visible;
                SubNavigation.DisableCancelButton();
                // _fileIndex is 0 on the first run, so FileList must not be empty here.
                _fsViewModel.LastDeletedFile = _fsViewModel.FileList[_fileIndex].FileName;

                FiledetailprogressContainerPanel.Visibility = Visibility.Visible;
                if (_fsViewModel != null)
                {
                    _fsViewModel.FileShredder.Execute();
                }
            }
            else
            {
                InUseView inUseView = new InUseView();
                inUseView.Show();
            }
        }

        /// <summary>
        /// Assumes each progress change means one more file is finished. That file is recorded as
        /// deleted, and the name of the next file is shown.
        /// </summary>
        private void ProgressChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (_fileIndex < _fsViewModel.FileList.Count)
            {
                File file = new File();
                file.FileName = _fsViewModel.FileList[_fileIndex].FileName;
                _fsViewModel.DeletedFileList.Add(file);
            }
            // With three files, the first event records file 0 and shows file 1. The second
            // records file 1 and shows file 2, and the third records file 2 and hides the detail
            // panel. Later events only advance the index.
            _fileIndex++;

            if (_fileIndex < _fsViewModel.FileList.Count)
            {
                _fsViewModel.LastDeletedFile = _fsViewModel.FileList[_fileIndex].FileName;
            }
            else
            {
                FiledetailprogressContainerPanel.Visibility = Visibility.Hidden;
            }

            // The summary form is shown only when ProgressTotal equals exactly 100, regardless of
            // how far _fileIndex has moved.
            if (_fsViewModel.ProgressTotal.Equals(100))
            {
                TotalProgressBar.Value = 100;
                MainModel.Instance.FormSwitcher.ShowForm(new FileShredderSummary(), AbGui.FormSwitcher.MoveingTypes.MoveInAndOut);
            }
        }

        private void CancelProgress(object sender, RoutedEventArgs e)
        {
            FiledetailprogressContainerPanel.Visibility = Visibility.Hidden;
            this.ShredderButton.IsEnabled = true;
            this.TotalProgressBar.Value = 0;

            // The UI is reset before the shredder is cancelled, and afterwards the cancel form
            // replaces this one.
            _fsViewModel.FileShredder.Cancel();

            _fsViewModel.SubNaviStepOne = false;
            _fsViewModel.SubNaviStepTwo = false;
            _fsViewModel.SubNaviStepThree = false;
            SubNavigation.DisableCancelButton();
            MainModel.Instance.FormSwitcher.ShowForm(new FileShredderCancel(), AbGui.FormSwitcher.MoveingTypes.MoveInAndOut);
        }
    }
}
