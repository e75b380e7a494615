/*
 * Chain converter that cuts the value's text down to its first ResultStringLength characters, 50
 * by default. Values that are already short enough, and null, are returned unchanged.
 */
using System;
using System.Globalization;
using System.Windows;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters
{
    /// <summary>
    /// Cuts a long string down to its first ResultStringLength symbols
    /// </summary>
    /// <example>
    /// With ResultStringLength = 14 this string: StringToLongerConvert
    /// converts to this: StringToLonger
    /// </example>
    public class jStringToFirstNSymbolsConverter : jChainConverter
    {
        private int _resultStringLength = 50;

        public int ResultStringLength
        {
            get { return _resultStringLength; }
            set
            {
                _resultStringLength = value;
            }
        }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null)
                return null;

            // Values that are not strings are measured by their ToString text.
            var oldValue = value.ToString();

            // A length of 14 on a 21-character string returns the first 14 characters. At equal
            // lengths the original object is returned, not its string form. A negative length
            // makes Substring throw ArgumentOutOfRangeException.
            if (ResultStringLength < oldValue.Length)
                return oldValue.Substring(0, ResultStringLength);
            else return value;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
