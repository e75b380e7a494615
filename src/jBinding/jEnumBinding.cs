/*
 * Read-only binding that installs a jEnumConverter at construction; every constructor calls
 * Construct to do this. Assigning Converter does not replace that converter: the assigned one goes
 * into the jEnumConverter's inner Converter slot and is chained after it. The getter goes on
 * returning base.Converter, not the value that was assigned.
 */
using System;
using System.Windows;
using solbeBex.Client.Presentation.jBinding.Enum;

namespace solbeBex.Client.Presentation.jBinding
{
    public class jEnumBinding : jReadOnlyBinding
    {
        public jEnumBinding()
        {
            Construct();
        }

        public jEnumBinding(string elementPropertyPath) : base(elementPropertyPath)
        {
            Construct();
        }

        public jEnumBinding(string elementPropertyPath, string dataContextPropertyPath)
            : base(elementPropertyPath, dataContextPropertyPath)
        {
            Construct();
        }

        void Construct()
        {
            base.Converter = new jEnumConverter();
        }

        public System.Windows.Data.IValueConverter Converter
        {
            get
            {
                return base.Converter;
            }
            set
            {
                var converter = (jChainConverter)base.Converter;
                converter.Converter = value;
            }
        }
    }
}
