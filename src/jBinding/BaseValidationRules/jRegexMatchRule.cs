/*
 * Fails a value whose text does not match Pattern, ignoring case. AboutFormatText appends extra
 * detail to the base error text after a colon.
 */
using System.Text.RegularExpressions;

namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules
{
    public class jRegexMatchRule : jValidationRuleBase
    {
        private const string BaseErrorText = "Неверный формат значения";

        public jRegexMatchRule()
        {
            ErrorText = BaseErrorText;

        }

        public string AboutFormatText
        {
            set
            {
                ErrorText = BaseErrorText + ":" + value;
            }
        }

        public string Pattern { get; set; }

        public override void Validate(object value, object dataContext)
        {
            // A null value always passes. IsMatch accepts a match anywhere in the text unless
            // Pattern is anchored with ^ and $.
            if (value == null) return;

            var regex = new Regex(Pattern, RegexOptions.IgnoreCase);

            var isMatch = regex.IsMatch(value.ToString());

            if (!isMatch)
            {
                ThrowInvalid();
            }
        }
    }
}
