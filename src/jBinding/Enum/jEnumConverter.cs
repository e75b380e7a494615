/*
 * Chain converter that shows a value as the Name of the description that
 * jConstants.GetEnumDescription returns for it under TypeName; ConvertBack throws.
 */
using System;
using solbeBex.Client.Presentation.Authorization;

namespace solbeBex.Client.Presentation.jBinding.Enum
{
	public class jEnumConverter : jChainConverter
	{
		public override object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			var task = jConstants.GetEnumDescription(value, TypeName);
			return task.Name;
		}

		/// <summary>
		/// EnumBinding sets this through its ClassName property.
		/// </summary>
		public string TypeName { get; set; }

		public override object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotImplementedException();
		}

		public override Type ThisType
		{
			get
			{
				return typeof (object);
			}
		}
	}
}
