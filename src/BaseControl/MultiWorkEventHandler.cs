/*
 * Delegate signature for handlers that receive MultiDoWorkEventArgs along with their sender.
 */
namespace solbeBex.Client.Presentation.BaseControl
{
    public delegate void MutliWorkEventHandler(object sender, MultiDoWorkEventArgs args);
}
