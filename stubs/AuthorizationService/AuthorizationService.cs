// Stand-in for the authorization web service (the product's server side cannot be had here).
// It keeps users, roles, permissions and enum descriptions in memory, loaded from a small data
// file, and answers every operation of the contract from that state. Like one browser talking to
// the real service, it keeps one signed-in user for its client.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.ServiceModel;
using System.Xml.Linq;
using solbeBex.Client.Presentation.AuthorizeService;

namespace solbeBex.Stubs.AuthorizationService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class AuthorizationService : IAuthorizationService
    {
        private class UserData
        {
            public Guid Id;
            public string Name;
            public string Password;
            public Guid RoleId;
            public DateTime? LastLogOn;
            public readonly List<Guid> Codes = new List<Guid>();
        }

        private class RoleData
        {
            public Guid Id;
            public string Name;
            public bool Admin;
            public List<int> Permissions = new List<int>();
            public List<Guid> BaseRoles = new List<Guid>();
        }

        private readonly List<PermissionDescription> _permissions = new List<PermissionDescription>();
        private readonly List<RoleData> _roles = new List<RoleData>();
        private readonly List<UserData> _users = new List<UserData>();
        private readonly List<EnumDescription> _enums = new List<EnumDescription>();
        private UserData _current;

        /// <summary>Loads the state from the data file (see authorization-data.xml).</summary>
        public AuthorizationService(string dataFile)
        {
            var root = XDocument.Load(dataFile).Root;
            foreach (var e in root.Elements("permission"))
                _permissions.Add(new PermissionDescription { Value = (int)e.Attribute("value"), Description = (string)e.Attribute("description") });
            foreach (var e in root.Elements("role"))
                _roles.Add(new RoleData
                {
                    Id = (Guid)e.Attribute("id"),
                    Name = (string)e.Attribute("name"),
                    Admin = (bool)e.Attribute("admin"),
                    Permissions = Split((string)e.Attribute("permissions")).Select(int.Parse).ToList(),
                    BaseRoles = Split((string)e.Attribute("baseRoles")).Select(Guid.Parse).ToList()
                });
            foreach (var e in root.Elements("user"))
                _users.Add(new UserData { Id = (Guid)e.Attribute("id"), Name = (string)e.Attribute("name"), Password = (string)e.Attribute("password"), RoleId = (Guid)e.Attribute("role") });
            foreach (var e in root.Elements("enum"))
                _enums.Add(new EnumDescription { EnumType = (string)e.Attribute("type"), Value = (short)e.Attribute("value"), Name = (string)e.Attribute("name") });
        }

        private static IEnumerable<string> Split(string list)
        {
            return (list ?? string.Empty).Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim());
        }

        private static FaultException<jWorkflowException> Fault(string message)
        {
            return new FaultException<jWorkflowException>(new jWorkflowException { Message = message }, new FaultReason(message));
        }

        /// <summary>The signed-in user; nobody signed in is refused with the fault the operation declares.</summary>
        private UserData CurrentUser(bool securityFault = false)
        {
            const string message = "Пользователь не авторизован";
            if (_current == null)
                throw securityFault ? (FaultException)new FaultException<SecurityException>(new SecurityException(message), new FaultReason(message)) : Fault(message);
            return _current;
        }

        private RoleData FindRole(Guid id)
        {
            var role = _roles.FirstOrDefault(r => r.Id == id);
            if (role == null) throw Fault("Роль не найдена");
            return role;
        }

        private PermissionDescription[] Describe(IEnumerable<int> values)
        {
            return values.Distinct().OrderBy(v => v)
                .Select(v => _permissions.FirstOrDefault(p => p.Value == v) ?? new PermissionDescription { Value = v, Description = v.ToString(CultureInfo.InvariantCulture) })
                .ToArray();
        }

        /// <summary>Permissions a role gets from its base roles, all the way up.</summary>
        private HashSet<int> Inherited(RoleData role)
        {
            var result = new HashSet<int>();
            var seen = new HashSet<Guid> { role.Id };
            var queue = new Queue<Guid>(role.BaseRoles);
            while (queue.Count > 0)
            {
                var id = queue.Dequeue();
                if (!seen.Add(id)) continue;
                var baseRole = _roles.FirstOrDefault(r => r.Id == id);
                if (baseRole == null) continue;
                result.UnionWith(baseRole.Permissions);
                foreach (var next in baseRole.BaseRoles) queue.Enqueue(next);
            }
            return result;
        }

        private Role ToContract(RoleData role, bool withBaseRoles)
        {
            return new Role
            {
                Id = role.Id,
                Name = role.Name,
                Admin = role.Admin,
                Permissions = role.Permissions.ToArray(),
                PermissionCash = withBaseRoles ? Describe(role.Permissions) : null,
                BaseRoles = withBaseRoles ? role.BaseRoles.Select(id => _roles.FirstOrDefault(r => r.Id == id)).Where(r => r != null).Select(r => ToContract(r, false)).ToArray() : null
            };
        }

        public Guid Authorize(string loginName, string password)
        {
            var user = _users.FirstOrDefault(u => u.Name == loginName && u.Password == password);
            if (user == null) throw Fault("Неверное имя пользователя или пароль");
            var code = Guid.NewGuid();
            user.Codes.Add(code);
            SignIn(user);
            return code;
        }

        public void AuthorizeByCode(Guid code)
        {
            var user = _users.FirstOrDefault(u => u.Codes.Contains(code));
            if (user == null) throw Fault("Код авторизации недействителен");
            SignIn(user);
        }

        private void SignIn(UserData user)
        {
            _current = user;
            user.LastLogOn = DateTime.Now;
        }

        public void DiagnosticSecurity()
        {
            var user = CurrentUser();
            if (_roles.All(r => r.Id != user.RoleId)) throw Fault("У пользователя нет роли");
        }

        /// <summary>A visitor nobody is signed in as has no permissions.</summary>
        public int[] GetPermissionSet()
        {
            if (_current == null) return new int[0];
            var role = FindRole(CurrentUser().RoleId);
            if (role.Admin) return _permissions.Select(p => p.Value).OrderBy(v => v).ToArray();
            var set = Inherited(role);
            set.UnionWith(role.Permissions);
            return set.OrderBy(v => v).ToArray();
        }

        public PermissionDescription[] GetInheritedPermissions(Guid roleId)
        {
            CurrentUser();
            return Describe(Inherited(FindRole(roleId)));
        }

        public PermissionDescription[] GetAllPermissions()
        {
            CurrentUser();
            return _permissions.OrderBy(p => p.Value).ToArray();
        }

        public void SaveAllPermissions(PermissionDescription[] permissions)
        {
            CurrentUser();
            _permissions.Clear();
            _permissions.AddRange(permissions ?? new PermissionDescription[0]);
        }

        public Role GetRole(Guid id)
        {
            CurrentUser();
            return ToContract(FindRole(id), true);
        }

        public Role[] SearchRoles(string searchText)
        {
            CurrentUser();
            var text = (searchText ?? string.Empty).Trim();
            return _roles.Where(r => r.Name.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                .OrderBy(r => r.Name).Select(r => ToContract(r, false)).ToArray();
        }

        public void CreateRole(string name)
        {
            CurrentUser();
            if (string.IsNullOrEmpty(name) || name.Trim().Length == 0) throw Fault("Не указано название роли");
            if (_roles.Any(r => string.Equals(r.Name, name.Trim(), StringComparison.CurrentCultureIgnoreCase)))
                throw Fault("Роль с таким названием уже существует");
            _roles.Add(new RoleData { Id = Guid.NewGuid(), Name = name.Trim() });
        }

        public void DeleteRole(Guid id)
        {
            CurrentUser();
            var role = FindRole(id);
            if (_users.Any(u => u.RoleId == id)) throw Fault("Роль назначена пользователям");
            _roles.Remove(role);
            foreach (var r in _roles) r.BaseRoles.Remove(id);
        }

        public void SaveRole(Role role)
        {
            CurrentUser();
            var stored = FindRole(role.Id.GetValueOrDefault());
            if (!string.IsNullOrEmpty(role.Name)) stored.Name = role.Name;
            stored.Admin = role.Admin;
            stored.Permissions = role.PermissionCash != null
                ? role.PermissionCash.Select(p => p.Value).Distinct().ToList()
                : (role.Permissions ?? new int[0]).Distinct().ToList();
            if (role.BaseRoles != null)
                stored.BaseRoles = role.BaseRoles.Where(r => r.Id.HasValue && r.Id != stored.Id).Select(r => r.Id.Value).Distinct().ToList();
        }

        public void ChangeCurrentUserPassword(string oldPwd, string newPwd)
        {
            var user = CurrentUser();
            if (user.Password != oldPwd) throw Fault("Неверный старый пароль");
            if (string.IsNullOrEmpty(newPwd)) throw Fault("Пароль не может быть пустым");
            user.Password = newPwd;
        }

        public EnumDescription[] GetEnumDescriptions()
        {
            return _enums.ToArray();
        }

        public User GetCurrentUser()
        {
            var user = CurrentUser(true);
            var role = _roles.FirstOrDefault(r => r.Id == user.RoleId);
            return new User
            {
                Id = user.Id,
                Name = user.Name,
                Role = user.RoleId.ToString(),
                RoleName = role != null ? role.Name : null,
                LastLogOn = user.LastLogOn.HasValue ? user.LastLogOn.Value.ToString("dd.MM.yyyy HH:mm", CultureInfo.InvariantCulture) : null
            };
        }

        /// <summary>No name (null) for a visitor nobody is signed in as.</summary>
        public string GetUserName()
        {
            return _current != null ? _current.Name : null;
        }

        public void Logout()
        {
            _current = null;
        }

        /// <summary>Starts an anonymous visit: whoever was signed in is signed out.</summary>
        public void GetAnonymousTicket()
        {
            _current = null;
        }

        public bool IsAnonymous()
        {
            return _current == null;
        }
    }
}
