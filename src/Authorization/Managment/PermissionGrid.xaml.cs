/*
 * A permission grid that builds its XAML content on top of obreRixGrid's selection columns.
 */
using solbeBex.Client.Presentation.BaseControl.Selection;

namespace solbeBex.Client.Presentation.Authorization.Managment {
    public partial class PermissionGrid : obreRixGrid {
        public PermissionGrid() {
            InitializeComponent();
        }
    }
}
