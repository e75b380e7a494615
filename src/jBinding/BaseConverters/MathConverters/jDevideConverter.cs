/*
 * Divides the bound value by Operand and multiplies on the way back, e.g. 10 with Operand 4 shows
 * 2.5, and 2.5 returns as 10.
 */
namespace solbeBex.Client.Presentation.jBinding.BaseConverters.MathConverters
{
    public class jDevideConverter : jMathBaseConverter
    {
        #region Methods (2) 

        // Public Methods (2) 

        public override double Process(double value, double operand)
        {
            return value / operand;
        }

        public override double ProcessBack(double value, double operand)
        {
            return value * operand;
        }

        #endregion Methods 
    }
}
