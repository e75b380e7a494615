/*
 * Grid column whose cell click raises CellClick with the clicked row's data object, taken from the
 * sender's DataContext.
 */
using System;
using System.Windows;

namespace solbeBex.Client.Presentation.BaseControl.Selection {
    public partial class ShowDetailsColumn
        : System.Windows.Controls.DataGridTemplateColumn {

        public event EventHandler<RowSelectedEventArgs> CellClick;

        public ShowDetailsColumn() {
            InitializeComponent();
        }

        void Cell_Clicked(object sender, RoutedEventArgs e)
        {
            FrameworkElement fe = sender as FrameworkElement;

            InvokeCellClick(new RowSelectedEventArgs(fe.DataContext));
        }

        public void InvokeCellClick(RowSelectedEventArgs e)
        {
            EventHandler<RowSelectedEventArgs> handler = CellClick;
            // Copying the delegate first keeps the null check and the call on the same set of
            // handlers.
            if (handler != null) handler(this, e);

        }

    }
}
