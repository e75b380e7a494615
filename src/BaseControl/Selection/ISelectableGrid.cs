using System;
using System.Collections;
using System.Windows.Controls;

namespace solbeBex.Client.Presentation.BaseControl.Selection {

    public interface ISelectableGrid {
        GridSelectionMode SelectionMode { get; set; }
        event EventHandler<RowSelectedEventArgs> RowSelected;
        event EventHandler SelectionChanged;
        /// <summary>
        /// Callers check both null and empty before using the result.
        /// </summary>
        object[] GetSelectedRows();
        Control GetControl();
        IEnumerable ItemsSource { get; set; }
    }
}
