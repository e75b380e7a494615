/*
 * Adds a password change, taking the old and new passwords, to the ISecurityManager operations.
 */
namespace solbeBex.Client.Presentation.ApplicationContainer
{
    public interface IPasswordManager : ISecurityManager
    {
        void ChangePassword(string oldPwd, string newPwd);
    }
}
