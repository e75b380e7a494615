/*
 * The boolean operator, And or Or, used to combine values.
 */
namespace solbeBex.Client.Presentation.jBinding.BaseConverters.BaseMultiConverter
{
    public enum BooleanOperatorType
    {
        And,
        Or
    }
}
