/*
 * Login dialog that sends the typed login and password to the server in a background job. On
 * success it can store the returned Guid code in the user's isolated storage file, and
 * GetRememberCode reads that code back later. A failed login deletes the file. DeleteRemember and
 * GetRememberCode are static, so other code can use the file without a dialog instance.
 */
using System;
using System.IO.IsolatedStorage;
using System.Windows;
using System.Windows.Controls;
using solbeBex.Client.Presentation.BaseControl.DialogMessage;
using solbeBex.Client.Presentation.Common;

namespace solbeBex.Client.Presentation.Authorization
{
    public partial class AuthotizationControl
        : AuthorizationControlBase {

        /// <summary>
        /// Name of the isolated storage file that holds the 16 bytes of a remembered Guid.
        /// </summary>
        internal const string _rememberFileName = "remember0.obrerix";
        

        public AuthotizationControl()
        {
            InitializeComponent();

        }

        public override Control GetControlForInitialFocus() {
            return loginTxt;
        }

        public override void TryAuthorize()
        {
            DoWork("Авторизация", (sender, args) =>
            {
                // Reads the login and password passed as DoWork's trailing arguments. The result
                // is cast to Guid after completion, so the call must return one.
                args.Result = Communication.Proxy.Authorize(args.String,(string) args.Params[1]);
            }, (o, eventArgs) => {
                if (eventArgs.Error == null)
                {
                    // The stored code is written before UserAuthorized notifies listeners. The
                    // checkbox is tested both here and inside CheckRemember.
                    if (rememberMy.IsChecked.GetValueOrDefault(false))
                        CheckRemember((Guid)eventArgs.Result);
                    UserAuthorized();
                }
                else
                {

                    // Any error from the server call removes a previously remembered code.
                    DeleteRemember();
                }
            }, loginTxt.Text, pwdTxt.Password);
        }

        public static void DeleteRemember()
        {
            using (var isoStore = SLWPFSelector.GetUserStore())
            {
                if (isoStore.FileExists(_rememberFileName))
                {
                    isoStore.DeleteFile(_rememberFileName);
                }
            }
        }

        public static Guid? GetRememberCode() {
            using (var isoStore = SLWPFSelector.GetUserStore()) {
                // Returns null when nothing was remembered. Otherwise the file's bytes are read in
                // one call, and the Guid constructor needs exactly 16 of them.
                if (!isoStore.FileExists(_rememberFileName)) return null;
                using (var s = isoStore.OpenFile(_rememberFileName, System.IO.FileMode.Open)) {
                    var bytes = new byte[s.Length];
                    s.Read(bytes, 0, (int)s.Length);
                    return new Guid(bytes);
                }
            }
        }

        private void CheckRemember(Guid code)
        {
            
            if (rememberMy.IsChecked.GetValueOrDefault(false) == true){
                // When the application may not use isolated storage, an error dialog is shown and
                // nothing is written.
                if (!IsolatedStorageFile.IsEnabled)
                {
                        ErrorBox.ShowDialog("'Функция запомнить меня не доступна'.Необходимо разрешить приложению хранение файлов. Попробуйте настроить браузер, нажав правой кнопкой мыши на приложение");
                    return;
                }

                using (var isoStore = SLWPFSelector.GetUserStore()) {
                    // FileMode.Create replaces any earlier code with the new one.
                    var s = isoStore.OpenFile(_rememberFileName, System.IO.FileMode.Create);
                    var codeBytes = code.ToByteArray();
                    s.Write(codeBytes, 0, codeBytes.Length);
                    s.Close();
                }
            }
        }

        protected void SetCustomControl(object content) {
            customContent.Content = content;
        }
    }
}
