/*
 * Binding whose constructors both install a jEnumConverter, with ClassName reading and writing
 * that converter's TypeName.
 */
using solbeBex.Client.Presentation.jBinding.Enum;

namespace solbeBex.Client.Presentation.jBinding
{
	public class EnumBinding : jBinding
	{
		public EnumBinding()
		{
			Construct();
		}
		
		public EnumBinding(string path)
			: base(path)
		{
			Construct();
		}

		private void Construct()
		{
			Converter = new jEnumConverter();
		}

		/// <summary>
		/// Works only while Converter is still a jEnumConverter; any other converter makes the cast
		/// throw.
		/// </summary>
		public string ClassName
		{
			get { return ((jEnumConverter)Converter).TypeName; }
			set { ((jEnumConverter)Converter).TypeName = value; }
		}
	}
}
