using System;
using System.Collections.ObjectModel;
using System.Linq;
using solbeBex.Client.Presentation.BaseControl;

namespace solbeBex.Client.Presentation.Authorization
{
    /// <summary>
    /// Контроллер безопасности приложения.
    /// </summary>
    public static class jSecurity
    {
        #region Fields (2) 

        /// <summary>
        /// Permission ids for the current user; any change to the collection raises
        /// PermissionChanged.
        /// </summary>
        private static readonly ObservableCollection<int> Permissions;

        #endregion Fields 

        #region Constructors (1) 

        static jSecurity()
        {
            Permissions = new ObservableCollection<int>();
            // Fires once per change, so SetPermissionSet raises PermissionChanged once for the
            // clear and once for each added id. For example, three ids give four events.
            Permissions.CollectionChanged +=
                (sender, args) => InvokePermissionsChanged();
        }

        #endregion Constructors 

        #region Events (2) 

        /// <summary>
        /// Возникает, когда изменяется набор разрешений пользователя.
        /// </summary>
        public static event EventHandler SecurityChanged;

        /// <summary>
        /// Sender is null because the class is static.
        /// </summary>
        internal static void InvokeSecurityChanged()
        {
            var handler = SecurityChanged;
            if (handler != null) handler(null, EventArgs.Empty);
        }
        /// <summary>
        /// Возникает, когда вызывается метод <see cref="SetPermissionSet"/>
        /// </summary>
        public static event EventHandler PermissionChanged;

        #endregion Events 

        #region Properties (2) 

        /// <summary>
        /// Логин текущего пользователя системы.
        /// </summary>
        public static string Login { get; set; }
        /// <summary>
        /// Получает значение, показывающее, авторизован ли пользователь.
        /// </summary>
        public static bool IsAuthorized
        {
            // An empty or null login counts as not signed in, whatever permissions are held.
            get { return !String.IsNullOrEmpty(Login); }
        }

        #endregion Properties 

        #region Methods (4) 

        // Private Methods (2) 

        private static void ClearPermissionSet()
        {
            Permissions.Clear();
        }

        private static void InvokePermissionsChanged()
        {
            var handler = PermissionChanged;
            if (handler != null) handler(null, EventArgs.Empty);
        }

        // Public Methods (2) 

        /// <summary>
        /// Определяет, имеется ли у пользователя указанное разрешение системы.
        /// </summary>
        /// <param name="permission">Идентификатор разрешения системы.</param>
        /// <returns>Возвращает <see langword="true"/>, если у пользователя имеется разрешение, в противном случае - <see langword="false"/></returns>
        public static bool HasPermission(int permission)
        {
            // Linear search; duplicate ids are kept but do not change the answer.
            return Permissions.Contains(permission);
        }
        /// <summary>
        /// Устанавливает новый набор разрашений системы пользователя.
        /// </summary>
        /// <param name="permissionSet">Список идентификаторов разрешений.</param>
        public static void SetPermissionSet(int[] permissionSet)
        {
            // Replaces the set instead of merging; a null array throws after the old set has
            // already been cleared.
            ClearPermissionSet();
            foreach (var permission in permissionSet)
            {
                Permissions.Add(permission);
            }
        }

        #endregion Methods 
    }
}
