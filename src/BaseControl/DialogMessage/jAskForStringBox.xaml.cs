using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using solbeBex.Client.Presentation.BaseControl;
using solbeBex.Client.Presentation.jBinding;
using solbeBex.Client.Presentation.jBinding.BaseValidationRules;
using solbeBex.Client.Presentation.Controls;
using System.Globalization;

namespace solbeBex.Client.Presentation.BaseControl.DialogMessage {
  /// <summary>
  /// DialogControl, который запрашивает ввода String у пользователя
  /// </summary>
  public partial class jAskForStringBox: DialogControl {

    private readonly jValidationRule _rule;
    private readonly IValueConverter _converter;
    /// <summary>
    /// Конструктор для jAskForStringBox: однострочный ввод без старого значения
    /// </summary>
    /// <param name="headerText">о чём спрашивается</param>
    public jAskForStringBox(object headerText):
      this(headerText, null, false) {
    }

    /// <summary>
    /// Конструктор для jAskForStringBox. Вызывает простой конструктор, устанавливая ValidationRule и Converter in null
    /// </summary>
    /// <param name="headerText">о чём спрашивается</param>
    /// <param name="oldValue">если не null, то является старым значением</param>
    /// <param name="isMultiLine">можно ли вводить переносы строк</param>
    public jAskForStringBox(object headerText, string oldValue, bool isMultiLine):
      this(headerText, oldValue, isMultiLine, null, null) {
    }

    /// <summary>
    /// Конструктор для jAskForStringBox.
    /// </summary>
    /// <param name="headerText">заголовок диалога</param>
    /// <param name="oldValue">старое значение, being editing</param>
    /// <param name="isMultiLine">можно ли вводить переносы строк</param>
    /// <param name="rule">Правило валидации данной формы</param>
    /// <param name="converter">конвертер формы</param>
    public jAskForStringBox(object headerText, string oldValue, bool isMultiLine, jValidationRule rule, IValueConverter converter)
      : base() {
      _rule = rule;
      _converter = converter;
      InitializeComponent();

      // A null header becomes an empty string.
      header.Header = headerText ?? string.Empty;

      if (oldValue != null) {
        txt.Text = oldValue;
        if (converter != null)
          txt.Text = converter.Convert(oldValue, typeof(string), null, CultureInfo.CurrentUICulture).ToString();
      }

      txt.AcceptsReturn = isMultiLine;
      if (isMultiLine) {
        txt.MinHeight = 70.0;
        // In multi-line mode, Enter is handled at the header so it inserts a line break and does
        // not reach the dialog.
        header.KeyDown += new KeyEventHandler((sender, args) => { if (args.Key == Key.Enter) args.Handled = true; });
        txt.TextWrapping = TextWrapping.Wrap;
        txt.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
      }
    }

    /// <summary>
    /// Стандартный конструктор
    /// </summary>
    public jAskForStringBox() {
      InitializeComponent();
    }

    /// <summary>
    /// Устанавливает данные при старте. Если есть правило или конвертер, то устанавливет их.
    /// </summary>
    public override void LoadInitialData() {
      jNullContextBinding binding;
      // The markup declares a jNullContextBinding on txt, which this cast relies on.
      if (_converter != null) {
        binding = (jNullContextBinding)BaseControl.GetjBinding(txt);
        binding.Converter = _converter;
      }

      if (_rule != null) {
        binding = (jNullContextBinding)BaseControl.GetjBinding(txt);
        binding.ValidationRules.Add(_rule);
      }

      // Bind runs after the converter and rule are attached so they take part in the binding.
      Bind();
    }

    /// <summary>
    /// Кнопка Ок отображается
    /// </summary>
    public override bool IsOkVisible {
      get {
        return true;
      }
    }

    /// <summary>
    /// Обработчик нажатия Ок. Если есть конвертер, то конвертирует от current type
    /// обратно в string, если нет, то в object.
    /// </summary>
    public override void OkClicked() {
      object result = txt.Text;
      if (_converter != null) {
        try {
          // A converter without ConvertBack leaves the result as the raw text instead of failing.
          result = _converter.ConvertBack(txt.Text, typeof(object), null, CultureInfo.CurrentUICulture);
        } catch (NotImplementedException) { }
      }

      InvokeDataSelected(result);
    }

    /// <summary>
    /// Есть стандартные кнопки, Ок и Отмена
    /// </summary>
    public override bool IsStandartOkCancelEnabled {
      get {
        return true;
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
    /// Контрол, на котором в начале установлен фокус
    /// </summary>
    /// <returns></returns>
    public override Control GetControlForInitialFocus() {
      return txt;
    }
  }
}
