using System;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    /// <summary>
    /// Carries the row object of the row that was selected.
    /// </summary>
    public class RowSelectedEventArgs : EventArgs
    {
        private readonly object _rowObject;

        public RowSelectedEventArgs(object rowObject)
        {
            _rowObject = rowObject;
        }

        public object RowObject
        {
            get { return _rowObject; }
        }
    }
}
