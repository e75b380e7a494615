namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules {
  /// <summary>
  /// Валидация на пустую строку
  /// </summary>
  public class jNotEmptyStringRule: jValidationRuleBase {

    /// <summary>
    /// конструктор
    /// </summary>
    public jNotEmptyStringRule() {
      ErrorText = @"Строка не должна быть пустой";
    }

    /// <summary>
    /// проверяет пустое значение или нет. Если да, то вках;таывает валидацию
    /// </summary>
    /// <param name="value"></param>
    public override void Validate(object value, object dataContext) {
      // Both null and any value whose ToString gives an empty string count as empty; whitespace
      // alone passes.
      if (value == null || string.IsNullOrEmpty(value.ToString()))
        ThrowInvalid();
    }
  }
}
