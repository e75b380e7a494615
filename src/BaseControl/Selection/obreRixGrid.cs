/*
 * Extends DataGrid with three hidden leading columns (a single-select column, a checkbox column
 * and a details button) and with its own selection events. SelectionMode chooses which select
 * column is visible, and the getter reads that choice back from the columns' visibility. In
 * multi-row mode the checked rows live in SelectedRows instead of the base selection, and each
 * checkbox restores its state from that list when it loads. When rows unload and load, the
 * validation bindings inside them are unbound and later rebound through the binding-to-row map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Controls;
using System.Windows.Input;
using solbeBex.Client.Presentation.jBinding;
using solbeBex.Client.Utility;

namespace solbeBex.Client.Presentation.BaseControl.Selection {
    public class obreRixGrid : DataGrid, ISelectableGrid {
        /// <summary>
        /// Holds the rows checked in multi-row mode, separate from the base SelectedItems, which
        /// stays in single mode.
        /// </summary>
        protected ObservableCollection<object> SelectedRows;

        private SingleSelectColumn _singleSelectColumn;
        private MultiSelectColumn _multiSelectColumn;
        private ShowDetailsColumn _showDetailsColumn;

        public obreRixGrid() {
            SelectedRows = new ObservableCollection<object>();

            // DisplayIndex 0, 1 and 2 keep the three helper columns ahead of any column added
            // later, and all three start collapsed until SelectionMode or
            // IsShowDetailsButtonVisible shows them.
            _singleSelectColumn = new SingleSelectColumn {
                                                             CanUserResize = false,
                                                             CanUserReorder = false,
                                                             CanUserSort = false,
                                                             DisplayIndex = 0,
                                                             Visibility = Visibility.Collapsed
                                                         };
            _multiSelectColumn = new MultiSelectColumn {
                                                           CanUserReorder = false,
                                                           CanUserResize = false,
                                                           CanUserSort = false,
                                                           DisplayIndex = 1,
                                                           Visibility = Visibility.Collapsed
                                                       };
            _showDetailsColumn = new ShowDetailsColumn {
                                                           Visibility = Visibility.Collapsed,
                                                           DisplayIndex = 2
                                                       };

            // base is needed because this class hides DataGrid's SelectionChanged with its own
            // plain EventHandler event.
            base.SelectionChanged += OnSelectionChanged;
            UnloadingRow += OnUnloadingRow;
            LoadingRow += OnloadingRow;
            // Both select columns end in this class's events: a single-select click raises
            // RowSelected, and a checkbox change updates SelectedRows and raises SelectionChanged.
            _singleSelectColumn.RowSelected += OnSingleSelectColumnOnRowSelected;
            _multiSelectColumn.RowSelected += OnMultiSelectColumnOnRowSelected;
            _multiSelectColumn.RowUnselected += OnMultiSelectColumnOnRowUnselected;
            _multiSelectColumn.CheckBox_Loaded += OnMultiSelectColumnOnCheckBoxLoaded;
            _showDetailsColumn.CellClick += ShowDetailsColumnOnCellClick;

            Columns.Add(_singleSelectColumn);
            Columns.Add(_multiSelectColumn);
            Columns.Add(_showDetailsColumn);

            AutoGenerateColumns = false;
            // WPF's grid shows a new-item row by default; the Silverlight grid had none.
            CanUserAddRows = false;

            // The ancestor BaseControl is only looked up once the grid is in the tree, so rows
            // loaded before Loaded compare their bindings against null.
            Loaded += (sender, args) => { _baseControl = FindBaseControl(); };

            // Makes the grid use the DataGrid theme style, since none is keyed to this subclass.
            DefaultStyleKey = typeof(DataGrid);
        }

        /// <summary>
        /// In single-row mode Enter confirms the current row: RowSelected is raised with the first
        /// selected item, or nothing is raised when no row is selected.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e) {
            if (e.Key == Key.Enter) {
                if (SelectionMode == GridSelectionMode.SingleRow) {
                    object[] selectedRows = GetSelectedRows();
                    if (selectedRows.Length > 0) {
                        InvokeRowSelected(new RowSelectedEventArgs(selectedRows[0]));
                    }
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Enter is swallowed here in single-row mode, so the base grid never handles the key press
        /// that OnKeyUp turns into a row choice.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e) {
            if (e.Key == Key.Enter) {
                if (SelectionMode == GridSelectionMode.SingleRow) {
                    e.Handled = true;
                }
            }
            if (!e.Handled) base.OnKeyDown(e);
        }

        public event EventHandler<RowSelectedEventArgs> ShowDetailsClicked;

        /// <summary>
        /// Throws NotImplementedException when no handler is attached, so a grid that shows the
        /// details column must subscribe to ShowDetailsClicked.
        /// </summary>
        public void InvokeShowDetailsClicked(RowSelectedEventArgs e) {
            EventHandler<RowSelectedEventArgs> handler = ShowDetailsClicked;
            if (handler != null) handler(this, e);
            else {
                throw new NotImplementedException("You have to implement ShowDetailsClicked event");
            }
        }

        private void ShowDetailsColumnOnCellClick(object sender, RowSelectedEventArgs rowSelectedEventArgs) {
            InvokeShowDetailsClicked(rowSelectedEventArgs);
        }

        /// <summary>
        /// Maps each binding unbound during row unloading to the row it was in, so OnloadingRow can
        /// find and rebind it later. The initial capacity is 10.
        /// </summary>
        private readonly Dictionary<JBindingBase, DataGridRow> rows = new Dictionary<JBindingBase, DataGridRow>(10);

        /// <summary>
        /// Picks the bindings whose current data context is the unloading row's item and whose
        /// element lies inside this grid, then detaches them.
        /// </summary>
        private void OnUnloadingRow(object sender, DataGridRowEventArgs dataGridRowEventArgs) {
            var binds =
                jValidationBinding.BindControls.Where(c => c.Key.CurrentDataContext ==
                    dataGridRowEventArgs.Row.DataContext).ToArray
                    ();

            var existsControls = binds.Where(b => b.Key.UIElement != null)
                .Where(b => UIHelper.IsImplicitParent(b.Key.UIElement, this, true))
                .ToArray();

            foreach (var pair in existsControls) {
                pair.Key.Unbind();

                // Validation bindings also call FromData and clear their first error, so no stale
                // error stays on the detached control.
                if (pair.Key is jValidationBinding) {
                    ((jValidationBinding) (pair.Key)).FromData();
                    ((jValidationBinding) pair.Key).SetFirstError(null);
                }

                // A binding that is already mapped keeps its first row and is not added again.
                if (!rows.ContainsKey(pair.Key)) rows.Add(pair.Key, dataGridRowEventArgs.Row);
            }
        }

        /// <summary>
        /// keyValuePairs is a lazy query, so it scans the rows map again for each binding it tests.
        /// </summary>
        private void OnloadingRow(object sender, DataGridRowEventArgs e) {
            var keyValuePairs = rows.Where(r => r.Value == e.Row).Select(r => r.Key);

            var binds =
                jValidationBinding.BindControls.Where(b => keyValuePairs.Contains(b.Key));

            // Only bindings belonging to the same BaseControl as this grid are rebound.
            var existsControls =
                binds.Where(b => b.Key.BaseControl == _baseControl)
                    .ToArray();

            foreach (var pair in existsControls) {
                pair.Key.Bind();
            }
        }

        private BaseControl FindBaseControl() {
            return UIHelper.FindAncestor<BaseControl>(this);
        }

        /// <summary>
        /// Sets the checkbox from SelectedRows each time it loads, so a recreated checkbox shows
        /// whether its item is checked.
        /// </summary>
        private void OnMultiSelectColumnOnCheckBoxLoaded(object sender, EventArgs e) {
            var box = sender as CheckBox;
            if (box != null) {
                object dataCont = box.DataContext;

                var foundElement = SelectedRows.SingleOrDefault(sr => sr == dataCont ||
                                                                     IsObjectsEquals != null && IsObjectsEquals(sr, dataCont));
                if (foundElement != null) {
                    box.IsChecked = true;
                }
                else {
                    box.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// A row is found among the checked ones as the checkbox shows it: by reference or, when
        /// set, by IsObjectsEquals, so a reloaded copy unchecks its old entry and is never stored
        /// twice. SelectionChanged is raised only when the set really changes, so a duplicate
        /// select or unselect raises nothing.
        /// </summary>
        private void OnMultiSelectColumnOnRowUnselected(object sender, RowSelectedEventArgs rowSelectedEventArgs) {
            var stored = FindSelectedRow(rowSelectedEventArgs.RowObject);
            if (stored != null) {
                SelectedRows.Remove(stored);
                InvokeSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Returns the stored instance rather than the argument, so Remove gets the exact object
        /// kept in the list even when a different copy was clicked.
        /// </summary>
        private object FindSelectedRow(object row) {
            return SelectedRows.FirstOrDefault(sr => sr == row || IsObjectsEquals != null && IsObjectsEquals(sr, row));
        }

        private void OnMultiSelectColumnOnRowSelected(object sender, RowSelectedEventArgs selectedEventArgs) {
            if (FindSelectedRow(selectedEventArgs.RowObject) == null) {
                SelectedRows.Add(selectedEventArgs.RowObject);
                InvokeSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Showing the column is not enough on its own: a click then calls
        /// InvokeShowDetailsClicked, which needs a handler.
        /// </summary>
        public bool IsShowDetailsButtonVisible {
            get { return _showDetailsColumn.Visibility == Visibility.Visible; }
            set { _showDetailsColumn.Visibility = value ? Visibility.Visible : Visibility.Collapsed; }
        }

        private void OnSingleSelectColumnOnRowSelected(object o, RowSelectedEventArgs eventArgs) {
            InvokeRowSelected(new RowSelectedEventArgs(eventArgs.RowObject));
        }

        /// <summary>
        /// Base selection changes are forwarded only in single-row mode. In multi-row mode
        /// SelectionChanged comes from the checkbox handlers instead.
        /// </summary>
        private void OnSelectionChanged(object sender, SelectionChangedEventArgs args) {
            if (SelectionMode == GridSelectionMode.SingleRow) {
                InvokeSelectionChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Static, so one comparer set anywhere applies to every grid of this type.
        /// </summary>
        private static IsObjectsEqualsDelegate _isObjectsEquals;

        public static IsObjectsEqualsDelegate IsObjectsEquals
        {
            get { return _isObjectsEquals; }
            set { _isObjectsEquals = value; }
        }

        public void ClearSelectedRows() {
            SelectedRows.Clear();
        }

        public Control GetControl()
        {
            return this;
        }

        /// <summary>
        /// Because this hides the base property, only assignments made through an obreRixGrid
        /// reference run this setter. Without a comparer, old entries cannot match the new items,
        /// so the checked list is cleared.
        /// </summary>
        public new IEnumerable ItemsSource {
            get { return base.ItemsSource; }
            set {
                base.ItemsSource = value;
                if (IsObjectsEquals == null) {
                    SelectedRows.Clear();
                }
            }
        }

        /// <summary>
        /// None and SingleRow both read the base SelectedItems. MultiRow returns a copy of
        /// SelectedRows. For example, with two rows checked in MultiRow mode the result holds those
        /// two objects, whatever row the base grid highlights.
        /// </summary>
        public object[] GetSelectedRows() {
            if (SelectionMode == GridSelectionMode.SingleRow || SelectionMode == GridSelectionMode.None) {
                if (SelectedItems.Count == 0) return new object[] {};

                return SelectedItems.Cast<object>().ToArray();
            }
            if (SelectionMode == GridSelectionMode.MultiRow) {
                if (SelectedRows.Count == 0) return new object[] {};

                return SelectedRows.ToArray();
            }

            return new object[] {};
        }

        private bool isSelectable;
        private BaseControl _baseControl;

        private bool IsSelectable {
            get { return isSelectable; }
            set { isSelectable = value; }
        }

        /// <summary>
        /// IsSelectable comes first, so a visible select column still reports None while
        /// IsSelectable is false. Otherwise the single column wins if both are visible.
        /// </summary>
        public GridSelectionMode SelectionMode {
            get {
                if (!IsSelectable) return GridSelectionMode.None;

                if (_singleSelectColumn.Visibility == Visibility.Visible) return GridSelectionMode.SingleRow;

                if (_multiSelectColumn.Visibility == Visibility.Visible) return GridSelectionMode.MultiRow;

                return GridSelectionMode.None;
            }
            set {
                switch (value) {
                    // None leaves base.SelectionMode unchanged.
                    case GridSelectionMode.None:
                        IsSelectable = false;
                        _singleSelectColumn.Visibility = Visibility.Collapsed;
                        _multiSelectColumn.Visibility = Visibility.Collapsed;
                        break;
                    case GridSelectionMode.SingleRow:
                        base.SelectionMode = DataGridSelectionMode.Single;
                        IsSelectable = true;
                        _singleSelectColumn.Visibility = Visibility.Visible;
                        _multiSelectColumn.Visibility = Visibility.Collapsed;
                        break;
                    case GridSelectionMode.MultiRow:
                        // Multi-row keeps the base grid in Single mode, because multiple choice is
                        // tracked through the checkboxes and SelectedRows, not the base selection.
                        base.SelectionMode = DataGridSelectionMode.Single;
                        IsSelectable = true;
                        _singleSelectColumn.Visibility = Visibility.Collapsed;
                        _multiSelectColumn.Visibility = Visibility.Visible;
                        break;
                }
            }
        }

        public event EventHandler SelectionChanged;
        public event EventHandler<RowSelectedEventArgs> RowSelected;

        /// <summary>
        /// Both raisers copy the delegate to a local first, so a handler removed between the null
        /// check and the call cannot cause a null invocation.
        /// </summary>
        private void InvokeSelectionChanged(EventArgs e) {
            EventHandler handler = SelectionChanged;
            if (handler != null) handler(this, e);
        }

        private void InvokeRowSelected(RowSelectedEventArgs e) {
            EventHandler<RowSelectedEventArgs> handler = RowSelected;
            if (handler != null) handler(this, e);
        }
    }
}
