/*
 * Custom equality test between two objects that returns true when they are equal.
 */
namespace solbeBex.Client.Presentation.BaseControl.Selection
{
    public delegate bool IsObjectsEqualsDelegate(object obj1, object obj2);
}
