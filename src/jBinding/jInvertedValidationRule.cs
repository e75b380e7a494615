/*
 * Passes exactly when its inner rule fails. The inner rule can be set as XAML element content
 * through ContentProperty.
 */
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.jBinding
{
    [System.Windows.Markup.ContentProperty("InvertedRule")]
    public class jInvertedValidationRule:BaseValidationRules.jValidationRuleBase
    {
        public override void Validate(object value, object dataContext)
        {
            if (InvertedRule == null) throw new System.InvalidOperationException("Для jInvertedValidationRule необходимо указать правило для инвертации");


            try
            {
                InvertedRule.Validate(value, dataContext);
            }
            catch (jValidationException)
            {
                // Only a jValidationException, whatever its Type, counts as the inner rule
                // failing; other exceptions pass through.
                return;
            }
            
            ThrowInvalid();

        }

        public jValidationRule InvertedRule { get; set; }
        
    }
}
