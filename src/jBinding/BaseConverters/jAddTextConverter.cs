/*
 * Chain converter that puts AddText before or after a value's text according to Mode; ConvertBack
 * throws.
 */
using System;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters
{
	public class jAddTextConverter : jChainConverter
	{
		public AddTextMode Mode { get; set; }
		public string AddText { get; set; }
		public bool EmptyOnNull { get; set; }

		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// With EmptyOnNull set, a null value gives empty text; otherwise it gives AddText
			// alone.
			if(value == null)
				return EmptyOnNull ? string.Empty : AddText;
			var res = value.ToString();
			
			// Any Mode other than these two leaves the text unchanged. With Prefix and AddText
			// "No. ", the value 5 becomes "No. 5".
			switch(Mode)
			{
				case AddTextMode.Prefix:
					res = AddText + res;
					break;
				case AddTextMode.Suffix:
					res = res + AddText;
					break;
			}
			return res;
		}

		public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
