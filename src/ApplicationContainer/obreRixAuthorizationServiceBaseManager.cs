/*
 * Wraps a remote authorization service behind the security, enum-description, permission and
 * password interfaces. The constructor builds a BasicHttpBinding channel to the given absolute
 * address and hands the same endpoint to Authorization.Communication, so it must run before any
 * method is called. Authorize goes through Authorization.Communication.Proxy, and every other
 * method forwards to the static channel without extra handling.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.ServiceModel;
using solbeBex.Client.Presentation.AuthorizeService;

namespace solbeBex.Client.Presentation.ApplicationContainer
{
    /// <summary>
    /// Менеджер сервиса авторизации сайта
    /// </summary>
    public class obreRixAuthorizationServiceBaseManager : IEnumDescriptionsProvider, IPermissionsProvider, IPasswordManager
    {
        /// <summary>
        /// Static, so constructing another manager replaces the channel used by every existing
        /// instance.
        /// </summary>
        private static obreRixAuthorizationServiceBaseSyncedChannel _proxy;
        public obreRixAuthorizationServiceBaseManager(string authorizationServiceBaseAddress)
        {
            // UriKind.Absolute makes a relative address throw here, and the scheme check on the
            // binding reads this URI.
            var endpoint = new EndpointAddress(new Uri(authorizationServiceBaseAddress, UriKind.Absolute));
            // По https учётные данные идут под защитой транспорта; http остаётся для локального сервиса.
           _proxy = new obreRixAuthorizationServiceBaseSyncedChannel(new BasicHttpBinding(endpoint.Uri.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None) { MaxBufferSize = Int32.MaxValue, MaxReceivedMessageSize = Int32.MaxValue }, endpoint);
            
            // Second route to the same endpoint, used here only by Authorize.
            Authorization.Communication.InitEndPoint(endpoint);
        }

        #region Implementation of ISecurityManager

        /// <summary>
        /// Unlike the other members, this calls Authorization.Communication.Proxy instead of _proxy
        /// and returns the Guid it gives back.
        /// </summary>
        public Guid Authorize(string login, string password)
        {
            return (Authorization.Communication.Proxy.Authorize(login, password));
        }

        public void AuthorizeByCode(Guid code)
        {
            _proxy.AuthorizeByCode(code);
        }

        public void Logout()
        {
            _proxy.Logout();
        }

        public string GetCurrentUserName()
        {
            return _proxy.GetUserName();
        }

        public User GetCurrentUser()
        {
            return _proxy.GetCurrentUser();
        }

        #endregion

        #region Implementation of IEnumDescriptionsProvider

        public IEnumerable<EnumDescription> GetEnumDescriptions()
        {
            return _proxy.GetEnumDescriptions();
        }

        #endregion

        #region Implementation of IPermissionsProvider

        public int[] GetPermissionSet()
        {
            return _proxy.GetPermissionSet();
        }

        #endregion

        #region Implementation of IPasswordManager

        /// <summary>
        /// The service call carries no login, only the old and new passwords.
        /// </summary>
        public void ChangePassword(string oldPwd, string newPwd)
        {
            _proxy.ChangeCurrentUserPassword(oldPwd, newPwd);
        }

        #endregion
    }
}
