/*
 * Feeds the values of several child bindings into a jBooleansMultiConverter that the constructor
 * installs, and exposes that converter's Operator and DefaultValue as properties of the binding
 * itself. The default element property path it reports is Visibility.
 */
using solbeBex.Client.Presentation.jBinding.BaseConverters.BaseMultiConverter;

namespace solbeBex.Client.Presentation.jBinding
{
    public class jBooleansBinding : jMultiBinding
    {
        public jBooleansBinding()
            : this(null)
        { }

        public jBooleansBinding(string elementPropertyPath)
            : base(elementPropertyPath)
        { base.MultiConverter = new jBooleansMultiConverter(); }

        /// <summary>
        /// Operator and DefaultValue go through this cast, so they need base.MultiConverter to
        /// still hold a jBooleansMultiConverter.
        /// </summary>
        protected new jBooleansMultiConverter MultiConverter { get { return (jBooleansMultiConverter)base.MultiConverter; } }
        public BooleanOperatorType Operator { get { return MultiConverter.OperatorType; } set { MultiConverter.OperatorType = value; } }
        public bool DefaultValue { get { return MultiConverter.DefaultValue; } set { MultiConverter.DefaultValue = value; } }

        protected override string GetDefaultElementPropertyPath(System.Windows.FrameworkElement element)
        {
            return "Visibility";
        }
    }
}
