/*
 * Severity of a validation result: an error or a warning.
 */
namespace solbeBex.Client.Presentation.jBinding
{
    public enum jValidationResultType
    {
        Error,
        Warning
    }
}
