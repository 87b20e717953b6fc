using AbGui;
using AbGui.FormSwitcher;

namespace FileWingShredder.Controls.Forms
{
    /// <summary>
    /// The frame: header, the navigation of the three functions and the area the forms show in.
    /// </summary>
    public partial class MainWindow : ShadowedWindow
    {
        public MainWindow()
        {
            InitializeComponent();
            Instance = this;
            Title = AbSettings.G.S.ApplicationTitle;
            m_header.MainWindow = this;
            FormSwitcher = new FormSwitcher(m_formArea);
            FormSwitcher.ShowForm(new Overview());
            Closed += (sender, e) => new BuyFormViewer().Show();
        }

        public static MainWindow Instance { get; private set; }

        public FormSwitcher FormSwitcher { get; private set; }
    }
}
