/*
 * Validation rule that hands its checking to the ValidateBy event, passing the value and the data
 * context as the two parameters of the event arguments.
 */
using System;

namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules
{
    public class jDelegateValidationRule : jValidationRuleBase
    {
        public event EventHandler<GenericEventArgs2<object, object>> ValidateBy;

        public void InvokeValidateBy(object parameter1, object parameter2)
        {
            var handler = ValidateBy;
            if (handler != null)
                handler(this, new GenericEventArgs2<object, object>(parameter1, parameter2));
            else
            {
                // Without a subscriber there is nothing to validate with, so every Validate call
                // throws NotImplementedException.
                throw new NotImplementedException("You have to handle ValidateBy event");
            }
        }

        public override void Validate(object value, object dataContext)
        {
            InvokeValidateBy(value, dataContext);
        }
    }
}
