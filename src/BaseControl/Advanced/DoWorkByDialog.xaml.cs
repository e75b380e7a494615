using System.Windows;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.BaseControl.Advanced {
  /// <summary>
  /// Диалог с анимацией, в котором происходит долгая работа. Автоматически закрывается, во время такой работы не закрывается и не даёт взаимодействовать ни с чем другим.
  /// </summary>

  public partial class DoWorkByDialog : DialogControl {

    /// <summary>
    /// This is read-only because the button setup depends on it and it is fixed when the dialog is
    /// created.
    /// </summary>
    private readonly bool _allowCancel;
    private string _splashScreenText;
    private object[] _pars;
    private MutliWorkEventHandler _doWorkEventHandler;

    /// <summary>
    /// Если true, то при ошибке обработчик завершения получит исключение
    /// </summary>
    public bool sucsOnFail;

    /// <summary>
    /// Стандартный конструктор
    /// </summary>
    public DoWorkByDialog() {
      InitializeComponent();
    }

    /// <summary>
    /// Вызывает диалог так, что при неуспешном завершении будет вызван
    /// onSucceded
    /// </summary>
    /// <param name="doWorkEventHandler"></param>
    /// <param name="splashScreenText"></param>
    /// <param name="allowCancel"></param>
    /// <param name="onSucceded"></param>
    /// <param name="callSuccesOnFail"></param>
    /// <param name="parent"></param>
    /// <param name="pars"></param>
    public static void ShowDialogAndDoWork(MutliWorkEventHandler doWorkEventHandler, string splashScreenText, bool allowCancel, DataSelectedEventHandler onSucceded, bool callSuccesOnFail, BaseControl parent, params object[] pars) {
      // The public factories are the only way to supply the work, because the constructor that
      // takes it is private.
      var dialog = new DoWorkByDialog(doWorkEventHandler, pars, splashScreenText, allowCancel){sucsOnFail = callSuccesOnFail};
      dialog.ShowDialog(onSucceded, parent);
    }


    /// <summary>
    /// Вызывает диалог с указанной задачей
    /// </summary>
    /// <param name="doWorkEventHandler">работа, которая будет выполняться</param>
    /// <param name="splashScreenText">текст, что она выполняется</param>
    /// <param name="allowCancel">допускается ли отмена после завершения</param>
    /// <param name="onSucceded">обработчик завершения</param>
    /// <param name="parent">родитель диалога</param>
    /// <param name="pars">параметры функции</param>
    public static void ShowDialogAndDoWork(MutliWorkEventHandler doWorkEventHandler, string splashScreenText, bool allowCancel, DataSelectedEventHandler onSucceded, BaseControl parent, params object[] pars) {
      // By default a failure does not call onSucceded, so the caller gets nothing back when the
      // work fails.
      ShowDialogAndDoWork(doWorkEventHandler, splashScreenText, allowCancel, onSucceded, false, parent, pars);
    }

    /// <summary>
    /// Вызывает диалог с указанной задачей в текущем контейнере приложения
    /// </summary>
    /// <param name="doWorkEventHandler">работа, которая будет выполняться</param>
    /// <param name="splashScreenText">текст, что она выполняется</param>
    /// <param name="allowCancel">допускается ли отмена после завершения</param>
    /// <param name="onSucceded">обработчик завершения</param>
    public static void ShowDialogAndDoWork(MutliWorkEventHandler doWorkEventHandler, string splashScreenText, bool allowCancel, DataSelectedEventHandler onSucceded) {
      ShowDialogAndDoWork(doWorkEventHandler, splashScreenText, allowCancel, onSucceded, false, null);
    }

    /// <summary>
    /// конструктор
    /// </summary>
    /// <param name="doWorkEventHandler">функция, которая будет выполняться в фоне</param>
    /// <param name="pars">параметры</param>
    /// <param name="splashScreenText">splash screen text</param>
    /// <param name="allowCancel">данное окно можно будет отменить после его окончания или нет</param>
    DoWorkByDialog(MutliWorkEventHandler doWorkEventHandler, object[] pars, string splashScreenText, bool allowCancel) {
      // The fields are set before InitializeComponent so they are ready once the base class starts
      // loading.
      _allowCancel = allowCancel;
      _splashScreenText = splashScreenText;
      _pars = pars;
      _doWorkEventHandler = doWorkEventHandler;
      InitializeComponent();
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
    /// Название кнопки Отмена
    /// </summary>
    public override object CancelContent {
      get {
        return "Отмена";
      }
    }

    /// <summary>
    /// Есть стандартные кнопки управления окном Ок и Отмена
    /// </summary>
    public override bool IsStandartOkCancelEnabled {
      get {
        // The standard buttons exist only when cancel is allowed, otherwise the user cannot
        // dismiss the dialog.
        return _allowCancel;
      }
    }

    /// <summary>
    /// Кнопка Ok не отображается
    /// </summary>
    public override bool IsOkVisible {
      get {
        return false;
      }
    }

    /// <summary>
    /// Запуск работы данного окна
    /// </summary>
    public override void LoadInitialData() {
      // The work starts when the base class loads data, so nothing runs until the dialog is shown.
      DoWork(_splashScreenText, _doWorkEventHandler, (sender, args) => {
        if (args.Error == null)
          InvokeDataSelected(args.Result);
        else {
          // When sucsOnFail is set, the exception object itself is passed as the result, so the
          // handler must check its type.
          if(sucsOnFail)
            InvokeDataSelected(args.Error);
        }
      }, _pars);
    }
  }
}
