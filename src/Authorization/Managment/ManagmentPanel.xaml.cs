/*
 * Panel whose two click handlers each create a new PermissionList or RolesList and call ShowDialog
 * with this panel as parent, so every click shows a fresh instance.
 */
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.BaseControl;


namespace solbeBex.Client.Presentation.Authorization.Managment
{
    public partial class ManagmentPanel : DataControl
    {
        public ManagmentPanel()
        {
            InitializeComponent();
        }

        private void perm_Clicked(object sender, RoutedEventArgs e)
        {
            (new PermissionList()).ShowDialog(this);
        }

        private void rols_Clicked(object sender, RoutedEventArgs e)
        {
            (new RolesList()).ShowDialog(this);
        }
    }
}
