/*
 * Event arguments that carry two settable values. SuperWorker uses the pair to pass an exception
 * in and get a replacement message exception out.
 */
using System;

namespace solbeBex.Client.Presentation.jBinding
{
    public class GenericEventArgs2<T1, T2>
        : EventArgs
    {
        public GenericEventArgs2() { }
        public GenericEventArgs2(T1 parameter1, T2 parameter2)
        {
            Parameter2 = parameter2;
            Parameter1 = parameter1;
        }

        public T1 Parameter1 { get; set; }
        public T2 Parameter2 { get; set; }
    }
}
