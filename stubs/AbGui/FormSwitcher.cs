// Stand-in for the maker's AbGui library: shows one form at a time in a content area; the
// movement is not animated.
using System.Windows.Controls;

namespace AbGui.FormSwitcher
{
    public enum MoveingTypes
    {
        MoveInAndOut,
        Forward,
        MoveLeftToRight
    }

    public class FormSwitcher
    {
        private readonly ContentControl _area;

        public FormSwitcher(ContentControl area)
        {
            _area = area;
        }

        public void ShowForm(UserControl form, MoveingTypes moveingType = MoveingTypes.Forward)
        {
            _area.Content = form;
        }
    }
}
