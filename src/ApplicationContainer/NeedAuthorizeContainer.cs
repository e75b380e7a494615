/*
 * Delegate type that supplies an authorization control whenever it is invoked.
 */
using System.Windows;
using solbeBex.Client.Presentation.Authorization;

namespace solbeBex.Client.Presentation.ApplicationContainer
{
    public delegate AuthorizationControlBase NeedAuthorizeContainer();
}
