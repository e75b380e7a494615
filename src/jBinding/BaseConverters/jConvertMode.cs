/*
 * Conversion modes stored as short, with explicit numbers; no member uses the value 5.
 */
namespace solbeBex.Client.Presentation.jBinding.BaseConverters
{
    public enum jConvertMode : short
    {
        AsIs = 0,
        Currency = 1,
        BinaryToImage = 2,
        ToShortDate = 3,
        SecondsToTimeSpanString = 4,
        InvertBoolean = 6,
        ToShortDateAndTime = 7,
        ToFirstNSymbols = 8
    } 
}
