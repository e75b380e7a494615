/*
 * Multi-binding subclass whose FromData and ToData do nothing, so it moves no values in either
 * direction itself.
 */
namespace solbeBex.Client.Presentation.jBinding {
    public class jBindingCollection : jMultiBinding {
        
        public jBindingCollection() {
        }

        internal override void FromData() {
        }

        internal override void ToData() {
        }
    }
}
