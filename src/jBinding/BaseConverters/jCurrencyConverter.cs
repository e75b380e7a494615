/*
 * Chain converter that formats decimals as currency in the given culture and parses text back to
 * decimal; it passes any other value through unchanged.
 */
using System;
using System.Globalization;
using System.Linq;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters
{
	public class jCurrencyConverter : jChainConverter
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is decimal)
			{
				return ((decimal)value).ToString("c", culture);
			}
			return value;
		}

		public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value is string)
			{
				decimal res;
				// NumberStyles.Any accepts the currency symbol and group separators that the "c"
				// format adds, and text that fails to parse is returned as the same string.
				if (Decimal.TryParse((string)value, System.Globalization.NumberStyles.Any, culture, out res))
				{
					return res;
				}
			}
			return value;
		}

		public override Type ThisType
		{
			get { return typeof(decimal); }
		}
	}
}
