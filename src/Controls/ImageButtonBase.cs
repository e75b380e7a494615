/*
 * Button base that carries an image source and the width and height to show it at, as dependency
 * properties that a template or style can bind to. Both sizes default to 24 when they are not set,
 * and ImageButton builds on this class.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace solbeBex.Client.Presentation.Controls
{
    public class ImageButtonBase : ButtonBase
    {
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(ImageSource), typeof(ImageButtonBase), null);

        /// <summary>
        /// The d suffix keeps the default a double, which a double-typed dependency property
        /// requires at registration.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty =
            DependencyProperty.Register("ImageWidth", typeof(double), typeof(ImageButtonBase), new PropertyMetadata(24d));

        public static readonly DependencyProperty ImageHeightProperty =
            DependencyProperty.Register("ImageHeight", typeof(double), typeof(ImageButtonBase), new PropertyMetadata(24d));

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public double ImageWidth
        {
            get { return (double)GetValue(ImageWidthProperty); }
            set { SetValue(ImageWidthProperty, value); }
        }

        public double ImageHeight
        {
            get { return (double)GetValue(ImageHeightProperty); }
            set { SetValue(ImageHeightProperty, value); }
        }
    }
}
