using System;
using System.Windows;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.BaseControl.Selection {
  /// <summary>
  /// Секция, позволяющая выбрать строку на таблице по нажатию на кнопку
  /// </summary>
  public partial class SingleSelectColumn : DataGridTemplateColumn {

    /// <summary>
    /// Конструктор
    /// </summary>
    public SingleSelectColumn() {
      InitializeComponent();
    }

    void column_Clicked(object sender, RoutedEventArgs e) {
      // The button's DataContext is the row item of the cell it sits in, and that item is what
      // gets reported.
      var button = sender as FrameworkElement;
      if (button != null)
        InvokeRowSelected(button.DataContext);
    }

    /// <summary>
    /// обработчик на нажатие кнопки
    /// </summary>
    public event EventHandler<RowSelectedEventArgs> RowSelected;

    /// <summary>
    /// Invoke row selected event
    /// </summary>
    /// <param name="row"></param>
    public void InvokeRowSelected(object row) {
      // This is public, so code can select a row without a click; the row may be null.
      var tmpEventHandler = RowSelected;
      if (tmpEventHandler != null)
        tmpEventHandler(this, new RowSelectedEventArgs(row));
    }
  }
}
