using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace solbeBex.Client.Presentation.Controls {
  /// <summary>
  /// Поле ввода пароля, отображающее вместо символов звёздочки
  /// </summary>
  public class jPasswordBox: TextBox {

    /// <summary>
    /// пароль, который ввёл пользователь
    /// </summary>
    public string Password {
      get {
        return password;
      }
    }
    /// <summary>
    /// The real text is kept here while the box itself shows only asterisks.
    /// </summary>
    string password = string.Empty;
    bool isSettingText = false;

    /// <summary>
    /// конструктор
    /// </summary>
    public jPasswordBox() {
      TextChanged += new TextChangedEventHandler(PasswordBox_TextChanged);
    }

    void PasswordBox_TextChanged(object sender, TextChangedEventArgs e) {
      if (!isSettingText) {
        int selectionStart = 0;
        // Masked characters that are gone were replaced by what was typed (a selection typed
        // over), so they leave the password where the typed text starts.
        int replaced = password.Length - Text.Count(ch => ch == '*');
        // Any character that is not an asterisk is treated as newly typed and inserted at its
        // position; typing an asterisk is indistinguishable from a masked character.
        for (int i = 0; i < Text.Length; i++) {
          char c = Text[i];
          if (c == '*') {
            selectionStart++;
          } else {
            if (replaced > 0) {
              password = password.Remove(selectionStart, replaced);
              replaced = 0;
            }
            password = password.Insert(selectionStart, c.ToString());
            selectionStart++;
          }
        }
        // This flag stops the masking assignment from re-entering the handler through TextChanged.
        isSettingText = true;
        Text = string.Empty.PadLeft(Text.Length, '*');
        // The caret moves to the end, so edits in the middle are not supported beyond insertion.
        this.Select(Text.Length, 0);
        isSettingText = false;
      }
    }

    /// <summary>
    /// когда нажаты клавиши, которые запрещены
    /// </summary>
    /// <param name="e"></param>
    protected override void OnPreviewKeyDown(KeyEventArgs e) {
      // Any deletion, and Ctrl (which blocks pasting shortcuts), wipes the whole password instead
      // of editing part of it. WPF's TextBox handles Back and Delete before OnKeyDown, so they are
      // caught here, in the preview.
      if (e.Key == Key.LeftCtrl || e.Key == Key.RightCtrl || e.Key == Key.Back || e.Key == Key.Delete) {
        password = Text=string.Empty;
        e.Handled = true;
      }
      else base.OnPreviewKeyDown(e);
    }
  }
}
