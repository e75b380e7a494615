/*
 * Contract for validation rules: check a value together with its data context, and state at which
 * stage the rule runs.
 */
using solbeBex.Client.Presentation.jBinding.BaseValidationRules;

namespace solbeBex.Client.Presentation.jBinding
{
    public interface jValidationRule
    {
        void Validate(object value, object dataContext);
        ValidationRuleOrder ValidationOrder { get; }
    }
}
