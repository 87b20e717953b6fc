/*
 * Shows the summary after a file shredding run. Its constructor disables the navigation's cancel
 * button, refreshes the status of every file in FileList and calls Finish on the shredder. On
 * request, showProtocol writes a text protocol listing each file with its type and opens it. The
 * logSession and path fields keep that log between clicks, so each instance writes it at most
 * once.
 */
namespace FileWingShredder.Controls.FileShredder {
    using FileWingShredder.Model;
    using System;
    using System.Windows;
    using ViewModel;
    using UserControl = System.Windows.Controls.UserControl;
    using System.IO;
    using System.Diagnostics;
    using System.Reflection;
    using System.Windows.Controls;
    using File = FileWingShredder.Model.File;

    /// <summary>
    /// Interaction logic for FileShredderSummary.xaml
    /// </summary>
    public partial class FileShredderSummary : UserControl {
        private FileShredderViewModel fsViewModel;
        private bool logSession;
        private string path;
        /// <summary>
        ///   Initializes a new instance of the <see cref="FileShredderSummary"/> class.
        /// </summary>
        public FileShredderSummary() {
            InitializeComponent();

            // The shared view model serves both as data context and as the source of files and
            // algorithm for the protocol.
            fsViewModel = FileShredderViewModel.Instance;
            DataContext = fsViewModel;
            FileShredderNavigation.DisableCancelButton();
            // Statuses are refreshed before Finish is called, so the list shows each file's state
            // after the run.
            foreach (File file in fsViewModel.FileList) {
                file.SetStatus();
            }
            fsViewModel.FileShredder.Finish();
        } // FileShredderSummary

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
                // Rows 0 to 8 form the header, and each file in FileList takes one row after them.
                // For example, 2 files give 11 rows, filled at rows 9 and 10.
                var protocol = new string[fsViewModel.FileList.Count + 9];

                protocol[0] = AbSettings.G.S.AppName + " " + AbSettings.G.S.Year + " by " + AbSettings.G.S.CompanyName;
                protocol[1] = "";
                protocol[3] = "";
                protocol[4] = FileWingShredder.Language.Instance.DateString + ": " + now.ToString("yyyy-MM-dd HH:mm:ss");
                protocol[5] = "";
                protocol[6] = FileWingShredder.Language.Instance.AlgorithmString + ": " + fsViewModel.Algorithm;
                protocol[7] = "";
                protocol[8] = fsViewModel.FileList.Count + " "
                          + FileWingShredder.Language.Instance.FilesString + ":";

                int rowCounter = 8;
                foreach (File file in fsViewModel.FileList) {
                    rowCounter++;
                    // Each row gives the file name followed by its type in parentheses.
                    protocol[rowCounter] = file.FileName + " (" + file.FileType + ")";
                }

                if (!Directory.Exists(logDirectoryPath + @"\Logs")) {
                    Directory.CreateDirectory(logDirectoryPath + @"\Logs");
                }

                // If this name exists, the loop tries FileLog[1], then FileLog[2] and so on with
                // the same timestamp until it finds a free name.
                path = logDirectoryPath + @"\Logs\FileLog " + now.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";
                int logNr = 0;

                while (System.IO.File.Exists(path)) {
                    logNr++;
                    path = logDirectoryPath + @"\Logs\FileLog[" + logNr + "]" + now.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";
                }

                // Row 2 is filled only now because the final file name is known only after the
                // name loop.
                protocol[2] = FileWingShredder.Language.Instance.LocationString + ": " + path;

                System.IO.File.WriteAllLines(path, protocol);
                // Marks the log as written, so later clicks skip straight to opening the stored
                // path.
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
