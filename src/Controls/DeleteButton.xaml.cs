/*
 * Image button preset with the delete icon, loaded from the Resources/delete.png path that
 * SLWPFSelector builds.
 */
using System.Windows.Controls;
using solbeBex.Client.Presentation.Common;
using System.Windows.Media.Imaging;

namespace solbeBex.Client.Presentation.Controls
{
    /// <summary>
    /// Кнопка удаления
    /// </summary>
    public partial class DeleteButton
        : ImageButton
    {
        public DeleteButton() {
            InitializeComponent();
            Image = new BitmapImage(SLWPFSelector.CompileResourceString("Resources/delete.png"));
            
        }
    }
}
