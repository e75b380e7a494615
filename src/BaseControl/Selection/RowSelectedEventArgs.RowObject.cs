/*
 * Adds RowObject, a read-only alias that returns the SelectedRow value.
 */
using System;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    public partial class RowSelectedEventArgs : EventArgs
    {
        public object RowObject
        {
            get { return SelectedRow; }
        }
    }
}
