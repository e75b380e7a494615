using System;

namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules {

  /// <summary>
  /// Базовый класс для всех валидators jBinding. Нужен для того, чтобы иметь возмможность настраивать
  /// обработчик отклонений
  /// </summary>
  public abstract class jValidationRuleBase : jValidationRule {
    #region fields

    private EventHandler<RuleParameterEventArgs> useParameter;
    private jValidationResultType invalidResultType;
    private string errorText;
    private ValidationRuleOrder validationOrder;

    #endregion

    /// <summary>
    /// запускает обработчик отклонения, порожденный от текущей реализации
    /// </summary>
    public abstract void Validate(object value, object dataContext);

    /// <summary>
    /// базовый конструктор
    /// </summary>
    protected jValidationRuleBase() {
      // Rules report as errors, show the generic message and run after conversion unless a derived
      // rule or the markup overrides these settings.
      InvalidResultType = jValidationResultType.Error;
      // Placeholder {0} receives the result type and {1} the value, in the order FormatError
      // passes them to string.Format.
      ErrorText = @"{0}: Нельзя указать значение {1}.";
      ValidationOrder = ValidationRuleOrder.AfterConvert;
    }

    #region propetries

    /// <summary>
    /// Обработчик отклонения
    /// </summary>
    public jValidationResultType InvalidResultType {
      get { return invalidResultType; }
      set { invalidResultType = value; }
    }
    /// <summary>
    /// Описание отклонения или дополнительная информация
    /// </summary>
    public string ErrorText {
      get { return errorText; }
      set { errorText = value; }
    }
    /// <summary>
    /// Настройка порядка выполнения данной проверки
    /// </summary>
    public ValidationRuleOrder ValidationOrder {
      get { return validationOrder; }
      set { validationOrder = value; }
    }

    #endregion

    #region methods to override

    /// <summary>
    /// самая первичная форматирующая ошибку функция
    /// </summary>
    /// <param name="errorText"></param>
    /// <param name="value"></param>
    /// <param name="invalidResultType"></param>
    /// <returns></returns>
    protected virtual string FormatError(string errorText, object value, jValidationResultType invalidResultType) {
      // Arguments go in the order result type, then value, so a custom errorText must use {0} for
      // the type and {1} for the value.
      return string.Format(errorText, invalidResultType, value);
    }

    /// <summary>
    /// функция, форматирующая ошибку предоставлением errorText. все остальное - свойства класса
    /// </summary>
    /// <param name="errorText"></param>
    /// <param name="value"></param>
    /// <returns></returns>
    protected virtual string FormatError(string errorText, object value) {
      return FormatError(errorText, value, InvalidResultType);
    }

    /// <summary>
    /// самая простая функция форматирования
    /// </summary>
    /// <param name="value"></param>
    /// <returns></returns>
    protected virtual string FormatError(object value) {
      return FormatError(ErrorText, value, InvalidResultType);
    }

    /// <summary>
    /// Фйнкция, вызывающая неуспешное выполнение текущей валидации
    /// </summary>
    protected void ThrowInvalid() {
      // The raw ErrorText is thrown without FormatError, so any placeholders in it reach the user
      // unfilled.
      throw new jValidationException(InvalidResultType, ErrorText);
    }

    #endregion

    #region event for using parameter

    /// <summary>
    /// Обработчик используемого параметра. В данный момент параметр может быть только один
    /// </summary>
    public event EventHandler<RuleParameterEventArgs> UseParameter {
      // Lock-free subscribe: the combined delegate is stored only if no other thread changed the
      // field meanwhile, otherwise the loop retries with the newer value.
      add {
        var oldEventHandler = useParameter;
        EventHandler<RuleParameterEventArgs> assumedValue;
        do {
          assumedValue = oldEventHandler;
          var newEventHandler = (EventHandler<RuleParameterEventArgs>)Delegate.Combine(assumedValue, value);
          // CompareExchange returns the value that was in the field, and a match with assumedValue
          // means the swap took effect.
          oldEventHandler = System.Threading.Interlocked.CompareExchange(ref useParameter, newEventHandler, assumedValue);
        } while (oldEventHandler != assumedValue);
      }
      // Same retry loop as add, so a concurrent add and remove cannot lose each other's change.
      remove {
        var oldEventHandler = useParameter;
        EventHandler<RuleParameterEventArgs> assumedValue;
        do {
          assumedValue = oldEventHandler;
          var newEventHandler = (EventHandler<RuleParameterEventArgs>)Delegate.Remove(assumedValue, value);
          oldEventHandler = System.Threading.Interlocked.CompareExchange(ref useParameter, newEventHandler, assumedValue);
        } while (oldEventHandler != assumedValue);
      }
    }

    /// <summary>
    /// запуск параметров
    /// </summary>
    /// <returns></returns>
    private RuleParameterEventArgs InvokeUseParameter() {
      // Copying to a local keeps the null check and the call on the same delegate even if a
      // handler is removed in between.
      var tmpEventHandler = useParameter;
      if (tmpEventHandler != null) {
        var args = new RuleParameterEventArgs();
        // With several subscribers all of them run on one args object, so the last one to set
        // Parameter wins.
        tmpEventHandler(this, args);
        return args;
      } else return null;
    }

    /// <summary>
    /// Устанавливает, на сколько значение Parameter доступно
    /// </summary>
    protected bool HasParameter {
      get {
        var tmpEventHandler = useParameter;
        if (tmpEventHandler != null)
          return true;
        else return false;
      }
    }

    /// <summary>
    /// сам параметр
    /// </summary>
    protected object Parameter {
      get {
        // Every read raises the event again, so handlers run once per access and two reads may
        // return different values.
        var args = InvokeUseParameter();
        if (args == null)
          throw new InvalidOperationException("Can not access Parameter because noone could provide it. Use HasParameter property to see if Parameter is acessable");
        return args.Parameter;
      }
    }

    #endregion
  }
}
