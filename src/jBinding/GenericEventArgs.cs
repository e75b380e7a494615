/*
 * Event arguments that carry one settable value of type T.
 */
using System;

namespace solbeBex.Client.Presentation.jBinding {
    public class GenericEventArgs<T>
        : EventArgs {

        public GenericEventArgs() { }
        public GenericEventArgs(T parameter) {
            Parameter = parameter;
        }

        public T Parameter { get; set; }
        
    }
}
