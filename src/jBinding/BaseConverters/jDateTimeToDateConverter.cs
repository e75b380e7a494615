using System;
using System.Globalization;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters {
  /// <summary>
  /// конвертер, конвертирующий System.DateTime в System.String и наоборот
  /// </summary>
  public class jDateTimeToDateConverter: jChainConverter {
    private string _format;
    /// <summary>
    /// базовый конструктор
    /// </summary>
    public jDateTimeToDateConverter()
      : base() {
      // The default format gives day, month and year only, for example 05.03.2024, and the time
      // part is dropped.
      Format = "dd.MM.yyyy";
    }
    /// <summary>
    /// строка форматирования, по умолчанию "dd.MM.yyyy"
    /// </summary>
    public string Format {
      get { return _format; }
      set { _format = value; }
    }
    /// <summary>
    /// Конвертирует дату и время в строку.
    /// value - по стандарту. параметры не используются
    /// </summary>
    public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
      if (value != null) {
        // A non-null value that is not a DateTime throws InvalidCastException.
        var dt = (DateTime)value;
        return dt.ToString(Format);
      } else return value;

    }
    /// <summary>
    /// Выбрасывает "NotImplementedException"
    /// </summary>
    public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
      // One-way only, since the formatted text cannot be parsed back here.
      throw new NotImplementedException();
    }
  }
}
