using System;
using solbeBex.Client.Presentation.jBinding.BaseConverters;

namespace solbeBex.Client.Presentation.jBinding {
  /// <summary>
  /// jBinding устанавливает биндинги со свойствами
  /// </summary>
  public class jBinding : System.Windows.Data.Binding {

    /// <summary>
    /// конструктор
    /// </summary>
    /// <param name="path"></param>
    public jBinding(string path)
      : base(path) {
    }

    /// <summary>
    /// конструктор
    /// </summary>
    public jBinding() {
    }

    /// <summary>
    /// Устнавливает конвертер на основе типа конвертера
    /// </summary>
    public jConvertMode ConvertingMode {
      get {
        // Only the currency converter is recognised; any other converter, including none, reports
        // AsIs.
        if (Converter is jCurrencyConverter)
          return jConvertMode.Currency;
        else return jConvertMode.AsIs;
      }
      set {
        // Setting the mode replaces any converter that was assigned before.
        Converter = ConverterUtility.CreateConverterFromConvertingType(value);
      }
    }
  }
}
