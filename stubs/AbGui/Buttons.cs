// Stand-in for the maker's AbGui library: the window buttons and the command link, plain
// elements that raise MouseDown.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace AbGui
{
    public class GlyphButton : Border
    {
        private readonly TextBlock _glyph = new TextBlock { Foreground = Brushes.White, Margin = new Thickness(8, 2, 8, 2) };

        protected GlyphButton(string glyph)
        {
            // White on grey shows on the blue header and on a plain window alike.
            Background = Brushes.DimGray;
            Child = _glyph;
            Glyph = glyph;
        }

        protected string Glyph
        {
            set { _glyph.Text = value; }
        }
    }

    public class MinimizeButton : GlyphButton
    {
        public MinimizeButton() : base("_") { }
    }

    public class CloseButton : GlyphButton
    {
        public CloseButton() : base("X") { }
    }

    public class MinMaxButton : GlyphButton
    {
        private ModusTyps _modus;

        public enum ModusTyps
        {
            Maximize,
            Restore
        }

        public MinMaxButton() : base("[ ]") { }

        public ModusTyps Modus
        {
            get { return _modus; }
            set
            {
                _modus = value;
                Glyph = value == ModusTyps.Maximize ? "[ ]" : "[=]";
            }
        }
    }

    public class CommandLink : Border
    {
        private readonly TextBlock _title = new TextBlock { FontWeight = FontWeights.Bold, TextWrapping = TextWrapping.Wrap };
        private readonly TextBlock _info = new TextBlock { TextWrapping = TextWrapping.Wrap };

        public CommandLink()
        {
            Background = Brushes.Transparent;
            BorderBrush = Brushes.LightGray;
            BorderThickness = new Thickness(1);
            Padding = new Thickness(6);
            Child = new StackPanel { Children = { _title, _info } };
        }

        public string Title
        {
            get { return _title.Text; }
            set { _title.Text = value; }
        }

        public string Info
        {
            get { return _info.Text; }
            set { _info.Text = value; }
        }
    }
}
