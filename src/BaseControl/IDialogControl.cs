/*
 * Contract between a control shown in a dialog and the dialog that hosts it. The control reports a
 * single selection, several selections or a cancellation through events, and signals through
 * OkEnableChanged whether Ok is enabled. The host forwards its own Ok and Cancel clicks to the
 * control.
 */
using System.Windows;

namespace solbeBex.Client.Presentation.BaseControl
{
    public delegate void DataSelectedEventHandler(object sender, object data);
    public delegate void MultiDataSelectedEventHandler(object sender, System.Collections.Generic.IEnumerable<object> data);

    internal interface IDialogControl
    {
        event DataSelectedEventHandler DataSelected;
        event MultiDataSelectedEventHandler MultiDataSelected;
        event System.EventHandler CancelSelected;
        bool IsStandartOkCancelEnabled { get; }
        event BoolValueChangedHandler OkEnableChanged;
        void OkClicked();
        void CancelClicked();
        UIElement ParentWindow { get; set; }
        bool IsOkVisible { get; }
        object OkContent { get; }
        object CancelContent { get; }
        bool AutoSize { get; }
    }

    /// <summary>
    /// Carries only the new boolean value, with no sender.
    /// </summary>
    public delegate void BoolValueChangedHandler(bool val);
}
