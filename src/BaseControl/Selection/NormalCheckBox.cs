/*
 * A CheckBox that re-raises each of its LayoutUpdated events as LayoutUpdatedNormal, passing
 * itself as the sender and empty arguments.
 */
using System;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    public class NormalCheckBox : CheckBox
    {
        public NormalCheckBox()
        {
            this.LayoutUpdated += this.OnLayoutUpdated;
        }

        private void OnLayoutUpdated(object sender, EventArgs eventArgs)
        {
            this.InvokeLayoutUpdatedNormal();
        }

        public event EventHandler LayoutUpdatedNormal;

        public void InvokeLayoutUpdatedNormal()
        {
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot leave a null to invoke.
            EventHandler handler = this.LayoutUpdatedNormal;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
