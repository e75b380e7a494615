using System;
using System.Globalization;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters {
  /// <summary>
  /// системная функция системного конвертера, меняющего булевое значение
  /// </summary>
  public class jInvertBooleanConverter: jChainConverter {
    /// <summary>
    /// конвертер, инвертирующий значение
    /// </summary>
    /// <param name="value">the boolean value</param>
    /// <param name="targetType"></param>
    /// <param name="parameter"></param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      // A null or non-boolean value throws; a nullable bool bound here must never be null.
      return !(bool)value;
    }

    /// <summary>
    /// конвентер обратно, инвертирующий значание
    /// </summary>
    /// <param name="value">the boolean value</param>
    /// <param name="targetType"></param>
    /// <param name="parameter"></param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      // Inverting is its own inverse, so ConvertBack uses the same expression as Convert.
      return !(bool)value;
    }
  }
}
