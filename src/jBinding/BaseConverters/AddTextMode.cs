/*
 * Whether added text goes after the value (suffix) or before it (prefix).
 */
namespace solbeBex.Client.Presentation.jBinding.BaseConverters
{
    public enum AddTextMode
    {
        Suffix,
        Prefix
    }
}
