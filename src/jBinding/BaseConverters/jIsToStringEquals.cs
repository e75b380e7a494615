/*
 * Reports whether a bound value matches EqualsTo by their text. On the way back it yields
 * EqualsTo's text when true and null otherwise.
 */
using System;
using System.Globalization;
using System.Windows;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters
{
    public class jIsToStringEquals : jChainConverter
    {
        public object EqualsTo { get; set; }

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Object == compares references, so boxed numbers fall through to the text comparison,
            // where int 5 equals "5".
            if(value == EqualsTo) return true;
            // Null equals only an empty text: a number or enum is never empty.
            if(value==null || EqualsTo==null)
                return string.IsNullOrEmpty(System.Convert.ToString(value)) == string.IsNullOrEmpty(System.Convert.ToString(EqualsTo));

            bool val = value.ToString()==EqualsTo.ToString();
            return val;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if ((bool) value) return EqualsTo == null ? null : EqualsTo.ToString();
            return null;
        }
    }
}
