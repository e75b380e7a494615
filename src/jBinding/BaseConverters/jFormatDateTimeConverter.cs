namespace solbeBex.Client.Presentation.jBinding.BaseConverters {
  /// <summary>
  /// конвертер, конвертирующий System.DateTime в строку с датой и временем
  /// </summary>
  public class jFormatDateTimeConverter: jDateTimeToDateConverter {
    /// <summary>
    /// базовый конструктор, формат "dd.MM.yyyy HH:mm"
    /// </summary>
    public jFormatDateTimeConverter() {
      Format = "dd.MM.yyyy HH:mm";
    }
  }
}
