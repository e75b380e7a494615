/*
 * Image group box whose default style is keyed to its own type, and which takes no Tab focus.
 */
using System.Windows;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.Controls
{
	public class ImageGroupBox : ImageGroupBoxBase
	{
		public ImageGroupBox()
		{
			DefaultStyleKey = typeof(ImageGroupBox);
			IsTabStop = false;
		}
	}
}
