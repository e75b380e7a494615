/*
 * Converts a count of seconds held as a double into text via TimeSpan, and a TimeSpan back into
 * seconds.
 */
using System;
using System.Globalization;
using solbeBex.Utility.Extensions;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters {
    /// <summary>
    /// Конвертер количества секунд в строку вида ЧЧ:ММ:СС
    /// </summary>
    public class jSecondsToTimeSpanString : jChainConverter {
        /// <summary>
        /// Возвращает строку
        /// </summary>
        /// <param name="value">double - кол-во секунд</param>
        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            // Only a boxed double is converted; 3725.0 becomes a TimeSpan of 1 hour 2 minutes 5
            // seconds before ToHHMMSS formats it. Any other type, an int included, passes through
            // unchanged.
            if (value is double) {
                var v = (double) value;
                return TimeSpan.FromSeconds(v).ToHHMMSS();
            }
            return value;
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            // Only a TimeSpan comes back as its total seconds; a string from the target is
            // returned unchanged.
            if (value is TimeSpan)
                return ((TimeSpan) value).TotalSeconds;
            return value;
        }
    }
}
