/*
 * Event arguments carrying one untyped value, set once in the constructor and read back through
 * Param.
 */
using System;

namespace solbeBex.Client.Presentation.Util
{
    public class OneParameterEventArgs : EventArgs
    {
        private object _param;
        public OneParameterEventArgs(object param)
        {
            _param = param;
        }

        public object Param
        {
            get
            {
                return _param;
            }
        }
    }
}
