/*
 * Two-way arithmetic converters built on jMathBaseConverter. Process applies the operation with
 * the operand and ProcessBack undoes it; for example, multiplying 3 by 4 gives 12, and converting
 * 12 back gives 3.
 */
namespace solbeBex.Client.Presentation.jBinding.BaseConverters.MathConverters
{
    /// <summary>
    /// Converts number by muliplying it to on operand
    /// </summary>
    public class jMultiplyConverter : jMathBaseConverter
    {
        public override double Process(double value, double operand)
        {
            return value * operand;
        }

        public override double ProcessBack(double value, double operand)
        {
            // With doubles, an operand of zero yields Infinity or NaN rather than an exception.
            return value / operand;
        }
    }

    public class jAddConverter : jMathBaseConverter
    {
        public override double Process(double value, double operand)
        {
            return value + operand;
        }

        public override double ProcessBack(double value, double operand)
        {
            return value - operand;
        }
    }
}
