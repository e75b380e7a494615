/*
 * These tests run the authorization client against a live service host on loopback, calling the
 * proxy the way the client does. One fixture starts the host once for the class, and each test's
 * constructor points Communication at it and signs out. Signed-in state and stored data stay on
 * the service between tests, so tests that change a password, role or description put it back
 * before they end. Parallel runs are disabled for the whole assembly, because this shared state
 * and the static stores in SecurityTests would otherwise interfere.
 */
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
        /// <summary>
        /// The service URL, passed to each test through the fixture.
        /// </summary>
        public readonly string Address;
        private readonly ServiceHost _host;

        public ServiceFixture()
        {
            // Binding to port 0 lets the OS choose a free port. The port is read back and the
            // listener stopped so the service host can take it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Address = "http://127.0.0.1:" + port + "/obreRixAuthorizationServiceBase";
            // The host loads its users, roles and permissions from the data file copied next to
            // the test binaries.
            _host = Stubs.AuthorizationService.Program.Start(Address,
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "authorization-data.xml"));
        }

        public void Dispose()
        {
            // xUnit calls this once after every test in the class has run, which shuts the host
            // down.
            _host.Close();
        }
    }

    public class ServiceTests : IClassFixture<ServiceFixture>
    {
        private readonly obreRixAuthorizationServiceBaseSyncedChannel _proxy;
        private readonly string _address;

        public ServiceTests(ServiceFixture fixture)
        {
            // xUnit builds a new instance for each test, so this constructor runs before every
            // test.
            _address = fixture.Address;
            // As ApplicationContainer does at its start.
            Communication.InitEndPoint(new EndpointAddress(new Uri(fixture.Address, UriKind.Absolute)));
            _proxy = Communication.Proxy;
            // Signing out here means no test inherits the sign-in of the one before it.
            _proxy.Logout();
        }

        private const string NotSignedIn = "Пользователь не авторизован";

        /// <summary>The call is refused with the text the client shows.</summary>
        private static void Refused(string message, Action call)
        {
            // ThrowsAny also accepts typed subclasses such as FaultException<T>, whatever fault
            // type each operation declares.
            Assert.Equal(message, Assert.ThrowsAny<FaultException>(call).Message);
        }

        [Fact]
        public void SignInThenUserNameAndPermissions()
        {
            var code = _proxy.Authorize("admin", "admin");

            // A successful sign-in returns a non-empty code, which can later be used to sign in
            // again.
            Assert.NotEqual(Guid.Empty, code);
            Assert.Equal("admin", _proxy.GetUserName());
            Assert.False(_proxy.IsAnonymous());
            // The administrator's role gets every permission.
            Assert.Equal(new[] { 1, 2, 3, 4 }, _proxy.GetPermissionSet());
        }

        [Fact]
        public void WrongPasswordAndCallsBeforeSignInAreRefused()
        {
            // A wrong password is refused with the same fault text as an unknown user.
            Refused("Неверное имя пользователя или пароль", () => _proxy.Authorize("admin", "wrong"));
            // The service also leaves the text in the LastError cookie, where SuperWorker reads it.
            Assert.Equal("Неверное имя пользователя или пароль", (string)BrowserTests.SLHelper("GetCookieError"));
            // GetCurrentUser declares a SecurityException fault, the role operations jWorkflowException.
            Assert.Equal(NotSignedIn, Assert.Throws<FaultException<System.Security.SecurityException>>(() => _proxy.GetCurrentUser()).Message);
            // The cookie is updated on each refused call, not only on a failed sign-in.
            Assert.Equal(NotSignedIn, (string)BrowserTests.SLHelper("GetCookieError"));
            Refused(NotSignedIn, () => _proxy.SearchRoles(""));
            // After the refusals the caller is still anonymous.
            Assert.True(_proxy.IsAnonymous());
        }

        [Fact]
        public void RememberedCodeSignsInAgainAfterLogout()
        {
            var code = _proxy.Authorize("user", "user");
            _proxy.Logout();

            // The code from the earlier sign-in still works after Logout, so Logout does not
            // invalidate it.
            _proxy.AuthorizeByCode(code);

            Assert.Equal("user", _proxy.GetUserName());
            // An ordinary role has its own and its base roles' permissions only.
            Assert.Equal(new[] { 4 }, _proxy.GetPermissionSet());
            // A code the service never issued is refused.
            Refused("Код авторизации недействителен", () => _proxy.AuthorizeByCode(Guid.NewGuid()));
        }

        [Fact]
        public void AccountDetailAndPasswordChange()
        {
            _proxy.Authorize("user", "user");
            var user = _proxy.GetCurrentUser();
            Assert.Equal("user", user.Name);
            Assert.Equal("Пользователи", user.RoleName);

            Refused("Неверный старый пароль", () => _proxy.ChangeCurrentUserPassword("bad", "new"));
            // From here the stored password differs from the one other tests use, so the last line
            // changes it back.
            _proxy.ChangeCurrentUserPassword("user", "new");
            // The old password no longer signs in.
            Refused("Неверное имя пользователя или пароль", () => _proxy.Authorize("user", "user"));
            _proxy.Authorize("user", "new");
            _proxy.ChangeCurrentUserPassword("new", "user");
        }

        [Fact]
        public void RolesAreCreatedFoundSavedAndDeleted()
        {
            _proxy.Authorize("admin", "admin");
            _proxy.CreateRole("Операторы");
            // The lower-case name counts as a duplicate, so name uniqueness ignores case.
            Refused("Роль с таким названием уже существует", () => _proxy.CreateRole("операторы"));
            // The partial, lower-case text still finds the new role, and Single asserts that
            // exactly one role matches.
            var created = _proxy.SearchRoles("опер").Single();
            var users = _proxy.SearchRoles("Пользователи").Single();

            // As RoleDetail.OkClicked sends it: the grids' contents copied back into the role.
            var role = _proxy.GetRole(created.Id.Value);
            role.Name = "Операторы смены";
            // Only the permission with value 2 is granted directly to the role.
            role.PermissionCash = _proxy.GetAllPermissions().Where(p => p.Value == 2).ToArray();
            role.BaseRoles = new[] { users };
            _proxy.SaveRole(role);

            var saved = _proxy.GetRole(created.Id.Value);
            Assert.Equal("Операторы смены", saved.Name);
            Assert.Equal(new[] { 2 }, saved.PermissionCash.Select(p => p.Value));
            // Permissions lists the same values as the saved PermissionCash.
            Assert.Equal(new[] { 2 }, saved.Permissions);
            Assert.Equal(users.Id, saved.BaseRoles.Single().Id);
            // The inherited list comes from the base role alone, here 4, and leaves out the role's
            // own 2.
            Assert.Equal(new[] { 4 }, _proxy.GetInheritedPermissions(created.Id.Value).Select(p => p.Value));

            _proxy.DeleteRole(created.Id.Value);
            // The deleted role no longer turns up in a search, and fetching it by id is refused.
            Assert.Empty(_proxy.SearchRoles("Операторы"));
            Refused("Роль не найдена", () => _proxy.GetRole(created.Id.Value));
            // A role that users hold stays.
            Refused("Роль назначена пользователям", () => _proxy.DeleteRole(users.Id.Value));
        }

        [Fact]
        public void PermissionsAreSavedAll()
        {
            _proxy.Authorize("admin", "admin");
            var all = _proxy.GetAllPermissions();
            Assert.Equal(new[] { 1, 2, 3, 4 }, all.Select(p => p.Value));
            // The old description is kept so the last call can restore it for later tests.
            var old = all[0].Description;

            all[0].Description = "Просмотр";
            _proxy.SaveAllPermissions(all);
            Assert.Equal("Просмотр", _proxy.GetAllPermissions()[0].Description);

            all[0].Description = old;
            // Saving the original descriptions undoes the change.
            _proxy.SaveAllPermissions(all);
        }

        [Fact]
        public void LogoutEndsTheSignIn()
        {
            _proxy.Authorize("admin", "admin");
            // The call succeeds while signed in, which the final line contrasts with the refusal
            // after Logout.
            _proxy.DiagnosticSecurity();

            _proxy.Logout();

            // As the shell's UpdateSecurity reads a signed-out visitor: no name, no permissions.
            Assert.Null(Communication.Proxy.GetUserName());
            Assert.Empty(Communication.Proxy.GetPermissionSet());
            Refused(NotSignedIn, () => _proxy.DiagnosticSecurity());
        }

        [Fact]
        public void ManagerWorksThroughItsInterfaces()
        {
            // The manager is built from the address alone, separately from the Communication
            // proxy.
            var manager = new obreRixAuthorizationServiceBaseManager(_address);
            IPasswordManager security = manager;

            Refused("Неверное имя пользователя или пароль", () => security.Authorize("admin", "wrong"));
            Assert.Null(security.GetCurrentUserName());
            var code = security.Authorize("admin", "admin");
            Assert.Equal("admin", security.GetCurrentUserName());
            Assert.Equal("Администраторы", security.GetCurrentUser().RoleName);
            // The same object also serves permissions and enum descriptions through its other
            // interfaces.
            Assert.Equal(new[] { 1, 2, 3, 4 }, ((IPermissionsProvider)manager).GetPermissionSet());
            Assert.Contains(((IEnumDescriptionsProvider)manager).GetEnumDescriptions(), d => d.EnumType == "GridSelectionMode" && d.Value == 0);
            Refused("Неверный старый пароль", () => security.ChangePassword("wrong", "x"));
            security.ChangePassword("admin", "x");
            // The password goes back to its original value so other tests can still sign in as
            // admin.
            security.ChangePassword("x", "admin");

            security.Logout();
            Assert.Null(security.GetCurrentUserName());
            // The code from before Logout signs in again through the manager as well.
            security.AuthorizeByCode(code);
            Assert.Equal("admin", security.GetCurrentUserName());
        }
    }
}
