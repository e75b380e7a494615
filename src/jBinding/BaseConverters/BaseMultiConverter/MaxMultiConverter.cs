using System;
using System.Linq;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters.BaseMultiConverter {
  /// <summary>
  /// Конвертер, который выбирает наибольшее значение
  /// </summary>
  public class MaxMultiConverter: IMultiConverter {
    /// <summary>
    /// Конвертер
    /// </summary>
    /// <param name="values">массив значений</param>
    /// <returns>максимальный елемент</returns>
    public object Convert(object[] values) {
      try {
        // Any non-int element, a null array or an empty array makes this throw, and the catch
        // turns that into null.
        return values.Cast<int>().Max(i => i);
      } catch (Exception) {
        return null;
      }
    }
  }
}
