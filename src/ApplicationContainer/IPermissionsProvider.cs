/*
 * Supplies the permission set as a plain array of integers.
 */
namespace solbeBex.Client.Presentation.ApplicationContainer
{
    public interface IPermissionsProvider
    {
        int[] GetPermissionSet();
    }
}
