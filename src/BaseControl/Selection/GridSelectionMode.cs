/*
 * Row selection modes for a grid: none, a single row, or multiple rows.
 */
namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    public enum GridSelectionMode
    {
        None,
        SingleRow,
        MultiRow
    }
}
