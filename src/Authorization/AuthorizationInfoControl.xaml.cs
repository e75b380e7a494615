/*
 * Shows either an enter button or, once logged in, a panel whose name button carries
 * jSecurity.Login. UpdateState makes this choice. It runs when the control loads, whenever
 * jSecurity raises SecurityChanged, and as the completion callback of both the authorization
 * dialog and logout on the application container. The name button opens AccountDetail as a modal
 * child of this control.
 */
using System.Net;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.ApplicationContainer;
using solbeBex.Client.Presentation.BaseControl;

namespace solbeBex.Client.Presentation.Authorization
{
    public partial class AuthorizationInfoControl : DataControl
    {
        public AuthorizationInfoControl()
        {
            InitializeComponent();
            Loaded += (sender, args) => UpdateState(null, null);
            jSecurity.SecurityChanged += (o, eventArgs) => UpdateState(null, null);
        }


        private void enter_Clicked(object sender, RoutedEventArgs e)
        {
            ApplicationContainer.ApplicationContainer.Current.ShowAuthorizationDialog(true, UpdateState);

        }


        /// <summary>
        /// The sender and data arguments are ignored; they exist so the method fits the callback
        /// shape that ShowAuthorizationDialog and Logout take.
        /// </summary>
        private void UpdateState(object sender,object data)
        {
            if (!jSecurity.IsAuthorized)
            {
                enterButton.Visibility = Visibility.Visible;
                enteredPanel.Visibility = Visibility.Collapsed;
                nameButton.Content = string.Empty;
            }
            else
            {
                enterButton.Visibility = Visibility.Collapsed;
                enteredPanel.Visibility = Visibility.Visible;
                nameButton.Content = jSecurity.Login;
            }
        }

        private void showDetail_Clicked(object sender, RoutedEventArgs e)
        {
            var detail=new AccountDetail();
            detail.ShowDialog(this);
        }


        private void logout_Clicked(object sender, RoutedEventArgs e)
        {
            ApplicationContainer.ApplicationContainer.Current.Logout(UpdateState);
        }
    }
}
