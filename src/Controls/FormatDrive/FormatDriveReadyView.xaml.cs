/*
 * Ends the drive-format flow: the constructor locks the navigation's cancel button,
 * CompleteProcess resets the shared view model and unlocks navigation, and showProtocol writes a
 * text log of the run once and opens it. The log path is kept in a field, so later clicks reopen
 * the same file instead of writing another.
 */
#region

using System;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using System.Reflection;
using AbSettings;
using FileWingShredder.Model;
using File = System.IO.File;
using FileWingShredder.ViewModel;
using MainWindow = FileWingShredder.Controls.Forms.MainWindow;

#endregion

namespace FileWingShredder.Controls.FormatDrive
{
    /// <summary>
    ///     Interaktionslogik für FormatDriveReadyView.xaml
    /// </summary>
    public partial class FormatDriveReadyView : UserControl
    {
        /// <summary>
        /// Set after the first write; while true, showProtocol skips writing and only opens the
        /// file stored in path.
        /// </summary>
        private bool logSession = false;
        private string path;
        #region Constructor

        public FormatDriveReadyView()
        {
            InitializeComponent();
            DataContext = DriveFormatViewModel.Instance;
            // Calls the navigation element of this view, so Cancel is unavailable here.
            FormatDriveNavigation.disableCancelButton();
        }

        #endregion

        #region Eventhandler

        private void CompleteProcess(object sender, RoutedEventArgs e)
        {
            // Clears the busy flag and resets the view model before unlocking buttons and
            // returning to Overview.
            DriveFormatViewModel.Instance.MainNavigation.WorkInProgress = false;
            DriveFormatViewModel.Instance.ResetViewModel();
            DriveFormatViewModel.Instance.MainNavigation.UnlockAllButtons();
            MainModel.Instance.FormSwitcher.ShowForm(new Overview());
        }

        private void showProtocol(object sender, RoutedEventArgs e)
        {
            if (logSession == false)
            {
                // CodeBase is a file URI, so it is turned into a local path; logs go to a Logs
                // folder beside the executing assembly, created on first use.
                var location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                var logDirectoryPath = new Uri(location).LocalPath;
                var time = DateTime.Now;
                var lines = new[]
                {
                    G.S.AppName + " " + G.S.Year + " by " + G.S.CompanyName,
                    "",
                    FileWingShredder.Language.Instance.DateString + ": "+time.ToString("yyyy-MM-dd HH:mm:ss"),
                    "",
                    FileWingShredder.Language.Instance.NewDriveLabel+": "+path,
                    "",
                    FileWingShredder.Language.Instance.AlgorithmString+": "+DriveFormatViewModel.Instance.VolumeAlgorithm.ShredderAlgo,
                    "",
                    FileWingShredder.Language.Instance.DriveString+": "+DriveFormatViewModel.Instance.SelectedVolume.DriveLetter+" "+DriveFormatViewModel.Instance.SelectedVolume.DriveDescription,
                    "",
                    FileWingShredder.Language.Instance.NewDriveLabel+": "+DriveFormatViewModel.Instance.SelectedVolume.NewLabel,
                };

                if (!Directory.Exists(logDirectoryPath + "\\Logs"))
                {
                    Directory.CreateDirectory(logDirectoryPath + "\\Logs");
                }
                // Colons are not allowed in Windows file names, hence dashes in the time; if
                // "FormatLog <time>.txt" exists, the loop tries "FormatLog[1] <time>.txt",
                // "FormatLog[2] <time>.txt" and so on until a free name is found.
                path = logDirectoryPath + "\\Logs\\FormatLog " + time.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";
                var i = 0;
                while (File.Exists(path))
                {
                    i++;
                    path = logDirectoryPath + "\\Logs\\FormatLog["+i+"] " + time.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";
                }
                // Entry 4 was built before path was known, so it is rebuilt with the final file
                // name and the log records its own location.
                lines[4] = FileWingShredder.Language.Instance.NewDriveLabel+": "+path;
                File.WriteAllLines(path, lines);
                logSession = true;
            }
            // Opens the log by handing its path to Process.Start; disposing the Process object
            // releases only the handle, not the started program.
            var process = new System.Diagnostics.Process
            {
                EnableRaisingEvents = false,
                StartInfo = { FileName = path }
            };
            process.Start();
            process.Dispose();

        }


        #endregion
    }
}
