/*
 * One-way converter: null becomes true and any other value false; converting back throws
 * NotImplementedException.
 */
using System;
using System.Globalization;
using System.Windows;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters
{
    public class jNullToTrueConverter : jChainConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value==null) return true;
            return false;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
