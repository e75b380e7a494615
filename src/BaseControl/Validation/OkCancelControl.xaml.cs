using System;
using System.Windows;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.BaseControl.Validation {
  /// <summary>
  /// Контрол, в котором есть 2 кнопки, ок и отмена, а также сообщение об ошибке
  /// </summary>
  public partial class OkCancelControl: UserControl {

    /// <summary>
    /// конструктор
    /// </summary>
    public OkCancelControl() {
      InitializeComponent();
    }

    #region properties for error box

    /// <summary>
    /// Базовый контрол
    /// </summary>
    public BaseControl BaseControl {
      // These properties only forward to the error block, so it must exist before they are set,
      // which the constructor's InitializeComponent ensures.
      get { return errorBox.BaseControl; }
      set { errorBox.BaseControl = value; }
    }
    /// <summary>
    /// Имя базового контрола
    /// </summary>
    public string BaseControlName {
      get { return errorBox.BaseControlName; }
      set { errorBox.BaseControlName = value; }
    }
    /// <summary>
    /// Имя binding group он'а
    /// </summary>
    public string BindingGroupName {
      get { return errorBox.BindingGroupName; }
      set { errorBox.BindingGroupName = value; }
    }

    #endregion

    #region event for OK

    /// <summary>
    /// обработчик для ОК
    /// </summary>
    public event EventHandler OkClicked;

    /// <summary>
    /// The button click is turned into a plain event so the owner does not depend on the inner
    /// button.
    /// </summary>
    private void dialogOk_Clicked(object sender, RoutedEventArgs e) {
      InvokeOkClicked(EventArgs.Empty);
    }


    /// <summary>
    /// Invoke OK clicked event
    /// </summary>
    /// <param name="e"></param>
    void InvokeOkClicked(EventArgs e) {
      // A local copy avoids a race in which the last handler is removed between the null check and
      // the call.
      var tmpEventHandler = OkClicked;
      if (tmpEventHandler != null)
        tmpEventHandler(this, e);
    }
    #endregion

    #region event for Cancel
    /// <summary>
    /// обработчик на отмену
    /// </summary>
    public event EventHandler CancelClicked;

    private void dialogCancel_Clicked(object sender, RoutedEventArgs e) {
      InvokeCancelClicked(EventArgs.Empty);
    }


    /// <summary>
    /// Invoke cancel clicked event
    /// </summary>
    /// <param name="e"></param>
    void InvokeCancelClicked(EventArgs e) {
      // Same local-copy pattern as the OK event.
      var tmpEventHandler = CancelClicked;
      if (tmpEventHandler != null)
        tmpEventHandler(this, e);
    }

    #endregion

    #region functions for error box

    /// <summary>
    /// Contect of Ok button
    /// </summary>
    public object OkContent {
      get { return okButton.Content; }
      set { okButton.Content = value; }
    }

    /// <summary>
    /// Cancel content
    /// </summary>
    public object CancelContent {
      get { return cancelButton.Content; }
      set { cancelButton.Content = value; }
    }

    /// <summary>
    /// On the fact that Ok is enabled
    /// </summary>
    public bool OkIsEnabled {
      get { return okButton.IsEnabled; }
      set { okButton.IsEnabled = value; }
    }
    /// <summary>
    /// Ok is visible and doing something
    /// </summary>
    public bool OkIsVisible {
      get { return okButton.Visibility == Visibility.Visible; }
      // Hiding uses Collapsed rather than Hidden, so the cancel button moves into the freed space.
      set { okButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
    }

    /// <summary>
    /// On the fact that cancel is visible
    /// </summary>
    public bool CancelIsVisible {
      get { return cancelButton.Visibility == Visibility.Visible; }
      set { cancelButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
    }
    #endregion

  }

}
