using System;
using solbeBex.Client.Presentation.AuthorizeService;

namespace solbeBex.Client.Presentation.ApplicationContainer
{
    /// <summary>
    /// Интерфейс класса реализующего сервис с методами безопасности
    /// </summary>
    public interface ISecurityManager
    {
        /// <summary>
        /// Returns a Guid code; AuthorizeByCode takes a Guid of the same type.
        /// </summary>
        Guid Authorize(String login, String password);
        void AuthorizeByCode(Guid code);
        void Logout();
        string GetCurrentUserName();
        User GetCurrentUser();
    }
}
