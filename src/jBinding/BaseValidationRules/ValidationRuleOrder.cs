/*
 * When a rule runs: on the raw value from the target, or after conversion.
 */
namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules
{
    public enum ValidationRuleOrder
    {
        ValueFromTarget,
        AfterConvert
    }
}
