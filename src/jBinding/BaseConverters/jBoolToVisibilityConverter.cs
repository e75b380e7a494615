/*
 * Maps true to Visible and false to Collapsed; on the way back only Visible counts as true, so
 * Hidden also becomes false.
 */
using System;
using System.Globalization;
using System.Windows;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters
{
    public class jBoolToVisibilityConverter : jChainConverter
    {
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The value is cast directly, so it must be a boxed bool.
            return ((bool)value) ? Visibility.Visible : Visibility.Collapsed;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return (Visibility)value == Visibility.Visible;
        }
    }
}
