using System;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    /// <summary>
    /// A grid whose selected rows can be read and whose selection changes are raised as events.
    /// </summary>
    public interface ISelectableGrid
    {
        /// <summary>
        /// Returns the rows selected at the moment of the call.
        /// </summary>
        object[] GetSelectedRows();
        GridSelectionMode SelectionMode { get; set; }
        event EventHandler SelectionChanged;
        event EventHandler<RowSelectedEventArgs> RowSelected;
    }
}
