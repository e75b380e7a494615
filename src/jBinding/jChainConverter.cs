/*
 * Lets value converters be chained. A subclass implements its own Convert and ConvertBack, and an
 * optional inner Converter, set as XAML content, runs before it toward the target and after it on
 * the way back. ThisType tells the inner converter which type to produce for this one; when it is
 * null, the final target type is used instead.
 */
using System;
using System.Windows.Data;
using System.Windows.Markup;

namespace solbeBex.Client.Presentation.jBinding
{
    [ContentProperty("Converter")]
    public abstract class jChainConverter : IValueConverter 
    {
        private IValueConverter internalConverter;

        public IValueConverter Converter
        {
            get { return internalConverter; }
            set { internalConverter = value; }
        }

        public abstract object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);
        public abstract object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture);

        public virtual Type ThisType { get { return null; } }

        object IValueConverter.Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Example: with an inner converter and ThisType null, the inner one is asked for
            // targetType, and its output goes into this class's Convert with the same targetType.
            return Converter == null ? Convert(value, targetType, parameter, culture) : Convert(Converter.Convert(value, ThisType ?? targetType, parameter, culture), targetType, parameter, culture);
        }

        /// <summary>
        /// Backward conversion runs in reverse: this converter first, aiming at ThisType (the type
        /// it took from the inner Converter), then the inner Converter producing targetType.
        /// </summary>
        object IValueConverter.ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (Converter == null) return ConvertBack(value, targetType, parameter, culture);
            object intermediate = ConvertBack(value, ThisType ?? targetType, parameter, culture);
            return Converter.ConvertBack(intermediate, targetType, parameter, culture);
        }
    }
}
