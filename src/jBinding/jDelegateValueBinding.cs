/*
 * Supplies a read-only binding's value from a ProvideValue event handler instead of a source path.
 * GetValueForTarget raises the event and passes the handler's result through Convert.
 */
using System;

namespace solbeBex.Client.Presentation.jBinding
{    public class jDelegateValueBinding : jReadOnlyBinding
    {
        public event EventHandler<GenericEventArgs<object>> ProvideValue;
        public object InvokeProvideValue()
        {
            var handler = ProvideValue;
            if (handler != null)
            {
                var args = new GenericEventArgs<object>();
                // All subscribers share one args object, so the last handler to set Parameter
                // wins. With none subscribed, null is converted.
                handler(this, args);
                return args.Parameter;
            }
            else return null;
            
        }


        public override object GetValueForTarget()
        {

            return Convert(InvokeProvideValue());
        }
    }
}
