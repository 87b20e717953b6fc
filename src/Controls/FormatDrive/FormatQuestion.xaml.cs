/*
 * Provides a dialog window owned by the application's main window, with the DriveFormatViewModel
 * singleton set both as DataContext and in a field. ButtonClose_Click closes the dialog on a mouse
 * button event from whichever element the XAML wires it to.
 */
#region

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using FileWingShredder.ViewModel;

#endregion

namespace FileWingShredder.Controls.FormatDrive
{
    /// <summary>
    ///     Interaktionslogik für FormatQuestion.xaml
    /// </summary>
    public partial class Formatquestion : Window
    {
        #region Constructor

        private readonly DriveFormatViewModel _dfViewModel;

        public Formatquestion()
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            DataContext = DriveFormatViewModel.Instance;
            _dfViewModel = DriveFormatViewModel.Instance;
        }

        private void ButtonClose_Click(object sender, MouseButtonEventArgs e)
        {
            Close();
        }


        private void StopFormat(object sender, RoutedEventArgs e)
        {

        }
    }

    #endregion
}
