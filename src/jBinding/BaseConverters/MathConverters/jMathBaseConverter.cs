/*
 * Base for chainable arithmetic converters. Both directions parse the value's text as a double,
 * apply Process or ProcessBack with Operand, and convert the result toward the incoming value's
 * own runtime type. A subtracting converter is included, whose ProcessBack undoes Process.
 */
using System;
using System.Globalization;
using solbeBex.Utility.Extensions;

namespace solbeBex.Client.Presentation.jBinding.BaseConverters.MathConverters
{
    public abstract class jMathBaseConverter : jChainConverter
    {
        #region Properties (2) 

        public override Type ThisType { get { return typeof(double); } }
        /// <summary>
        /// Defaults to 0, which leaves a subtracting converter's value unchanged.
        /// </summary>
        public double Operand { get; set; }
        #endregion Properties 

        #region Methods (6) 

        // Public Abstract Methods (2) 

        public abstract double Process(double value, double operand);
        public abstract double ProcessBack(double value, double operand);

        // Public Methods (2) 

        public override object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Null passes through in both directions.
            if (value == null) return null;
            return DoOperation(value);
        }

        // Private Methods (2) 

        private object DoOperation(object value)
        {
            // The result follows the value's type, not targetType: with jMinusConverter and
            // Operand 3, an int 10 yields 7.0, which CastOrConvert turns toward int.
            var resultType = value.GetType();
            double val;
            // double.TryParse reads the text with the current culture's number format; text it
            // cannot parse throws InvalidCastException.
            if (double.TryParse(value.ToString(), out val))
            {
                var result = Process(val, Operand);
                return result.CastOrConvert(resultType);
            }
            throw new InvalidCastException("Can not understand source value as double value");
        }
        private object DoBackOperation(object value)
        {
            var resultType = value.GetType();
            double val;
            if (double.TryParse(value.ToString(), out val))
            {
                var result = ProcessBack(val, Operand);
                return result.CastOrConvert(resultType);
            }
            throw new InvalidCastException("Can not understand source value as double value");
        }

        public override object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) return null;
            return DoBackOperation(value);
        }


        #endregion Methods 
    }

    public class jMinusConverter : jMathBaseConverter
    {
        #region Methods (2) 

        // Public Methods (2) 

        public override double Process(double value, double operand)
        {
            // With Operand 3, a source of 10 shows 7, and ConvertBack adds 3 to return 10.
            return value - operand;
        }

        public override double ProcessBack(double value, double operand)
        {
            return value + operand;
        }

        #endregion Methods 
    }
    
}
