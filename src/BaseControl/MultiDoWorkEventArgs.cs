/*
 * Work arguments that carry an object array and expose its first element through typed getters, so
 * a worker can read a single id, string, flag, number or date with one property.
 */
using System;
using System.ComponentModel;

namespace solbeBex.Client.Presentation.BaseControl
{
	public class MultiDoWorkEventArgs : DoWorkEventArgs
	{
		public MultiDoWorkEventArgs(object[] argument)
			: base(argument)
		{
		}

		public string String
		{
			get { return (string)Argument; }
		}

		public Guid Guid
		{
			get { return (Guid)Argument; }
		}

		public bool Boolean
		{
			get { return (bool) Argument; }
		}

		public int Int
		{
			get { return (int) Argument; }
		}
        
        public DateTime DateTime
	    {
            get { return (DateTime)Argument; }
	    }

	    /// <summary>
	    /// Shadows the base Argument with Params[0]; an empty array throws here, and a value of
	    /// another type fails in the typed getter's cast.
	    /// </summary>
	    public object Argument
	    {
	        get { return Params[0]; }
	    }

        public object[] Params
	    {
            get { return (object[]) base.Argument; }
	    }
	}
}
