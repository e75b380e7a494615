using System;
using System.Globalization;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters {

  /// <summary>
  /// Класс, конвертирующий пустую стркоу в что-либо иное. Если строка не пустая, то просто возвращается данная строка
  /// (!не надо использовать при числовом выравнивании! происходит только string -> string конвертация)
  /// </summary>
  public class jTextIfEmptyStringConverter: jChainConverter {

    private string text;

    /// <summary>
    /// Текст, возвращаемый при пустой строке
    /// </summary>
    public string Text {
      get { return text; }
      set { text = value; }
    }

    /// <summary>
    /// Конвертирует информацию типа string в string, если string пуст, то возвращает Text.
    /// или другую строку, заданную в настройках.
    /// </summary>
    /// <param name="value">string value</param>
    /// <param name="targetType">not parsed</param>
    /// <param name="parameter">not parsed</param>
    /// <param name="culture">not parsed</param>
    /// <returns>txt if  empty, otherwise text</returns>
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      // Null and any value whose ToString is empty both map to Text; other values come back as the
      // original object, not as their string form.
      if (value == null)
        return Text;
      else if (string.IsNullOrEmpty(value.ToString()))
        return Text;
      else
        return value;
    }

    /// <summary>
    /// не реализована
    /// </summary>
    /// <param name="value"></param>
    /// <param name="targetType"></param>
    /// <param name="parameter"></param>
    /// <param name="culture"></param>
    /// <returns></returns>
    public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      // One-way only, so a two-way binding using this converter throws when it writes back.
      throw new NotImplementedException();
    }
  }
}
