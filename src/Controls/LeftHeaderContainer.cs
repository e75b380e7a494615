using System.Windows;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// Контейнер, показывающий заголовок слева от содержимого.
    /// </summary>
    public class LeftHeaderContainer : ContentControl
    {
        public LeftHeaderContainer()
        {
            // The template is looked up by this type in the theme.
            DefaultStyleKey = typeof(LeftHeaderContainer);
            IsTabStop = false;
        }

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(object), typeof(LeftHeaderContainer), null);

        public object Header
        {
            get { return GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }
    }
}
