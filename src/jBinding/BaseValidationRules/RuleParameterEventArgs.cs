/*
 * Event arguments that carry one settable parameter object.
 */
namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules
{
    public class RuleParameterEventArgs : System.EventArgs
    {
       public object Parameter { get; set; }
    }


}
