/*
 * Combines several binding values with AND or OR, counting any value that is not a bool as false.
 * With no values, or an OperatorType that neither case handles, the result is DefaultValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters.BaseMultiConverter
{
    public class jBooleansMultiConverter : IMultiConverter
    {
        public object Convert(object[] values)
        {
            IEnumerable<bool> vals;
            try
            {
                vals = values.Select(v => (v as bool?) ?? false);
            }
            catch (InvalidCastException)
            {
                return DefaultValue;

            }


            var result = DefaultValue;


            switch (OperatorType)
            {
                case BooleanOperatorType.And:
                    // For AND, true and null give false; for OR, a string and true give true. An
                    // empty list returns DefaultValue rather than the identity value of the
                    // operator.
                    if (vals.Count() == 0)
                    {
                        return DefaultValue;
                    }

                    result = true;
                    foreach (var v in vals)
                    {
                        result = result && v;
                    }
                    break;
                case BooleanOperatorType.Or:
                    if (vals.Count() == 0)
                    {
                        return DefaultValue;
                    }

                    result = false;
                    foreach (var v in vals)
                    {
                        result = result || v;

                    }

                    break;

            }
            return result;
        }

        public BooleanOperatorType OperatorType { get; set; }
        public bool DefaultValue { get; set; }
    }
}
