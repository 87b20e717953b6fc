/*
 * Shows a purchase prompt with yes and no choices, using texts from the localized string table.
 * Choosing yes starts a process for the configured buy link and closes the window; choosing no
 * only closes it.
 */
namespace FileWingShredder
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media.Imaging;
    using AbSettings;
    using AbGui;

    /// <summary>
    /// Interaktionslogik für BuyFormViewer.xaml
    /// </summary>
    public partial class BuyFormViewer : ShadowedWindow
    {
        public BuyFormViewer()
        {
            InitializeComponent();

            // These named elements exist only after InitializeComponent has run, so their texts
            // are assigned after that call.
            m_yes.Title = C.L.Buy_YesTitle;
            m_yes.Info = C.L.Buy_YesText;

            m_no.Title = C.L.Buy_NoTitle;

            this.m_header.MainWindow = this;

            // For German only, the person image is replaced with one loaded from the AbGui
            // assembly's resources.
            if (FileWingShredder.Language.IsGermanStatic())
            {
                BitmapImage personImage = new BitmapImage();
                personImage.BeginInit();
                personImage.UriSource = new Uri("pack://application:,,,/AbGui;component/Images/person_v2.png");
                personImage.EndInit();
                imagePerson.Source = personImage;
            }
        }

        private void m_yes_MouseDown(object sender, MouseButtonEventArgs e)
        {
            Helper.CreateProcess(G.S.BuyLink_de);
            this.Close();
        }

        private void m_no_MouseDown(object sender, MouseButtonEventArgs e)
        {
            this.Close();
        }

    }
}
