// Stand-ins for Silverlight controls that WPF lacks: HyperlinkButton (Silverlight core) and
// Rating (Silverlight toolkit), as plain controls in the default XAML namespace.
using System.Windows.Controls.Primitives;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/winfx/2006/xaml/presentation", "System.Windows.Controls")]

namespace System.Windows.Controls
{
    /// <summary>A button drawn as a link.</summary>
    public class HyperlinkButton : ButtonBase
    {
        public HyperlinkButton()
        {
            Cursor = System.Windows.Input.Cursors.Hand;
        }
    }

    /// <summary>A rating control: Value is the chosen share, 0..1, or null.</summary>
    public class Rating : Control
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double?), typeof(Rating), new PropertyMetadata(null));

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }
}
