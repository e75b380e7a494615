namespace solbeBex.Client.Presentation.AuthorizeService
{
    /// <summary>
    /// Члены контрактов данных, которые читает клиент и которых нет в сгенерированном Reference.cs.
    /// </summary>
    public partial class Role
    {
        private Role[] BaseRolesField;

        private PermissionDescription[] PermissionCashField;

        /// <summary>
        /// Базовые роли, от которых роль наследует разрешения.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Role[] BaseRoles {
            get { return this.BaseRolesField; }
            set {
                // Notification fires only when a different array instance is assigned. Changing
                // elements inside the same array raises nothing.
                if ((object.ReferenceEquals(this.BaseRolesField, value) != true)) {
                    this.BaseRolesField = value;
                    this.RaisePropertyChanged("BaseRoles");
                }
            }
        }

        /// <summary>
        /// Описания собственных разрешений роли (значения - в Permissions).
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PermissionDescription[] PermissionCash {
            get { return this.PermissionCashField; }
            set {
                // Same rule as BaseRoles: only a new array instance raises PropertyChanged.
                if ((object.ReferenceEquals(this.PermissionCashField, value) != true)) {
                    this.PermissionCashField = value;
                    this.RaisePropertyChanged("PermissionCash");
                }
            }
        }
    }

    /// <summary>
    /// Описание одного значения перечисления EnumType.
    /// </summary>
    public partial class EnumDescription
    {
        private short ValueField;

        private string NameField;

        /// <summary>
        /// With no Name given, the property name is the wire name, so renaming it stops the value
        /// from deserializing.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Value {
            get { return this.ValueField; }
            set {
                // Value is compared by value, so assigning the same number raises nothing.
                if ((this.ValueField.Equals(value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get { return this.NameField; }
            set {
                // Name is compared by reference, so an equal string held in another instance still
                // raises PropertyChanged.
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
    }
}
