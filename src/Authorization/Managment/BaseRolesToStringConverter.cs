/*
 * Joins an array of roles into one display string of their names, each followed by a semicolon; a
 * null value stays null, and ConvertBack throws.
 */
using System;
using System.Globalization;
using System.Linq;
using solbeBex.Client.Presentation.jBinding;

namespace solbeBex.Client.Presentation.Authorization.Managment
{
	public class BaseRolesToStringConverter : jChainConverter
	{
		public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			if (value == null)
				return null;

			var roles = (AuthorizeService.Role[]) value;
			// Two roles named A and B give "A;B;" with a trailing separator, and an empty array
			// gives an empty string.
			return roles.Aggregate(string.Empty, (current, role) => current + (role.Name + ";"));
		}

		public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
