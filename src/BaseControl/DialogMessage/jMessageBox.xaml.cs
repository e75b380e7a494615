using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using solbeBex.Client.Presentation.Common;

namespace solbeBex.Client.Presentation.BaseControl.DialogMessage {
  /// <summary>
  /// Сообщение jMessage
  /// </summary>
  public partial class jMessageBox: DialogControl {

    /// <summary>
    /// конструктор
    /// </summary>
    /// <param name="message"></param>
    /// <param name="iconType"></param>
    public jMessageBox(string message, jMessageBoxIconType iconType) {
      InitializeComponent();

      txt.Text = message;

      // An icon type outside these four leaves the image empty.
      switch (iconType) {
      case jMessageBoxIconType.Error:
        img.Source = new System.Windows.Media.Imaging.BitmapImage(SLWPFSelector.CompileResourceString("Resources/Error.png"));
        break;
      case jMessageBoxIconType.Warning:
        img.Source = new System.Windows.Media.Imaging.BitmapImage(SLWPFSelector.CompileResourceString("Resources/Warning.png"));
        break;
      case jMessageBoxIconType.Info:
        img.Source = new System.Windows.Media.Imaging.BitmapImage(SLWPFSelector.CompileResourceString("Resources/Info.png"));
        break;
      case jMessageBoxIconType.Question:
        img.Source = new System.Windows.Media.Imaging.BitmapImage(SLWPFSelector.CompileResourceString("Resources/Question.png"));
        break;
      }
    }

    /// <summary>
    /// Текст кнопки Cancel
    /// </summary>
    public override object CancelContent {
      get {
        // Only the cancel button is shown, labelled as a close button, because the OK button is
        // hidden below.
        return "Закрыть";
      }
    }
    /// <summary>
    /// Данный диалог должен обладать размерами в соответсвии с содержимым
    /// </summary>
    public override bool AutoSize {
      get {
        return true;
      }
    }

    /// <summary>
    /// Стандартные кнопки управления Ок и Отмена доступны
    /// </summary>
    public override bool IsStandartOkCancelEnabled {
      get {
        return true;
      }
    }

    /// <summary>
    /// Обрабока входящего ок
    /// </summary>
    public override void OkClicked() {
      // Reports null because a message box has no data to return.
      InvokeDataSelected(null);
    }

    /// <summary>
    /// Кнопка Ok не отображается по дефолту.
    /// </summary>
    public override bool IsOkVisible {
      get {
        return false;
      }
    }
  }

  /// <summary>
  /// простое предупреждение
  /// </summary>
  public class WarningBox: jMessageBox {

    /// <summary>
    /// Показать
    /// </summary>
    /// <param name="message"></param>
    public static void ShowDialog(string message) {
      // A null parent is passed on to ShowDialog as the owner.
      ShowDialog(message, null);
    }

    /// <summary>
    /// Показать
    /// </summary>
    /// <param name="message">текст предупреждения</param>
    /// <param name="parent">родитель, владеющий всплывающим окном</param>
    public static void ShowDialog(string message, BaseControl parent) {
      new WarningBox(message).ShowDialog(parent);
    }

    /// <summary>
    /// конструктор
    /// </summary>
    /// <param name="message">текст сообщения</param>
    public WarningBox(string message): base(message, jMessageBoxIconType.Warning) {

    }
  }

  /// <summary>
  /// простое информационное сообщение
  /// </summary>
  public class InfoBox: jMessageBox {

    /// <summary>
    /// Показать
    /// </summary>
    /// <param name="message">текст сообщения</param>
    public static void ShowDialog(string message) {
      ShowDialog(message, null);
    }

    /// <summary>
    /// Показать
    /// </summary>
    /// <param name="message">текст сообщения</param>
    /// <param name="parent">родитель, владеющий всплывающим окном</param>
    public static void ShowDialog(string message, BaseControl parent) {
      new InfoBox(message).ShowDialog(parent);
    }

    /// <summary>
    /// конструктор
    /// </summary>
    /// <param name="message">текст сообщения</param>
    public InfoBox(string message): base(message, jMessageBoxIconType.Info) {

    }
  }
}
