/*
 * Shows one image in a modal dialog that can only be closed. The static ShowDialog builds it
 * through the private constructor, which stores the source, and the image is assigned to img only
 * in LoadInitialData. The public constructor leaves the source null, so an instance made that way
 * shows no image.
 */
using System.Windows.Controls;
using System.Windows.Media;

namespace solbeBex.Client.Presentation.BaseControl.Advanced
{
    /// <summary>
    /// Interaction logic for ShowImageDialog.xaml
    /// </summary>
    public partial class ShowImageDialog : DialogControl
    {
        private ImageSource _imageSource;

        public ShowImageDialog()
        {
            InitializeComponent();
        }

        public static void ShowDialog(ImageSource imageSource,BaseControl parent)
        {
            var control=new ShowImageDialog(imageSource);
            control.ShowDialog(parent);
            
        }

        private ShowImageDialog(ImageSource imageSource)
        {
            InitializeComponent();
            _imageSource = imageSource;
        }


        public override bool IsOkVisible
        {
            get { return false; }
        }

        public override bool IsStandartOkCancelEnabled
        {
            get { return true; }
        }

        public override object CancelContent
        {
            get { return "Закрыть"; }
        }

        public override void LoadInitialData()
        {
            img.Source = _imageSource;
           
        }
    }
}
