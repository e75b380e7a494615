using System.Windows.Controls;

namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules
{
    /// <summary>
    /// Правило проверки на на положительный и не положительный decimal тип
    /// </summary>
    public class jIsUnsignedDecimal
        : jValidationRuleBase{

        /// <summary>
        /// Also decides ErrorText, so set it through CanBeZero.
        /// </summary>
        private bool _canBeZero;

        public jIsUnsignedDecimal()
        {
            // Going through the setter also sets the default message for strictly positive values.
            CanBeZero = false;
        } 
        /// <summary>
        /// Нулевое значение модет быть равно 0. Например, для положительного, но Int ноль не достижим,
        /// а для целого и целочисленного возможен
        /// </summary>
        public bool CanBeZero
        {get { return _canBeZero; }
        set
        {_canBeZero = value;
            if (value)
            {ErrorText = "Значение должно быть неотрицательным";}
            else
            {ErrorText = "Значение должно быть положительным";}}
        }

        public override void Validate(object value, object dataContext) {
            // Null passes; an empty value is left to other rules.
            if (value == null) return;
            decimal val;
            // Parses the value's string form with the current culture, so "1,5" versus "1.5"
            // depends on the locale; text that does not parse is invalid.
            if (decimal.TryParse(value.ToString(), out val))
            {
                if (val<0)
                    ThrowInvalid();
                // Zero fails only when CanBeZero is false; 0 passes when it is true, -0.01 always
                // fails.
                if ((val == 0)&&(!CanBeZero))
                        ThrowInvalid();

            } else
            {
                ThrowInvalid();
            }
        }
    }
}
