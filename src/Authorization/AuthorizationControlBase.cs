/*
 * Base dialog for login forms. It fixes the OK and Cancel captions, auto sizing and the standard
 * buttons, and turns a press of OK into the subclass's TryAuthorize. The subclass calls
 * UserAuthorized once its check succeeds, which raises the dialog's data-selected notification.
 */
using System.ComponentModel.DataAnnotations;
using System.Windows.Controls;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.Controls;

namespace solbeBex.Client.Presentation.Authorization
{
    public abstract class AuthorizationControlBase : DialogControl {
        public override object OkContent {
            get { return "Войти"; }
        }

        public override object CancelContent  {
            get { return "Отмена"; }
        }

        public override bool AutoSize {
            get { return true; }
        }

        public override bool IsStandartOkCancelEnabled {
            get { return true; }
        }

        /// <summary>
        /// Вызывается после выполнения успешной авторизации
        /// </summary>
        protected void UserAuthorized()
        {
            // No data is passed here, so listeners learn only that the login succeeded.
            InvokeDataSelected();
        }

        /// <summary>
        /// Попытка авторизации
        /// </summary>
        public override void OkClicked()
        {
            TryAuthorize();
        }

        /// <summary>
        /// Использовать этот метод для пользовательской попытки авторизации
        /// </summary>
        public abstract void TryAuthorize();
    }
}
