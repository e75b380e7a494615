using System;
using System.Globalization;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters {
  /// <summary>
  /// Класс, конвертирующий true в значение X1, false в значение X2
  /// </summary>
  public class jX1IfTrue_X2IfFalseConverter: jChainConverter {
    private object x1;
    private object x2;
    /// <summary>
    /// значение, устанавливаемое при значении true
    /// </summary>
    public object X1 {
      get { return x1; }
      set { x1 = value; }
    }

    /// <summary>
    /// значение, устанавливаемое при значении false
    /// </summary>
    public object X2 {
      get { return x2; }
      set { x2 = value; }
    }

    /// <summary>
    /// Конвертитрует bool value в X1,X2
    /// </summary>
    /// <param name="value">bool</param>
    /// <param name="targetType">not parsed</param>
    /// <param name="parameter">not parsed</param>
    /// <param name="culture">not parsed</param>
    /// <returns>X1 else X2</returns>
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      // A null or non-boolean value throws InvalidCastException.
      if ((bool)value)
        return X1;
      else return X2;
    }

    /// <summary>
    /// Конвертирует bekc X1,X2 в bool
    /// </summary>
    /// <param name="value"></param>
    /// <param name="targetType"></param>
    /// <param name="parameter"></param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      // X1 is checked first, so if X1 equals X2 the result is always true; a value matching
      // neither gives null.
      if (Equals(value, X1))
        return true;
      else if (Equals(value, X2))
        return false;
      else return null;
    }
  }
}
