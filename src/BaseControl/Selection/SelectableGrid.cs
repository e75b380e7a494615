/*
 * Extends the WPF DataGrid with three leading columns: a single-select column, a checkbox
 * multi-select column and a show-details column, all collapsed until switched on. SelectionMode
 * picks which select column shows and which source counts as the selection. In SingleRow mode that
 * is the DataGrid's own selected items; in MultiRow mode it is the SelectedRows collection, filled
 * by the checkbox column's tick and untick events. Both sources surface through one
 * SelectionChanged event and GetSelectedRows, and the static IsObjectsEquals delegate matches rows
 * across reloads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using solbeBex.Client.Presentation.jBinding;
using solbeBex.Client.Utility;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    public class SelectableGrid : DataGrid, ISelectableGrid
    {
        /// <summary>
        /// Ticked items in MultiRow mode, kept apart from the DataGrid's own SelectedItems, which
        /// the SelectionMode setter holds to single selection.
        /// </summary>
        protected ObservableCollection<object> SelectedRows;
        private SingleSelectColumn _singleSelectColumn;
        private MultiSelectColumn _multiSelectColumn;
        private ShowDetailsColumn _showDetailsColumn;
        /// <summary>
        /// Backing value of IsSelectable; false makes SelectionMode report None whatever the
        /// columns show.
        /// </summary>
        private bool isSelectable;

        public SelectableGrid()
        {
            SelectedRows = new ObservableCollection<object>();

            // DisplayIndex 0, 1 and 2 keep the helper columns ahead of the data columns. All three
            // start collapsed, so none shows until SelectionMode or IsShowDetailsButtonVisible
            // turns it on.
            _singleSelectColumn = new SingleSelectColumn { CanUserResize = false, CanUserReorder = false, CanUserSort = false, DisplayIndex = 0, Visibility = Visibility.Collapsed };

            _multiSelectColumn = new MultiSelectColumn { CanUserReorder = false, CanUserResize = false, CanUserSort = false, DisplayIndex = 1, Visibility = Visibility.Collapsed };

            _showDetailsColumn = new ShowDetailsColumn { Visibility = Visibility.Collapsed, DisplayIndex = 2 };

            // Hooks the DataGrid's own event, which the SelectionChanged declared below hides;
            // OnSelectionChanged forwards base changes only in SingleRow mode.
            base.SelectionChanged += OnSelectionChanged;

            // Row unloading is used to release validation bindings tied to that row's item.
            UnloadingRow += OnUnloadingRow;

            _singleSelectColumn.RowSelected += OnSingleSelectColumnOnRowSelected;
            _multiSelectColumn.RowSelected += OnMultiSelectColumnOnRowSelected;
            _multiSelectColumn.RowUnselected += OnMultiSelectColumnOnRowUnselected;
            _multiSelectColumn.CheckBox_Loaded += OnMultiSelectColumnOnCheckBoxLoaded;
            _showDetailsColumn.CellClick += ShowDetailsColumnOnCellClick;

            Columns.Add(_singleSelectColumn);
            Columns.Add(_multiSelectColumn);
            Columns.Add(_showDetailsColumn);

            // Only the explicitly added columns appear; items are not turned into columns
            // automatically.
            AutoGenerateColumns = false;
        }

        public event EventHandler<RowSelectedEventArgs> ShowDetailsClicked;

        /// <summary>
        /// call this to maintain events interation
        /// </summary>
        public void InvokeShowDetailsClicked(RowSelectedEventArgs e)
        {
            // With no subscriber this throws NotImplementedException, so a show-details click on a
            // grid nobody listens to fails loudly instead of doing nothing.
            EventHandler<RowSelectedEventArgs> handler = ShowDetailsClicked;
            if (handler != null)

                handler(this, e);

            else
                throw new NotImplementedException("You have to implement ShowDetailsClicked event");
        }

        private void ShowDetailsColumnOnCellClick(object sender, RowSelectedEventArgs rowSelectedEventArgs)
        {
            InvokeShowDetailsClicked(rowSelectedEventArgs);
        }

        void OnUnloadingRow(object sender, DataGridRowEventArgs dataGridRowEventArgs)
        {
            // Picks the validation bindings whose data context is the unloading row's item and
            // whose element lies inside this grid according to UIHelper.IsImplicitParent, so
            // bindings of other grids showing the same item are left alone; ToArray fixes the list
            // before any Kill call.
            var bindings = jValidationBinding.BindControls.Where(b => b.Key.CurrentDataContext == dataGridRowEventArgs.Row.DataContext).Where(b => b.Key.UIElement != null && UIHelper.IsImplicitParent(b.Key.UIElement, this)).ToArray();

            foreach (var binding in bindings)
            {
                binding.Key.Kill();
            }
        }

        private void OnMultiSelectColumnOnCheckBoxLoaded(object sender, EventArgs e)
        {
            // Each time a row's checkbox loads, its tick is rebuilt from SelectedRows, so the
            // stored set, not the checkbox, decides what shows as ticked.
            var checkBox = sender as CheckBox;

            if (checkBox != null)
            {
                var dataCont = checkBox.DataContext;

                var foundElement = SelectedRows.SingleOrDefault(sr => sr == dataCont || (IsObjectsEquals != null && IsObjectsEquals.Invoke(sr, dataCont)));

                if (foundElement != null)
                {
                    checkBox.IsChecked = true;
                }
                else
                {
                    checkBox.IsChecked = false;
                }
            }
        }

        void OnMultiSelectColumnOnRowUnselected(object sender, RowSelectedEventArgs rowSelectedEventArgs)
        {
            // Raises SelectionChanged only when the set really changes, so repeated unticks stay
            // silent. The stored row is the one the checkbox matched, a reloaded copy's old entry too.
            var stored = FindSelectedRow(rowSelectedEventArgs.RowObject);
            if (stored != null)
            {
                SelectedRows.Remove(stored);
                InvokeSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Null when nothing matches. A match is the same reference or, with IsObjectsEquals set,
        /// any entry the delegate calls equal to the row, such as a fresh copy of an item after the
        /// list was reloaded.
        /// </summary>
        private object FindSelectedRow(object row)
        {
            return SelectedRows.FirstOrDefault(sr => sr == row || (IsObjectsEquals != null && IsObjectsEquals.Invoke(sr, row)));
        }

        void OnMultiSelectColumnOnRowSelected(object sender, RowSelectedEventArgs selectedEventArgs)
        {
            // Duplicate ticks, a reloaded copy of a ticked item among them, are ignored so each
            // item is stored once.
            if (FindSelectedRow(selectedEventArgs.RowObject) == null)
            {
                SelectedRows.Add(selectedEventArgs.RowObject);
                InvokeSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Only toggles the show-details column; clicks on it go through ShowDetailsClicked, which
        /// must have a subscriber.
        /// </summary>
        public bool IsShowDetailsButtonVisible
        {
            get { return (_showDetailsColumn.Visibility == Visibility.Visible); }
            set
            {
                _showDetailsColumn.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Single-select clicks leave SelectedRows alone and are passed on as RowSelected, with a
        /// new args object carrying the same row.
        /// </summary>
        void OnSingleSelectColumnOnRowSelected(object o, RowSelectedEventArgs eventArgs)
        {
            InvokeRowSelected(new RowSelectedEventArgs(eventArgs.RowObject));
        }

        void OnSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
            // In MultiRow mode the checkbox handlers raise SelectionChanged themselves, so base
            // DataGrid changes are not forwarded; in None mode they are dropped as well.
            if (SelectionMode == GridSelectionMode.SingleRow)
            {
                InvokeSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Static, so one delegate serves every SelectableGrid. When it is null, items match only
        /// by reference and a new ItemsSource wipes the stored selection.
        /// </summary>
        public static IsObjectsEqualsDelegate IsObjectsEquals { get; set; }
        public void ClearSelectedRows()
        {
            // Raises no SelectionChanged, unlike the checkbox handlers.
            SelectedRows.Clear();
        }

        public Control GetControl()
        {
            return this;
        }

        /// <summary>
        /// Hides the DataGrid property, so this setter runs only when assigned through a
        /// SelectableGrid reference and not through a DataGrid one.
        /// </summary>
        public new IEnumerable ItemsSource
        {
            get { return base.ItemsSource; }
            set
            {
                base.ItemsSource = value;

                // For example, with A and B ticked and a new list holding copies A2 and B2: with
                // no delegate, GetSelectedRows returns empty; with a delegate that equates A and
                // A2, the A2 checkbox loads ticked.
                if (IsObjectsEquals == null)
                {
                    SelectedRows.Clear();
                }
            }
        }

        public object[] GetSelectedRows()
        {
            // None is grouped with SingleRow, so it returns whatever the DataGrid itself has
            // selected.
            if (SelectionMode == GridSelectionMode.SingleRow || SelectionMode == GridSelectionMode.None)
            {
                if (SelectedItems.Count == 0)
                {
                    return new object[0];
                }
                else
                {
                    return SelectedItems.Cast<object>().ToArray();
                }
            }
            // Returns a copy of the checkbox set, so callers changing the array do not change
            // SelectedRows.
            if (SelectionMode == GridSelectionMode.MultiRow)
            {
                if (SelectedRows.Count == 0)
                {
                    return new object[0];
                }
                else
                {
                    return SelectedRows.ToArray();
                }
            }
            return new object[0];
        }

        bool IsSelectable
        {
            get { return isSelectable; }
            set { isSelectable = value; }
        }

        public new GridSelectionMode SelectionMode
        {
            get
            {
                // Derived from state rather than stored. After setting MultiRow, IsSelectable is
                // true, the single column is collapsed and the multi column is visible, so the
                // getter returns MultiRow.
                if (!IsSelectable)
                {
                    return GridSelectionMode.None;
                }

                if (_singleSelectColumn.Visibility == Visibility.Visible)
                {
                    return GridSelectionMode.SingleRow;
                }
                if (_multiSelectColumn.Visibility == Visibility.Visible)
                {
                    return GridSelectionMode.MultiRow;
                }
                return GridSelectionMode.None;
            }
            set
            {
                switch (value)
                {
                    case GridSelectionMode.None:
                        IsSelectable = false;
                        _singleSelectColumn.Visibility = Visibility.Collapsed;
                        _multiSelectColumn.Visibility = Visibility.Collapsed;
                        break;
                    case GridSelectionMode.SingleRow:
                        // The DataGrid is held to single selection in both modes; multi-row
                        // selection comes from the checkbox column, not from the grid's own row
                        // selection.
                        base.SelectionMode = DataGridSelectionMode.Single;
                        IsSelectable = true;
                        _singleSelectColumn.Visibility = Visibility.Visible;
                        _multiSelectColumn.Visibility = Visibility.Collapsed;
                        break;
                    case GridSelectionMode.MultiRow:
                        base.SelectionMode = DataGridSelectionMode.Single;
                        IsSelectable = true;
                        _singleSelectColumn.Visibility = Visibility.Collapsed;
                        _multiSelectColumn.Visibility = Visibility.Visible;
                        break;
                }
            }
        }

        /// <summary>
        /// Occurs when the selected rows are changed.
        /// </summary>
        public new event EventHandler SelectionChanged;
        /// <summary>
        /// Calls this method to maintain events iteration.
        /// </summary>
        void InvokeSelectionChanged(EventArgs e)
        {
            EventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Occurs when a previously unselected row is selected.
        /// </summary>
        public event EventHandler<RowSelectedEventArgs> RowSelected;
        /// <summary>
        /// Calls this method to maintain events iteration.
        /// </summary>
        private void InvokeRowSelected(RowSelectedEventArgs e)
        {
            EventHandler<RowSelectedEventArgs> handler = RowSelected;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
