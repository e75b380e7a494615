/*
 * Two message boxes built on jMessageBox. One is a question box whose button captions depend on
 * the QuestionBoxType it is given. The other is an error box with a static helper that creates and
 * shows it in one call. The question box routes its OK and Cancel buttons to the base class's
 * selection and cancel notifications.
 */
using System.Windows;
namespace solbeBex.Client.Presentation.BaseControl.DialogMessage
{
    public class QuestionBox : jMessageBox
    {
        private readonly QuestionBoxType _questionBoxType;

        public QuestionBox(string message, QuestionBoxType questionBoxType)
            : base(message, jMessageBoxIconType.Question)
        {
            _questionBoxType = questionBoxType;
        }

        public override object OkContent
        {
            get
            {
                // Only YesNo gets "Да"/"Нет"; every other type falls back to "Принять"/"Отмена".
                if (_questionBoxType == QuestionBoxType.YesNo) return "Да";
                else return "Принять";
            }
        }

        public override object CancelContent
        {
            get
            {
                if (_questionBoxType == QuestionBoxType.YesNo) return "Нет";
                else return "Отмена";
            }
        }

        public override bool IsOkVisible
        {
            get { return true; }
        }

        public override void OkClicked()
        {
            InvokeDataSelected();
        }

        public override void CancelClicked()
        {
            InvokeCancelSelected();
        }
    }

    public class ErrorBox : jMessageBox
    {
        public static void ShowDialog(string message)
        {
            // The parent is passed on as null, and the instance ShowDialog receives that null.
            ShowDialog(message,null);
        }

        public static void ShowDialog(string message, BaseControl parent)
        {
            new ErrorBox(message).ShowDialog(parent);
        }

        public ErrorBox(string message)
            : base(message, jMessageBoxIconType.Error)
        {

        }
    }
}
