/*
 * Message box choices: which pair of question buttons to show, and which icon appears.
 */
namespace solbeBex.Client.Presentation.BaseControl.DialogMessage
{
    public enum QuestionBoxType
    {
        YesNo,
        OkCancel
    }

    public enum jMessageBoxIconType
    {
        Info,
        Warning,
        Error,
        Question
    }
}
