using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using solbeBex.Client.Presentation.Common;

namespace solbeBex.Client.Presentation.Controls {
  /// <summary>
  /// Информационное сообщение
  /// </summary>
  public partial class HelpBox : UserControl {
    /// <summary>
    /// Конструктор
    /// </summary>
    public HelpBox() {
      InitializeComponent();
    }

    /// <summary>
    /// Текст в данном сообщении
    /// </summary>
    public string Text {
      get { return txt.Text; }
      set { txt.Text = value; }
    }
  }
}
