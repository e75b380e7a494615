/*
 * Shows the current user's account in a dialog and lets the user change their password.
 * LoadInitialData fetches the user through Communication.Proxy.GetCurrentUser inside DoWork and
 * puts the result in DataContext through SetDataContext and the User property. If that call fails,
 * it cancels the dialog. The password change runs as three nested prompts, each opened from the
 * previous one's callback, and calls the server only when the new password and its repeat match.
 * The overrides hide OK and relabel Cancel as a close button, so the dialog can only be closed.
 */
using System.Windows;
using solbeBex.Client.Presentation.AuthorizeService;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.BaseControl.DialogMessage;

namespace solbeBex.Client.Presentation.Authorization
{
    public partial class AccountDetail : DialogControl
    {
        public AccountDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Old, new and repeated password are collected in that order. Each jAskForStringBox
        /// callback receives the typed value as an object, and the next prompt opens only from
        /// inside that callback, so all three values are in scope at the innermost level.
        /// </summary>
        private void changePwd_Clicked(object sender, RoutedEventArgs e)
        {
            var dialog = new jAskForStringBox("Введите старый пароль:");
            dialog.ShowDialog(
                (object o, object oldPwd) =>
                    {
                        var newPwdDialog = new jAskForStringBox("Введите новый пароль:");
                        newPwdDialog.ShowDialog(
                            (object sender1, object newPwd) =>
                                {
                                    var repeatPwdDialog = new jAskForStringBox("Повторите новый пароль:");
                                    repeatPwdDialog.ShowDialog(
                                        (object o1, object repeatedPwd) =>
                                            {
                                                // The values are compared as strings. On a mismatch
                                                // an error box is shown and the flow ends, so the
                                                // user has to start again from the old password.
                                                if (newPwd.ToString() != repeatedPwd.ToString())
                                                {
                                                    ErrorBox.ShowDialog("Новый пароль и его повторный ввод не совпадают, пожалуйста повторите ввод");
                                                }else DoWork("Смена пароля...",
                                                           (sender2, args) =>
                                                             Communication.Proxy.ChangeCurrentUserPassword(
                                                                 (string)oldPwd, (string)newPwd), (o2, eventArgs) =>
                                                                     {
                                                                         // The work delegate sets no result, so only the
                                                                         // absence of an error matters. On a failed call this
                                                                         // handler does nothing more and the dialog stays
                                                                         // open.
                                                                         if (eventArgs.Error == null)
                                                                         {
                                                                             InfoBox.ShowDialog("Пароль успешно изменен");
                                                                             // Completion is signalled through InvokeDataSelected
                                                                             // only after the server has accepted the change.
                                                                             InvokeDataSelected();
                                                                         }
                                                                     });
                                            }, this);
                                }, this);
                    }, this);
        }


        public override void LoadInitialData()
        {
            DoWork("Загрузка информации о пользователе", (sender, args) =>
                                                      {
                                                          // Whatever is assigned to args.Result here arrives
                                                          // as eventArgs.Result in the completion handler
                                                          // below.
                                                          args.Result = Communication.Proxy.GetCurrentUser();

                                                      },
                                                      (o, eventArgs) =>
                                                          {
                                                              if (eventArgs.Error != null)
                                                              {
                                                                  // Without a user there is nothing to display, so a
                                                                  // failed load cancels the dialog instead of leaving
                                                                  // empty fields.
                                                                  InvokeCancelSelected();
                                                              }
                                                              else SetDataContext((User)eventArgs.Result);
                                                          });
        }

        public void SetDataContext(User user)
        {
            User = user;
        }

        /// <summary>
        /// Reads and writes DataContext directly. The getter's explicit cast gives null until the
        /// load completes and throws if DataContext holds another type.
        /// </summary>
        public User User
        {
            get
            {
                return (User)DataContext;
            }
            set
            {
                DataContext = value;
            }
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

        public override bool AutoSize
        {
            get { return true; }
        }
    }
}
