using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;


namespace solbeBex.Client.Presentation.Controls {
  /// <summary>
  /// Контрол, содержащий анимацию и информацию, что "Идёт обработка". Отображается во время долгой загрузки
  /// </summary>
  public partial class jSplashScreen : UserControl, ISplashScreen {

    /// <summary>
    /// конструктор
    /// </summary>
    public jSplashScreen() {
      InitializeComponent();
    }

    #region ISplashScreen Members

    /// <summary>
    /// Если true, то это значит, что мы делаем долгую работу и пользователь не может сейчас взаимодействовать с нутром.
    /// Если false, то значит, выполнение завершено и надо его убрать
    /// </summary>
    public bool IsBusy {
      get { return loading.Visibility == Visibility.Visible; }
      // Visibility and the animation change together, and IsBusy reads visibility, so the two
      // always agree.
      set {
        loading.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        if (value)
          loading.Start();
        else
          loading.Stop();
      }
    }

    /// <summary>
    /// Контент-заголовок в окне
    /// </summary>
    public object HeaderContent {
      get { return loadingContent.Content; }
      set { loadingContent.Content = value; }
    }
    #endregion
  }
}
