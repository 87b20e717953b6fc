/*
 * Shows the screen reached after a file shredding run is cancelled. It disables the navigation's
 * cancel button and, on request, writes a text protocol of the files in DeletedFileList and opens
 * it. When the user completes the process, it returns to the overview. The fields logSession and
 * path carry the written log between clicks, so each instance writes the protocol at most once and
 * later clicks only reopen it.
 */
namespace FileWingShredder.Controls.FileShredder {
    using FileWingShredder.Model;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using ViewModel;
    using File = FileWingShredder.Model.File;
    using UserControl = System.Windows.Controls.UserControl;

    /// <summary>
    /// Interaction logic for FileShredderCancel.xaml
    /// </summary>
    public partial class FileShredderCancel : UserControl {
        /// <summary>
        /// Set once the protocol file has been written; showProtocol then skips writing and reopens
        /// the file stored in path.
        /// </summary>
        private bool logSession;
        private string path;
        /// <summary>
        ///   Initializes a new instance of the <see cref="FileShredderCancel"/> class.
        /// </summary>
        public FileShredderCancel() {
            InitializeComponent();

            DataContext = FileShredderViewModel.Instance;

            // Keeps the navigation's cancel button from being used while this screen is shown.
            FileShredderNavigation.DisableCancelButton();
        } // FileShredderCancel

        #region Event-Handling

        /// <summary>
        ///   Completes the File Shredding Process.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event of the sender.</param>
        private void CompleteProcess(object sender, RoutedEventArgs e) {
            // Clears the busy flag and resets the shredder view model before the main navigation
            // buttons are unlocked and the overview is shown.
            DriveFormatViewModel.Instance.MainNavigation.WorkInProgress = false;
            FileShredderViewModel.Instance.ResetViewModel();
            DriveFormatViewModel.Instance.MainNavigation.UnlockAllButtons();
            MainModel.Instance.FormSwitcher.ShowForm(new Overview());
        } // CompleteProcess

        /// <summary>
        /// Shows the protocol.
        /// </summary>
        /// <param name="sender">the sender.</param>
        /// <param name="e">the event of the sender.</param>
        private void showProtocol(object sender, RoutedEventArgs e) {
            if (!logSession) {
                // CodeBase is a URI string; Uri.LocalPath turns its directory into a local path,
                // under which the Logs folder is placed.
                string location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                string logDirectoryPath = new Uri(location).LocalPath;

                DateTime now = DateTime.Now;
                // Rows 0 to 10 form the header, and each deleted file takes one row after them.
                // For example, 3 entries in FileList give a 14-row array, with deleted files
                // written from row 11 on. The array size follows FileList, while the rows filled
                // follow DeletedFileList.
                var protocol = new string[FileShredderViewModel.Instance.FileList.Count + 11];

                protocol[0] = AbSettings.G.S.AppName + " " + AbSettings.G.S.Year + " by " + AbSettings.G.S.CompanyName;
                protocol[1] = "";
                protocol[3] = "";
                protocol[4] = FileWingShredder.Language.Instance.DateString + ": " + now.ToString("yyyy-MM-dd HH:mm:ss");
                protocol[5] = "";
                protocol[6] = FileWingShredder.Language.Instance.AlgorithmString + ": " + FileShredderViewModel.Instance.Algorithm;
                protocol[7] = "";
                protocol[8] = FileWingShredder.Language.Instance.Aborted;
                protocol[9] = "";
                protocol[10] = FileShredderViewModel.Instance.DeletedFileList.Count + " "
                          + FileWingShredder.Language.Instance.FilesString + ":";

                int rowCounter = 10;
                foreach (File file in FileShredderViewModel.Instance.DeletedFileList) {
                    rowCounter++;
                    protocol[rowCounter] = file.FileName;
                }

                if (!Directory.Exists(logDirectoryPath + @"\Logs")) {
                    Directory.CreateDirectory(logDirectoryPath + @"\Logs");
                }

                // If a log with this timestamp exists, the loop tries FileLog[1], then FileLog[2]
                // and so on, each with the same timestamp and aborted suffix, until it finds a
                // free name.
                path = logDirectoryPath + @"\Logs\FileLog " + now.ToString("yyyy-MM-dd HH-mm-ss") + " "
                                         + FileWingShredder.Language.Instance.Aborted + ".txt";
                int logNr = 0;

                while (System.IO.File.Exists(path)) {
                    logNr++;
                    path = logDirectoryPath + @"\Logs\FileLog[" + logNr + "]" + now.ToString("yyyy-MM-dd HH-mm-ss") + " "
                                         + FileWingShredder.Language.Instance.Aborted + ".txt";
                }

                // Row 2 is filled only now because the final file name is known only after the
                // name loop.
                protocol[2] = FileWingShredder.Language.Instance.LocationString + ": " + path;

                System.IO.File.WriteAllLines(path, protocol);
                logSession = true;
            }
            // Starts a process on the log path so the file is opened. Dispose frees only the
            // Process object, not the program showing the file.
            var process = new Process {
                EnableRaisingEvents = false, StartInfo = { FileName = path }
            };
            process.Start();
            process.Dispose();
        }
        #endregion
    }
}
