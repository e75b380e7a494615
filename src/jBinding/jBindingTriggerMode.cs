/*
 * When a binding pushes its value: on key-up and lost focus, on a focus change, or only on an
 * explicit call.
 */
namespace solbeBex.Client.Presentation.jBinding
{
    public enum jBindingTriggerMode
    {
        OnKeyUpAndLostFocus,
        OnFocusChanged,
        OnUpdateCall
    }
}
