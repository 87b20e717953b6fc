/*
 * Final step of the free-space shredding flow. Finishing resets the shared
 * ShredderVolumeViewModel, unlocks navigation and returns to Overview. The protocol button writes
 * a text log of the run once per view instance and then opens it. The log records application
 * details, the date, the algorithm and the selected drive, and is placed in a Logs folder beside
 * the executing assembly.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using FileWingShredder.ViewModel;
using FileWingShredder.Model;
using File = System.IO.File;
using AbGui.FormSwitcher;

namespace FileWingShredder.Controls.ShredderVolume
{
  public partial class ShredderVolumeReadyView : UserControl
  {
    /// <summary>
    /// Set after the first log is written; later clicks reopen the file at path instead of writing
    /// a new one.
    /// </summary>
    bool logSession;
    string path;

    public ShredderVolumeReadyView()
    {
      InitializeComponent();
      DataContext = ShredderVolumeViewModel.Instance;
      ShredderVolumeNavigation.disableCancelButton();
    }

    private void CompleteProcess(object sender, RoutedEventArgs e)
    {
      ShredderVolumeViewModel.Instance.MainNavigation.WorkInProgress = false;
      // The reset happens before Overview is constructed, so the new form sees the cleared state.
      ShredderVolumeViewModel.Instance.ResetViewModel();
      ShredderVolumeViewModel.Instance.MainNavigation.UnlockAllButtons();

      MainModel.Instance.FormSwitcher.ShowForm(new Overview(),
        MoveingTypes.MoveLeftToRight);
    }

    private void showProtocol(object sender, RoutedEventArgs e)
    {
      if (!logSession)
      {
        // Path to the current directory of the libraries.
        string currentPath = 
          System.IO.Path.GetDirectoryName(
            System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
        // Absolute path.
        string absoluteCurrentPath = new Uri(currentPath).LocalPath;
        // One timestamp is used for both the log text and the file name, so they match.
        DateTime date = DateTime.Now;

        // Empty entries become blank lines; entry 4 is filled with the log location once the
        // unique path is known.
        string[] outString = { 
              AbSettings.G.S.AppName + " " + AbSettings.G.S.Year 
            + " by " + AbSettings.G.S.CompanyName,
              "",
              FileWingShredder.Language.Instance.DateString + ": " 
            + date.ToString("yyyy-MM-dd HH:mm:ss"),
              "",
              "",
              "",
              FileWingShredder.Language.Instance.AlgorithmString + ": "
            + ShredderVolumeViewModel.Instance.VolumeAlgorithm.ShredderAlgo,
              "",
              FileWingShredder.Language.Instance.DriveString + ": " +
              ShredderVolumeViewModel.Instance.SelectedVolume.DriveLetter + " " + 
              ShredderVolumeViewModel.Instance.SelectedVolume.DriveDescription,
              "",
              "",
             };

        if (!Directory.Exists(absoluteCurrentPath + "\\Logs"))
        {
          Directory.CreateDirectory(absoluteCurrentPath + "\\Logs");
        }

        path = absoluteCurrentPath + "\\Logs" + "\\FreespaceLog " 
          + date.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";

        int index = 0;

        // Avoids overwriting a log from the same second: if FreespaceLog <stamp>.txt exists,
        // FreespaceLog[1] <stamp>.txt is tried, then [2], and so on.
        while (File.Exists(path))
        {
          index++;

          path = absoluteCurrentPath + "\\Logs" + "\\FreespaceLog[" + index + "] "
            + date.ToString("yyyy-MM-dd HH-mm-ss") + ".txt";

        }
        outString[4] = FileWingShredder.Language.Instance.LocationString + ": " + path;

        File.WriteAllLines(path, outString);
        logSession = true;
      }

      System.Diagnostics.Process process = new System.Diagnostics.Process
      {
        StartInfo =
        {
          FileName = path
        },
        EnableRaisingEvents = false
      };
      process.Start();
      // Disposing frees only this Process object; the started program keeps running.
      process.Dispose();
    }
  }
}
