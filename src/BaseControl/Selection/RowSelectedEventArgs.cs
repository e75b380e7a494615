using System;

namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    /// <summary>
    /// Аргументы события <see cref="EventHandler{TEventArgs}"/>
    /// </summary>
    public partial class RowSelectedEventArgs : EventArgs
    {
        #region Constructors (1) 

        /// <summary>
        /// Инициализирует новый экземпляр класса <see cref="RowSelectedEventArgs"/>
        /// </summary>
        /// <param name="selectedRow">Строка данных.</param>
        public RowSelectedEventArgs(object selectedRow)
        {
            SelectedRow = selectedRow;
        }

        #endregion Constructors 

        #region Properties (1) 

        /// <summary>
        /// Строка данных.
        /// </summary>
        /// <value>Строка данных.</value>
        public object SelectedRow { get; private set; }

        #endregion Properties 
    }
}
