using System;
using System.Windows;
using System.Windows.Controls;


namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    /// <summary>
    /// Колонка для множественного выбора елементов в <see cref="jDataGrid"/> 
    /// </summary>
    public partial class MultiSelectColumn : DataGridTemplateColumn
    {

        #region Constructors (1) 

        /// <summary>
        /// Для корректной работы поведения множественного выбора добавьте <see cref="MultiSelectColumn"/> в неё, и используйте <see cref="RowSelectionHelper"/>.
        /// </summary>
        public MultiSelectColumn()
        {
            InitializeComponent();
        }

        #endregion Constructors 

        #region Events (3) 

        /// <summary>
        /// Происходит при выборе строки.
        /// </summary>
        public event EventHandler<RowSelectedEventArgs> RowSelected;

        /// <summary>
        /// Происходит при снятии выделения со строки.
        /// </summary>
        public event EventHandler<RowSelectedEventArgs> RowUnselected;

        /// <summary>
        /// Raised from both Loaded and layout updates, so subscribers can get it many times for the
        /// same check box.
        /// </summary>
        internal event EventHandler CheckBox_Loaded;

        #endregion Events 

        #region Methods (7) 

        /// <summary>
        /// Layout events also trigger the notification, so check boxes reused or re-laid out by the
        /// grid are reported again.
        /// </summary>
        private void checkBox_Layout(object sender, EventArgs e)
        {
            InvokeCheckBoxLoaded(sender);
        }

        private void checkBox_Loaded(object sender, RoutedEventArgs e)
        {
            InvokeCheckBoxLoaded(sender);
        }

        internal void InvokeCheckBoxLoaded(object sender)
        {
            var handler = CheckBox_Loaded;
            if (handler != null) handler(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Генерирует событие <see cref="RowUnselected"/> 
        /// </summary>
        /// <param name="row"></param>
        public void InvokeRowUnselected(object row)
        {
            var handler = RowUnselected;
            if (handler != null) handler(this, new RowSelectedEventArgs(row)); 
        }

        /// <summary>
        /// Генерирует событие <see cref="RowSelected"/> 
        /// </summary>
        /// <param name="row"></param>
        public void InvokeRowSelected(object row)
        {
            var handler = RowSelected;
            if (handler != null) handler(this, new RowSelectedEventArgs(row)); 
        }

        /// <summary>
        /// The row reported is the check box's DataContext, that is, the item bound to that grid
        /// row.
        /// </summary>
        private void row_Clicked(object sender, RoutedEventArgs e)
        {
            var fe = sender as FrameworkElement;
            if (fe != null) InvokeRowSelected(fe.DataContext);
        }

        private void row_unClicked(object sender, RoutedEventArgs e)
        {
            var fe = sender as FrameworkElement;
            if (fe != null) InvokeRowUnselected(fe.DataContext);
        }

        #endregion Methods 
    }
}
