/*
 * A templated control that exposes a header string, an image and a corner radius as dependency
 * properties for its style's template to bind. Its look comes from the default style keyed by
 * ImageHeader.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace solbeBex.Client.Presentation.Controls
{
    public class ImageHeader : Control
    {
        #region Constructors (1) 

        public ImageHeader()
        {
            DefaultStyleKey = typeof(ImageHeader);
            // IsTabStop false leaves the header out of keyboard tab navigation.
            IsTabStop = false;
        }

        #endregion Constructors 

        #region Properties (3) 

        /// <summary>
        /// Registered with null metadata, so there are no change callbacks and defaults are the
        /// type defaults: null for Header and Image, a zero CornerRadius.
        /// </summary>
        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register("Header", typeof(string), typeof(ImageHeader), null);

        public static DependencyProperty ImageProperty = DependencyProperty.Register("Image", typeof(ImageSource), typeof(ImageHeader), null);

        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ImageHeader), null);

        public string Header
        {
            get { return (string)GetValue(HeaderProperty); }
            set { SetValue(HeaderProperty, value); }
        }

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        #endregion Properties 
    }
}
