/*
 * The welcome page, a form whose bindings read their texts from the Language singleton.
 */
using System.Windows.Controls;

namespace FileWingShredder.Controls
{
    /// <summary>
    /// The welcome page.
    /// </summary>
    public partial class Overview : UserControl
    {
        public Overview()
        {
            InitializeComponent();
            DataContext = FileWingShredder.Language.Instance;
        }
    }
}
