/*
 * Content control that carries header, image, corner-radius and scroll-bar settings as dependency
 * properties for its template to bind to. It also exposes the template's PART_image and
 * PART_header elements.
 */
using System.Windows;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.Controls
{
	public class ImageGroupBoxBase : ContentControl
	{
		public static readonly DependencyProperty ImageSourceProperty =
			DependencyProperty.Register("ImageSource", typeof(System.Windows.Media.ImageSource), typeof(ImageGroupBoxBase), null);


		public System.Windows.Media.ImageSource ImageSource
		{
			get { return (System.Windows.Media.ImageSource)GetValue(ImageSourceProperty); }
			set { SetValue(ImageSourceProperty, value); }
		}

		/// <summary>
		/// Null before the template is applied or if the template has no PART_image; a part of
		/// another type makes the cast throw.
		/// </summary>
		public Image imContent
		{
			get { return (Image)GetTemplateChild("PART_image"); }
		}


		public static readonly DependencyProperty HeaderProperty =
			DependencyProperty.Register("Header", typeof(object), typeof(ImageGroupBoxBase), null);

		public object Header
		{
			get { return GetValue(HeaderProperty); }
			set { SetValue(HeaderProperty, value); }
		}

		
		protected ContentPresenter headerContent
		{
			get { return (ContentPresenter)GetTemplateChild("PART_header"); }
		}

		/// <summary>
		/// Defaults to Disabled, so content does not scroll unless asked.
		/// </summary>
		public static readonly DependencyProperty ScrollBarVisibleProperty =
			DependencyProperty.Register("ScrollBarVisible", typeof(ScrollBarVisibility), typeof(ImageGroupBoxBase), new PropertyMetadata(ScrollBarVisibility.Disabled));

		public ScrollBarVisibility ScrollBarVisible
		{
			get { return (ScrollBarVisibility)GetValue(ScrollBarVisibleProperty); }
			set { SetValue(ScrollBarVisibleProperty, value); }
		}

		/// <summary>
		/// Maps onto ScrollBarVisible: true sets Auto and false sets Disabled; Visible or Hidden
		/// read back as false.
		/// </summary>
		public bool AllowScroll
		{
			get { return ScrollBarVisible == ScrollBarVisibility.Auto; }
			set { ScrollBarVisible = value ? ScrollBarVisibility.Auto : ScrollBarVisibility.Disabled; }
		}

		/// <summary>
		/// Registered without metadata, so the default is default(CornerRadius).
		/// </summary>
		public static readonly DependencyProperty CornerRadiusProperty =
			DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ImageGroupBoxBase), null);

		public CornerRadius CornerRadius
		{
			get { return (CornerRadius)GetValue(CornerRadiusProperty); }
			set { SetValue(CornerRadiusProperty, value); }
		}
	}
}
