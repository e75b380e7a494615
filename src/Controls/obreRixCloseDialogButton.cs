/*
 * Close button for dialogs whose content is an image from the ExitButton.png resource path,
 * stretched to fill the button, with its default style keyed to this type.
 */
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using solbeBex.Client.Presentation.Common;

namespace solbeBex.Client.Presentation.Controls {
    public class obreRixCloseDialogButton : Button {
        public obreRixCloseDialogButton() {
            DefaultStyleKey = typeof(obreRixCloseDialogButton);
            var htmlImage = new Image {
                Source = new BitmapImage(SLWPFSelector.CompileResourceString("Resources/ExitButton.png")),
                Stretch = Stretch.Fill
            };
            Content = htmlImage;
        }
    }
}
