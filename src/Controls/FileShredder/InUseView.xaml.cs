/*
 * Shows a window listing files that were in use or no longer exist, reading both lists from the
 * shared FileShredderViewModel singleton. Each list's section is made visible only when that list
 * is non-empty, and closing clears both lists so the next window starts with none.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FileWingShredder.Model;
using FileWingShredder.ViewModel;


namespace FileWingShredder.Controls.FileShredder
{
  public partial class InUseView : Window
  {
    #region Constructor

    /// <summary>
    /// Construct object.
    /// </summary>
    public InUseView()
    {
      // Owned by the main window so it stays in front of it.
      Owner = Application.Current.MainWindow;

      InitializeComponent();

      // Setting the ViewModel as DataContext
      DataContext = FileShredderViewModel.Instance;

      if (FileShredderViewModel.Instance.FilesInUseList.Count != 0)
      {
        InUse.Visibility = Visibility.Visible;
      }

      if (FileShredderViewModel.Instance.FilesDoesNotExist.Count != 0)
      {
        IsRemoved.Visibility = Visibility.Visible;
      }
    }
    #endregion

    #region Event Handling

    private void ButtonClose_Click(object sender, MouseButtonEventArgs e)
    {
      FileShredderViewModel.Instance.FilesInUseList.Clear();
      FileShredderViewModel.Instance.FilesDoesNotExist.Clear();

      Close();
    }
    #endregion

  }
}
