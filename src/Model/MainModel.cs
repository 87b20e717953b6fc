using AbGui.FormSwitcher;
using FileWingShredder.Controls.Forms;

namespace FileWingShredder.Model
{
    public class MainModel
    {
        public static MainModel Instance { get; } = new MainModel();

        /// <summary>
        /// The main window's switcher, which fills its form area.
        /// </summary>
        public FormSwitcher FormSwitcher
        {
            get { return MainWindow.Instance.FormSwitcher; }
        }
    }
}
