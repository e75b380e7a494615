/*
 * Rule that calls ThrowInvalid only for null; empty strings and default values pass.
 */
namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules
{
    public class jNotNullRule : jValidationRuleBase
    {
        public jNotNullRule()
        {
            ErrorText = "Необходимо указать значение";
        }

        public override void Validate(object value, object dataContext)
        {
            if (value == null)
                ThrowInvalid();
        }
    }
}
