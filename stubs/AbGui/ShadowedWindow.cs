// Stand-in for the maker's AbGui library: a borderless window that a chosen element moves.
using System.Windows;
using System.Windows.Input;

namespace AbGui
{
    public class ShadowedWindow : Window
    {
        private UIElement _windowMoveElement;

        public void InitiResizer()
        {
            ResizeMode = ResizeMode.CanResizeWithGrip;
        }

        /// <summary>
        /// Dragging this element with the left mouse button moves the window.
        /// </summary>
        public UIElement WindowMoveElement
        {
            get { return _windowMoveElement; }
            set
            {
                if (_windowMoveElement != null)
                    _windowMoveElement.MouseLeftButtonDown -= MoveWindow;
                _windowMoveElement = value;
                _windowMoveElement.MouseLeftButtonDown += MoveWindow;
            }
        }

        private void MoveWindow(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 1)
                DragMove();
        }
    }
}
