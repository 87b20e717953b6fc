namespace FileWingShredder.Controls.FileShredder {
    using Microsoft.Win32;
    using FileWingShredder.Model;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Controls;
    using Services;
    using ViewModel;
    using File = FileWingShredder.Model.File;
    using UserControl = System.Windows.Controls.UserControl;

    /// <summary>
    /// Interaction logic for FileSelector.xaml
    /// </summary>
    public partial class FileSelector : UserControl {
        /// <summary>
        /// The view model is a shared singleton, so the list survives switching screens and every
        /// new FileSelector sees the files added before.
        /// </summary>
        private readonly FileShredderViewModel _fsViewModel;

        /// <summary>
        ///   constructor
        /// </summary>
        public FileSelector() {
            InitializeComponent();

            _fsViewModel = FileShredderViewModel.Instance;
            DataContext = _fsViewModel;
            // Going back to this screen builds a new control whose Next button starts disabled in
            // XAML, so it is re-enabled here when the kept list is not empty.
            if(_fsViewModel.FileList.Count > 0) {
                NextButton.IsEnabled = true;
            }
            // Marks the first sub-navigation step on each construction, including when the user
            // comes back from a later step.
            _fsViewModel.SubNaviStepOne = true;
        } // FileSelector

        /// <summary>
        ///   constructor
        /// </summary>
        public FileSelector(string parameter) {
            // Same setup as the parameterless constructor; the parameter is not read.
            InitializeComponent();

            _fsViewModel = FileShredderViewModel.Instance;
            DataContext = _fsViewModel;
            if (_fsViewModel.FileList.Count > 0) {
                NextButton.IsEnabled = true;
            }
            _fsViewModel.SubNaviStepOne = true;
        } // FileSelector

        /// <summary>
        ///   Fileselector adds the selected files, if they do not exist already.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event of the sender.</param>
        private void AddFiles(object sender, RoutedEventArgs e) {
            var dlg = new OpenFileDialog {
                FileName = FileWingShredder.Language.Instance.OpenFileDialogTextString, Multiselect = true, Filter = FileWingShredder.Language.Instance.OpenFileDialogDescriptionString
            };

            bool? result = dlg.ShowDialog();
            if (result == true) {
                foreach (string filename in dlg.FileNames) {
                    // SetStatus runs before the duplicate check, so it also runs for paths that
                    // are then dropped as already listed.
                    var file = new File {FileName = filename};
                    file.SetStatus();
                    file.IsFolder = false;
                    // Duplicates are found by exact, case-sensitive path comparison, so the same
                    // file picked with different casing is added twice.
                    if(FileExistsAlready(file) == false) {
                        _fsViewModel.FileList.Add(file);
                    }
                }
                // Clearing the dialog's file name here has no effect on the list, since the dialog
                // is not shown again.
                dlg.FileName = string.Empty;
                if (_fsViewModel.FileList.Count != 0) {
                    NextButton.IsEnabled = true;
                }
            }
        } // AddFiles

        /// <summary>
        ///   Checks if the file already exists in the list of files.
        /// </summary>
        /// <param name="fileToCheck">the file to check if it already exists.</param>
        /// <returns>the boolean value holding the information about the existence.</returns>
        private bool FileExistsAlready(File fileToCheck) {
            // Linear scan over the whole list for every added item, so adding n files costs about
            // n squared comparisons.
            foreach (File file in _fsViewModel.FileList) {
                if (file.FileName.Equals(fileToCheck.FileName) ) {
                    return true;
                }
            }
            return false;
        } // FileExistsAlready

        /// <summary>
        /// Cuts the given text.
        /// </summary>
        /// <param name="text">the given text.</param>
        /// <param name="length">the maximum length of the text.</param>
        /// <param name="ellipsis">the designator where the text was cut.</param>
        /// <param name="keepFullWordAtEnd">true if the last word shall be fully visible or false if it shall be cut.</param>
        /// <returns>the cut text.</returns>
        public static string Truncate(string text, int length, string ellipsis, bool keepFullWordAtEnd) {
            // Null and empty both give an empty string, without the ellipsis.
            if (string.IsNullOrEmpty(text)) {
                return string.Empty;
            }

            // A text of exactly length characters is still cut and gets the ellipsis; e.g. "abcde"
            // with length 5 and "..." gives "abcde...".
            if (text.Length < length) {
                return text;
            }

            text = text.Substring(0, length); //cutout the string

            if (keepFullWordAtEnd) {
                // The space must lie within the first length characters; a space at index 0 is
                // ignored, so a leading space never leaves only the ellipsis.
                int lastSpace = text.LastIndexOf(' ');
                if (lastSpace > 0) {
                    text = text.Substring(0, lastSpace);
                }
            }
            return text + ellipsis;
        } // Truncate

        private void ClearList(object sender, RoutedEventArgs e) {
            _fsViewModel.FileList.Clear();
            // Next stays disabled until something is added again, because the following steps
            // expect a non-empty list.
            NextButton.IsEnabled = false;
        }

        /// <summary>
        ///   Adds all Subfolders and Files from the selected folder and its subfolders from the clicked Button.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event of the sender.</param>
        private void AddFolder(object sender, RoutedEventArgs e) {
            // The dialog starts at the root of drive C.
            var dialog = new System.Windows.Forms.FolderBrowserDialog {SelectedPath = @"C:\"};
            System.Windows.Forms.DialogResult result = dialog.ShowDialog();

            // Only an OK result adds anything; cancel leaves the list unchanged.
            if (result.ToString().Equals("OK")) {
                try {
                    // Open parent directory to add
                    var d = new DirectoryInfo(dialog.SelectedPath);

                    // Add files
                    List<FileInfo> fiArr = GetReadableFiles(d);

                    // Files from all subfolders come first, so they are listed ahead of their
                    // folders.
                    foreach (FileInfo fri in fiArr) {
                        var file = new File {FileName = fri.FullName};
                        file.SetStatus();
                        file.IsFolder = false;
                        if(FileExistsAlready(file) == false) {
                            _fsViewModel.FileList.Add(file);
                        }
                    }
                    // Add directories
                    DirectoryInfo[] diArr = d.GetDirectories();

                    // Only the direct subfolders are listed as folders; deeper folders are reached
                    // only through their files.
                    foreach (DirectoryInfo dri in diArr) {
                        var file = new File {FileName = dri.FullName};
                        file.SetStatus();
                        file.IsFolder = true;
                        if(FileExistsAlready(file) == false) {
                            _fsViewModel.FileList.Add(file);
                        }
                    }
                    // Add parent directory
                    var fileParent = new File {FileName = d.FullName};
                    fileParent.SetStatus();
                    fileParent.IsFolder = true;
                    if(FileExistsAlready(fileParent) == false) {
                        _fsViewModel.FileList.Add(fileParent);
                    }
                    // An exception from the searches skips this step, but files added before the
                    // failure stay in the list.
                    if (_fsViewModel.FileList.Count != 0) {
                        NextButton.IsEnabled = true;
                    }
                }
                catch (UnauthorizedAccessException) {
                    //It is needed to keep the Application running while throwing an exception.
                    NextButton.IsEnabled = _fsViewModel.FileList.Count != 0;
                }
                catch (PathTooLongException) {
                    //If the Path is too long, no wiping can happen.            
                }
                catch (SEHException) {
                }
            }
        } // AddFolder

        /// <summary>
        ///   The files of the folder and of all its subfolders; a subfolder that may not be read is left out.
        /// </summary>
        /// <param name="folder">the folder to search.</param>
        /// <returns>the files found.</returns>
        private static List<FileInfo> GetReadableFiles(DirectoryInfo folder) {
            var files = new List<FileInfo>();
            try {
                files.AddRange(folder.GetFiles());
                foreach (DirectoryInfo subfolder in folder.GetDirectories()) {
                    files.AddRange(GetReadableFiles(subfolder));
                }
            }
            catch (UnauthorizedAccessException) {
            }
            return files;
        } // GetReadableFiles

        /// <summary>
        ///   Adds all Files from the RecycleBin to the ViewModel.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event of the sender.</param>
        private void AddRecycleBin(object sender, RoutedEventArgs e) {
            List<File> recycleBinFiles = RecyclebinService.GetFilesFromRecycleBin();
            foreach (File file in recycleBinFiles) {
                if(FileExistsAlready(file) == false) {
                    FileShredderViewModel.Instance.FileList.Add(file);
                }
            }
            if (_fsViewModel.FileList.Count != 0) {
                NextButton.IsEnabled = true;
            }
        } // AddRecycleBin

        private void NextToAlgoDialog(object sender, RoutedEventArgs e) {
            // The second step is marked before switching, so the navigation shows it as reached on
            // the new screen.
            _fsViewModel.SubNaviStepTwo = true;
            MainModel.Instance.FormSwitcher.ShowForm(new AlgoSelection());
        }
    }
}
