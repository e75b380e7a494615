using System.Windows;
using System.Windows.Controls.Primitives;
using solbeBex.Client.Presentation.BaseControl.DialogMessage;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    /// <summary>
    /// Окно, которое позволяет пользователю выбрать элемен из списка (таблицы ReadOnlyListViewColumnControl)
    /// </summary>
    public class SelectControl
        : DialogControl {

        /// <summary>
        /// Доступна ли кнопка, если выбор не возможен?
        /// Переопределите, чтобы указать, возможна ли доступность
        /// </summary>
        public virtual bool IsStandartOkCancelEnabledWhenNotSelectable
        {
            get { return false; }
        }

        /// <summary>
        /// Переопределите этот метод, что делать при нажатии кнопки,
        /// если выбор не возможен
        /// </summary>
        public virtual void OkClickedWhenNotSelectable()
        {
            throw new System.NotImplementedException("Необходимо переопределить OkCLickedWhenNotSelectable");
        }

        /// <summary>
        /// With selection off, OK is delegated to OkClickedWhenNotSelectable, which throws unless
        /// overridden.
        /// </summary>
        public override void OkClicked() {
            if (SelectionMode == GridSelectionMode.None)
            {
                OkClickedWhenNotSelectable();
            }
            else
            {
                ISelectableGrid grid = TryGetSelectableGrid();
                object[] array = grid.GetSelectedRows();
                // With nothing selected, OK only refreshes the error text and leaves the dialog
                // open.
                if (array == null || array.Length == 0)
                {
                    UpdateHasSelection();
                    return;
                }
                switch (SelectionMode)
                {
                    case GridSelectionMode.None:
                        OkClickedWhenNotSelectable();
                        break;
                    case GridSelectionMode.SingleRow:
                        // Single selection reports only the first selected row.
                        InvokeDataSelected(array[0]);
                        return;
                    case GridSelectionMode.MultiRow:
                        InvokeMultiDataSelected(array);
                        return;
                }
            }
        }


        /// <summary>
        /// Each handler is attached once, however often SelectionMode is set.
        /// </summary>
        protected void BindGrid()
        {
            ISelectableGrid grid = TryGetSelectableGrid();
            grid.SelectionChanged -= Grid_SelectionChanged;
            grid.SelectionChanged += Grid_SelectionChanged;
            grid.RowSelected -= Grid_RowSelected;
            grid.RowSelected += Grid_RowSelected;
            UpdateHasSelection();
        }

        private void Grid_SelectionChanged(object sender, System.EventArgs args)
        {
            UpdateHasSelection();
        }

        private void Grid_RowSelected(object sender, RowSelectedEventArgs args)
        {
            switch (SelectionMode)
            {
                case GridSelectionMode.MultiRow:
                    InvokeMultiDataSelected(new object[] { args.RowObject });
                    break;
                case GridSelectionMode.SingleRow:
                default:
                    InvokeDataSelected(args.RowObject);
                    break;
            }
        }
        

        #region Public Properties

        public override bool AutoSize
        {
            get { return false; }
        }

        private void UpdateHasSelection()
        {
            ISelectableGrid grid = TryGetSelectableGrid();
            object[] array = grid.GetSelectedRows();
            if (array == null || array.Length == 0)
            {
                // A non-null CustomError marks the dialog as having no valid selection.
                CustomError = "Необходимо выбрать записи";
            }
            else
            {
                 CustomError = null;
            }
        }

        public GridSelectionMode SelectionMode
        {
            get
            {
                return TryGetSelectableGrid().SelectionMode;
            }
            set
            {
                TryGetSelectableGrid().SelectionMode = value;
                // Handlers are bound only for modes that allow selection.
                if (value != GridSelectionMode.None) BindGrid();
            }
        }

        public virtual ISelectableGrid GetSelectableGrid() {
            throw new System.NotImplementedException("Необходимо переопределить GetSelectableGrid");
        }

        /// <summary>
        /// Используйте этот метод, чтобы получить таблицу, это позволит перебросить NullRef эксепшен
        /// </summary>
        /// <returns></returns> 
        public ISelectableGrid TryGetSelectableGrid() {
            var r = GetSelectableGrid();
            // Turns a missing grid into an exception with a clear message instead of a later null
            // dereference.
            if (r == null) throw new System.NullReferenceException("Необходимо указать существующую таблицу ISelectableGrid");
            return r;
        }

        public override bool IsStandartOkCancelEnabled {
            get {
                // Standard buttons are always on when selection is possible; otherwise the
                // subclass decides.
                return SelectionMode == GridSelectionMode.None
                           ? IsStandartOkCancelEnabledWhenNotSelectable
                           : true ;
            }
        }
        /// <summary>
        /// Видна ли кнопка, если выбор не возможен?
        /// Переопределите, чтобы указать, возможны ли два диалога
        /// </summary>
        public virtual bool IsOkVisibleWhenNotSelectable
        {
            get { return false; }
        }

        /// <summary>
        /// Переопределите, чтобы установить кнопку отмены, 
        /// если выбор не возможен
        /// </summary>
        public virtual object CancelContentWhenNotSelectable
        {
            get { return base.CancelContent; }
        }
        /// <summary>
        /// Переопределите, чтобы установить кнопку подтвердить,
        /// если выбор не возможен
        /// </summary>
        public virtual object OkContentWhenNotSelectable
        {
            get { return base.OkContent; }
        }
        
        /// <summary>
        /// Определяет видимость кнопки в зависимости
        /// от выбора. если выбор не возможен, рекомендуется переопределить
        /// свойства IsOkVisibleWhenNotSelectable
        /// </summary>
        public override bool IsOkVisible
        {
            get
            {
                return SelectionMode == GridSelectionMode.None
                           ? IsOkVisibleWhenNotSelectable
                           :true;
            }
        }

        /// <summary>
        /// содержание кнопки Ok
        /// </summary>
        public override object OkContent
        {
            get
            {
                return SelectionMode == GridSelectionMode.None
                           ? OkContentWhenNotSelectable
                           : "Принять";
            }
        }

        /// <summary>
        /// содержание кнопки Cancel
        /// </summary>
        public override object CancelContent
        {
            get
            {
                return SelectionMode == GridSelectionMode.None
                            ? CancelContentWhenNotSelectable
                            : "Отмена";
            }
        }

        #endregion
    }
}
