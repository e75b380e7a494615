using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using solbeBex.Client.Presentation.ApplicationContainer;
using solbeBex.Client.Presentation.Authorization;
using solbeBex.Client.Presentation.AuthorizeService;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace solbeBex.Client.Presentation.Tests
{
    /// <summary>The authorization service stand-in on a free 127.0.0.1 port, with the library pointed at it.</summary>
    public sealed class ServiceFixture : IDisposable
    {
        public readonly string Address;
        private readonly ServiceHost _host;

        public ServiceFixture()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Address = "http://127.0.0.1:" + port + "/obreRixAuthorizationServiceBase";
            _host = Stubs.AuthorizationService.Program.Start(Address,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "authorization-data.xml"));
        }

        public void Dispose()
        {
            _host.Close();
        }
    }

    public class ServiceTests : IClassFixture<ServiceFixture>
    {
        private readonly obreRixAuthorizationServiceBaseSyncedChannel _proxy;
        private readonly string _address;

        public ServiceTests(ServiceFixture fixture)
        {
            _address = fixture.Address;
            // As ApplicationContainer does at its start.
            Communication.InitEndPoint(new EndpointAddress(new Uri(fixture.Address, UriKind.Absolute)));
            _proxy = Communication.Proxy;
            _proxy.Logout();
        }

        private static string Refused(Action call)
        {
            return Assert.ThrowsAny<FaultException>(call).Message;
        }

        [Fact]
        public void SignInThenUserNameAndPermissions()
        {
            var code = _proxy.Authorize("admin", "admin");

            Assert.NotEqual(Guid.Empty, code);
            Assert.Equal("admin", _proxy.GetUserName());
            Assert.False(_proxy.IsAnonymous());
            // The administrator's role gets every permission.
            Assert.Equal(new[] { 1, 2, 3, 4 }, _proxy.GetPermissionSet());
        }

        [Fact]
        public void WrongPasswordAndCallsBeforeSignInAreRefused()
        {
            Assert.Equal("Неверное имя пользователя или пароль", Refused(() => _proxy.Authorize("admin", "wrong")));
            // The service also leaves the text in the LastError cookie, where SuperWorker reads it.
            Assert.Equal("Неверное имя пользователя или пароль", (string)BrowserTests.SLHelper("GetCookieError"));
            Assert.Equal("Пользователь не авторизован", Refused(() => _proxy.GetPermissionSet()));
            Refused(() => _proxy.GetUserName());
            Refused(() => _proxy.SearchRoles(""));
            Assert.True(_proxy.IsAnonymous());
        }

        [Fact]
        public void RememberedCodeSignsInAgainAfterLogout()
        {
            var code = _proxy.Authorize("user", "user");
            _proxy.Logout();
            Refused(() => _proxy.GetUserName());

            _proxy.AuthorizeByCode(code);

            Assert.Equal("user", _proxy.GetUserName());
            // An ordinary role has its own and its base roles' permissions only.
            Assert.Equal(new[] { 4 }, _proxy.GetPermissionSet());
            Refused(() => _proxy.AuthorizeByCode(Guid.NewGuid()));
        }

        [Fact]
        public void AccountDetailAndPasswordChange()
        {
            _proxy.Authorize("user", "user");
            var user = _proxy.GetCurrentUser();
            Assert.Equal("user", user.Name);
            Assert.Equal("Пользователи", user.RoleName);

            Assert.Equal("Неверный старый пароль", Refused(() => _proxy.ChangeCurrentUserPassword("bad", "new")));
            _proxy.ChangeCurrentUserPassword("user", "new");
            Refused(() => _proxy.Authorize("user", "user"));
            _proxy.Authorize("user", "new");
            _proxy.ChangeCurrentUserPassword("new", "user");
        }

        [Fact]
        public void RolesAreCreatedFoundSavedAndDeleted()
        {
            _proxy.Authorize("admin", "admin");
            _proxy.CreateRole("Операторы");
            Refused(() => _proxy.CreateRole("операторы"));
            var created = _proxy.SearchRoles("опер").Single();
            var users = _proxy.SearchRoles("Пользователи").Single();

            // As RoleDetail.OkClicked sends it: the grids' contents copied back into the role.
            var role = _proxy.GetRole(created.Id.Value);
            role.Name = "Операторы смены";
            role.PermissionCash = _proxy.GetAllPermissions().Where(p => p.Value == 2).ToArray();
            role.BaseRoles = new[] { users };
            _proxy.SaveRole(role);

            var saved = _proxy.GetRole(created.Id.Value);
            Assert.Equal("Операторы смены", saved.Name);
            Assert.Equal(new[] { 2 }, saved.PermissionCash.Select(p => p.Value));
            Assert.Equal(new[] { 2 }, saved.Permissions);
            Assert.Equal(users.Id, saved.BaseRoles.Single().Id);
            Assert.Equal(new[] { 4 }, _proxy.GetInheritedPermissions(created.Id.Value).Select(p => p.Value));

            _proxy.DeleteRole(created.Id.Value);
            Assert.Empty(_proxy.SearchRoles("Операторы"));
            Assert.Equal("Роль не найдена", Refused(() => _proxy.GetRole(created.Id.Value)));
            // A role that users hold stays.
            Refused(() => _proxy.DeleteRole(users.Id.Value));
        }

        [Fact]
        public void InheritedPermissionsFollowBaseRolesAllTheWayUp()
        {
            _proxy.Authorize("admin", "admin");
            _proxy.CreateRole("Уровень 2");
            var level2 = _proxy.SearchRoles("Уровень 2").Single();
            var admins = _proxy.SearchRoles("Администраторы").Single();
            var role = _proxy.GetRole(level2.Id.Value);
            role.BaseRoles = new[] { admins };
            _proxy.SaveRole(role);

            // Администраторы give 1, 2, 3 and, through Пользователи, 4.
            Assert.Equal(new[] { 1, 2, 3, 4 }, _proxy.GetInheritedPermissions(level2.Id.Value).Select(p => p.Value));
            _proxy.DeleteRole(level2.Id.Value);
        }

        [Fact]
        public void PermissionsAreSavedAll()
        {
            _proxy.Authorize("admin", "admin");
            var all = _proxy.GetAllPermissions();
            Assert.Equal(new[] { 1, 2, 3, 4 }, all.Select(p => p.Value));
            var old = all[0].Description;

            all[0].Description = "Просмотр";
            _proxy.SaveAllPermissions(all);
            Assert.Equal("Просмотр", _proxy.GetAllPermissions()[0].Description);

            all[0].Description = old;
            _proxy.SaveAllPermissions(all);
        }

        [Fact]
        public void EnumDescriptionsReachConstants()
        {
            // Loaded without sign-in, as the shell does before showing its content.
            jConstants.SetEnumSet(_proxy.GetEnumDescriptions());

            Assert.Equal("Валюта", jConstants.GetEnumDescription((short)1, "jConvertMode").Name);
        }

        [Fact]
        public void LogoutEndsTheSignIn()
        {
            _proxy.Authorize("admin", "admin");
            _proxy.DiagnosticSecurity();

            _proxy.Logout();

            Refused(() => _proxy.GetUserName());
            Refused(() => _proxy.DiagnosticSecurity());
        }

        [Fact]
        public void AnonymousTicketSignsOut()
        {
            _proxy.Authorize("admin", "admin");

            _proxy.GetAnonymousTicket();

            Assert.True(_proxy.IsAnonymous());
            Refused(() => _proxy.GetUserName());
        }

        [Fact]
        public void ManagerWorksThroughItsInterfaces()
        {
            var manager = new obreRixAuthorizationServiceBaseManager(_address);
            IPasswordManager security = manager;

            Refused(() => security.Authorize("admin", "wrong"));
            Refused(() => security.GetCurrentUserName());
            var code = security.Authorize("admin", "admin");
            Assert.Equal("admin", security.GetCurrentUserName());
            Assert.Equal("Администраторы", security.GetCurrentUser().RoleName);
            Assert.Equal(new[] { 1, 2, 3, 4 }, ((IPermissionsProvider)manager).GetPermissionSet());
            Assert.Contains(((IEnumDescriptionsProvider)manager).GetEnumDescriptions(), d => d.EnumType == "GridSelectionMode" && d.Value == 0);
            Refused(() => security.ChangePassword("wrong", "x"));
            security.ChangePassword("admin", "x");
            security.ChangePassword("x", "admin");

            security.Logout();
            Refused(() => security.GetCurrentUserName());
            security.AuthorizeByCode(code);
            Assert.Equal("admin", security.GetCurrentUserName());
        }
    }
}
