/*
 * Validation rule that fails when the value is not the path of an existing file.
 */
using System.IO;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.jBinding.BaseValidationRules
{
    public class jFileExistsRule
        : jValidationRuleBase
        {
        public jFileExistsRule(){
            ErrorText = "Файл с таким именем не существует";
        }
        public override void Validate(object value, object dataContext)
        {
            // A non-string value becomes null, and File.Exists returns false for null, so
            // validation fails.
            var file = value as string;
            if (!File.Exists(file)) ThrowInvalid();
        }

    }
}
