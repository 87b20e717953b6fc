/*
 * Draws custom window chrome: a title bar with minimize, maximize/restore and close boxes,
 * settings and manual links, and a content grid. The hosting ShadowedWindow is attached once
 * through MainWindow. That setter hooks up resizing, the drag area, activation opacity and the
 * year text. Check keeps the min/max button mode in step with the window state. Closing first
 * stops the file, volume and drive-format operations through their view model singletons.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using AbGui;
using FileWingShredder.Controls.Forms;
using FileWingShredder.ViewModel;

namespace FileWingShredder
{

    [ContentProperty("Children")]
    [Localizability(LocalizationCategory.Ignore)]
    public partial class CustomWindowStyle
    {
        private ShadowedWindow m_mainWindow;

        /// <summary>
        /// ContentProperty names Children, so elements written inside this control in XAML are
        /// added to m_grid.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public UIElementCollection Children
        {
            get { return m_grid.Children; }
        }

        public bool HasCloseBox
        {
            // Hiding uses Collapsed, so a box set to Hidden elsewhere still reads as present.
            get { return m_closeBox.Visibility != Visibility.Collapsed; }
            set { m_closeBox.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool HasMinimizeBox
        {
            get { return m_minBox.Visibility != Visibility.Collapsed; }
            set { m_minBox.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public bool HasMinimizeMaximizeBox
        {
            get { return m_minMaxBox.Visibility != Visibility.Collapsed; }
            set { m_minMaxBox.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        public ShadowedWindow MainWindow
        {
            get
            {
                return m_mainWindow;
            }
            set
            {
                // The window may be assigned only once; a second assignment throws before anything
                // changes. The value must not be null, because InitiResizer is called on it right
                // away.
                if (null != m_mainWindow)
                    throw (new Exception());
                m_mainWindow = value;
                m_mainWindow.InitiResizer();
                m_mainWindow.WindowMoveElement = m_move;
                m_mainWindow.WindowStyle = WindowStyle.None;
                // The title dims to 0.8 opacity while the window is inactive and returns to 1 on
                // activation.
                m_mainWindow.Deactivated +=
                    delegate
                    {
                        m_titleColor.Opacity = 0.8;
                    };

                m_mainWindow.Activated +=
                    delegate
                    {
                        m_titleColor.Opacity = 1;
                    };
                m_title_year.Text = AbSettings.G.S.Year;

                // Check runs on each activation and once now, so the button shows Restore if the
                // window is already maximized.
                m_mainWindow.Activated += delegate { Check(); };
                Check();
            }
        }

        public CustomWindowStyle()
        {
            InitializeComponent();
        }

        private void Check()
        {
            if (m_mainWindow.WindowState == WindowState.Maximized)
                m_minMaxBox.Modus = MinMaxButton.ModusTyps.Restore;
            else
                m_minMaxBox.Modus = MinMaxButton.ModusTyps.Maximize;
        }

        private void MinimizeButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            m_mainWindow.WindowState = WindowState.Minimized;
        }

        private void CloseButton_MouseDown(object sender, MouseButtonEventArgs e)
        {
            ViewModel.FileShredderViewModel.Instance.FileShredder.Cancel();
            ViewModel.ShredderVolumeViewModel.Instance.VolumeShredder.Stop();
            DriveFormatViewModel.Instance.DriveFormater.Stop();            
            m_mainWindow.Close();
        }

        private void m_minMaxBox_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // Modus is set directly here, so the button reflects the new state without waiting for
            // Check.
            if (m_minMaxBox.Modus == MinMaxButton.ModusTyps.Maximize)
            {
                m_mainWindow.WindowState = WindowState.Maximized;
                m_minMaxBox.Modus = MinMaxButton.ModusTyps.Restore;
            }
            else
            {
                m_mainWindow.WindowState = WindowState.Normal;
                m_minMaxBox.Modus = MinMaxButton.ModusTyps.Maximize;
            }
        }

        private void m_move_MouseMove(object sender, MouseEventArgs e)
        {
            // Resyncs the button mode while the mouse moves over the drag area, catching window
            // state changes not made through the button.
            Check();
        }

        private void m_move_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // A double click on the drag area acts like pressing the min/max button.
            if (e.ClickCount == 2)
                m_minMaxBox_MouseDown(sender, e);
        }

        private void m_settingsLink_MouseDown(object sender, RoutedEventArgs e)
        {
            SettingsView settingsView = new SettingsView();
            settingsView.Show();
        }

        private void m_manualLink_MouseDown(object sender, RoutedEventArgs e)
        {
            try
            {
                // Picks the German or English manual from the Manual folder under the application
                // base directory. Any failure to start it, such as a missing file, is swallowed.
                if (FileWingShredder.Language.IsGermanStatic())
                    Process.Start(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, "Manual\\FileWingShredder_Manual_DE.pdf"));
                else
                    Process.Start(string.Format("{0}\\{1}", AppDomain.CurrentDomain.BaseDirectory, "Manual\\FileWingShredder_Manual_EN.pdf"));
            }
            catch (Exception)
            {
            }
        }
    }
}
