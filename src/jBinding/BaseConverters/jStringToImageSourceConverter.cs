/*
 * Turns image bytes, given as a byte array or as a Binary from the AuthorizeService namespace,
 * into an image source. ConvertBack throws, so the image binding is one-way. A helper maps each
 * jConvertMode to a new converter instance.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using solbeBex.Client.Presentation.AuthorizeService;
using solbeBex.Utility.Extensions;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters
{
    public class jImageSourceConverter : jChainConverter
    {
        #region Methods (2) 

        // Public Methods (2) 

        public override object Convert(object value, Type targetType, object parameter,
                                       CultureInfo culture)
        {
            // Any other value, null included, gives null.
            if (value is byte[]) return (value as byte[]).ConvertToImageSource();
            else if (value is Binary) return (value as Binary).Bytes.ConvertToImageSource();
            return null;
        }

        public override object ConvertBack(object value, Type targetType, object parameter,
                                           CultureInfo culture)
        {
            throw new NotImplementedException();
        }

        #endregion Methods 
    }
    internal static class ConverterUtility
    {
        #region Methods (1) 

        // Public Methods (1) 

        public static IValueConverter CreateConverterFromConvertingType(jConvertMode mode)
        {
            // Each call creates a new converter; AsIs and any mode not listed return null, meaning
            // no conversion.
            switch (mode)
            {
                case jConvertMode.AsIs:
                    break;
                case jConvertMode.Currency:
                    return new jCurrencyConverter();
                case jConvertMode.BinaryToImage:
                    return new jImageSourceConverter();
                case jConvertMode.ToShortDate:
                    return new jDateTimeToDateConverter();
                case jConvertMode.SecondsToTimeSpanString:
                    return new jSecondsToTimeSpanString();
                case jConvertMode.InvertBoolean:
                    return new jInvertBooleanConverter();
                case jConvertMode.ToFirstNSymbols:
                    return new jStringToFirstNSymbolsConverter();
                case jConvertMode.ToShortDateAndTime:
                    return new jFormatDateTimeConverter();
            }
            return null;
        }

        #endregion Methods 
    }
}
