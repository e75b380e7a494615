using System;
using System.Collections;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.BaseControl.Selection {

    /// <summary>
    /// A grid whose selected rows can be read and whose selection changes are raised as events.
    /// </summary>
    public interface ISelectableGrid {
        GridSelectionMode SelectionMode { get; set; }
        event EventHandler<RowSelectedEventArgs> RowSelected;
        event EventHandler SelectionChanged;
        /// <summary>
        /// Returns the rows selected at the moment of the call.
        /// Callers check both null and empty before using the result.
        /// </summary>
        object[] GetSelectedRows();
        Control GetControl();
        IEnumerable ItemsSource { get; set; }
    }
}
