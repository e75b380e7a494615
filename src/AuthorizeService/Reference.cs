namespace solbeBex.Client.Presentation.AuthorizeService {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PermissionDescription", Namespace="http://schemas.datacontract.org/2004/07/solbeBex.Client.Presentation.Service.Authorize" +
        "")]
    public partial class PermissionDescription : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int ValueField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Value {
            get {
                return this.ValueField;
            }
            set {
                if ((this.ValueField.Equals(value) != true)) {
                    this.ValueField = value;
                    this.RaisePropertyChanged("Value");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Role", Namespace="http://schemas.datacontract.org/2004/07/solbeBex.Client.Presentation.Service.Authorize" +
        "")]
    public partial class Role : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AdminField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int[] PermissionsField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Admin {
            get {
                return this.AdminField;
            }
            set {
                if ((this.AdminField.Equals(value) != true)) {
                    this.AdminField = value;
                    this.RaisePropertyChanged("Admin");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int[] Permissions {
            get {
                return this.PermissionsField;
            }
            set {
                if ((object.ReferenceEquals(this.PermissionsField, value) != true)) {
                    this.PermissionsField = value;
                    this.RaisePropertyChanged("Permissions");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="User", Namespace="http://schemas.datacontract.org/2004/07/solbeBex.Client.Presentation.Service.Authorize" +
        "")]
    public partial class User : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool AccountDisabledField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.Nullable<System.Guid> IdField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LastLogOnField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string NameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoleField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RoleNameField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool AccountDisabled {
            get {
                return this.AccountDisabledField;
            }
            set {
                if ((this.AccountDisabledField.Equals(value) != true)) {
                    this.AccountDisabledField = value;
                    this.RaisePropertyChanged("AccountDisabled");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Nullable<System.Guid> Id {
            get {
                return this.IdField;
            }
            set {
                if ((this.IdField.Equals(value) != true)) {
                    this.IdField = value;
                    this.RaisePropertyChanged("Id");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string LastLogOn {
            get {
                return this.LastLogOnField;
            }
            set {
                if ((object.ReferenceEquals(this.LastLogOnField, value) != true)) {
                    this.LastLogOnField = value;
                    this.RaisePropertyChanged("LastLogOn");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Name {
            get {
                return this.NameField;
            }
            set {
                if ((object.ReferenceEquals(this.NameField, value) != true)) {
                    this.NameField = value;
                    this.RaisePropertyChanged("Name");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Role {
            get {
                return this.RoleField;
            }
            set {
                if ((object.ReferenceEquals(this.RoleField, value) != true)) {
                    this.RoleField = value;
                    this.RaisePropertyChanged("Role");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RoleName {
            get {
                return this.RoleNameField;
            }
            set {
                if ((object.ReferenceEquals(this.RoleNameField, value) != true)) {
                    this.RoleNameField = value;
                    this.RaisePropertyChanged("RoleName");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="EnumDescription", Namespace="http://schemas.datacontract.org/2004/07/solbeBex.Client.Presentation.Service.Common")]
    public partial class EnumDescription : object, System.Runtime.Serialization.IExtensibleDataObject, System.ComponentModel.INotifyPropertyChanged {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EnumTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private PermissionDescription[] ValuesField;
        
        [global::System.ComponentModel.BrowsableAttribute(false)]
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EnumType {
            get {
                return this.EnumTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.EnumTypeField, value) != true)) {
                    this.EnumTypeField = value;
                    this.RaisePropertyChanged("EnumType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public PermissionDescription[] Values {
            get {
                return this.ValuesField;
            }
            set {
                if ((object.ReferenceEquals(this.ValuesField, value) != true)) {
                    this.ValuesField = value;
                    this.RaisePropertyChanged("Values");
                }
            }
        }
        
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        
        protected void RaisePropertyChanged(string propertyName) {
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface obreRixAuthorizationServiceBaseChannel : obreRixAuthorizationServiceBase, System.ServiceModel.IClientChannel {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class obreRixAuthorizationServiceBaseClient : System.ServiceModel.ClientBase<obreRixAuthorizationServiceBase>, obreRixAuthorizationServiceBase {
        
        private BeginOperationDelegate onBeginAuthorizeDelegate;
        
        private EndOperationDelegate onEndAuthorizeDelegate;
        
        private System.Threading.SendOrPostCallback onAuthorizeCompletedDelegate;

        private BeginOperationDelegate onBeginAuthorizeByCodeDelegate;
        
        private EndOperationDelegate onEndAuthorizeByCodeDelegate;
        
        private System.Threading.SendOrPostCallback onAuthorizeByCodeCompletedDelegate;
        
        private BeginOperationDelegate onBeginDiagnosticSecurityDelegate;
        
        private EndOperationDelegate onEndDiagnosticSecurityDelegate;
        
        private System.Threading.SendOrPostCallback onDiagnosticSecurityCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPermissionSetDelegate;
        
        private EndOperationDelegate onEndGetPermissionSetDelegate;
        
        private System.Threading.SendOrPostCallback onGetPermissionSetCompletedDelegate;

        private BeginOperationDelegate onBeginGetInheritedPermissionsDelegate;
        
        private EndOperationDelegate onEndGetInheritedPermissionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetInheritedPermissionsCompletedDelegate;

        private BeginOperationDelegate onBeginGetAllPermissionsDelegate;
        
        private EndOperationDelegate onEndGetAllPermissionsDelegate;
        
        private System.Threading.SendOrPostCallback onGetAllPermissionsCompletedDelegate;

        private BeginOperationDelegate onBeginSaveAllPermissionsDelegate;
        
        private EndOperationDelegate onEndSaveAllPermissionsDelegate;
        
        private System.Threading.SendOrPostCallback onSaveAllPermissionsCompletedDelegate;

        private BeginOperationDelegate onBeginGetRoleDelegate;
        
        private EndOperationDelegate onEndGetRoleDelegate;
        
        private System.Threading.SendOrPostCallback onGetRoleCompletedDelegate;

        private BeginOperationDelegate onBeginSearchRolesDelegate;
        
        private EndOperationDelegate onEndSearchRolesDelegate;
        
        private System.Threading.SendOrPostCallback onSearchRolesCompletedDelegate;

        private BeginOperationDelegate onBeginCreateRoleDelegate;
        
        private EndOperationDelegate onEndCreateRoleDelegate;
        
        private System.Threading.SendOrPostCallback onCreateRoleCompletedDelegate;

        private BeginOperationDelegate onBeginDeleteRoleDelegate;
        
        private EndOperationDelegate onEndDeleteRoleDelegate;
        
        private System.Threading.SendOrPostCallback onDeleteRoleCompletedDelegate;

        private BeginOperationDelegate onBeginSaveRoleDelegate;
        
        private EndOperationDelegate onEndSaveRoleDelegate;
        
        private System.Threading.SendOrPostCallback onSaveRoleCompletedDelegate;

        private BeginOperationDelegate onBeginChangeCurrentUserPasswordDelegate;
        
        private EndOperationDelegate onEndChangeCurrentUserPasswordDelegate;
        
        private System.Threading.SendOrPostCallback onChangeCurrentUserPasswordCompletedDelegate;

        private BeginOperationDelegate onBeginGetEnumDescriptionsDelegate;

        private EndOperationDelegate onEndGetEnumDescriptionsDelegate;

        private System.Threading.SendOrPostCallback onGetEnumDescriptionsCompletedDelegate;

        private BeginOperationDelegate onBeginGetCurrentUserDelegate;
        
        private EndOperationDelegate onEndGetCurrentUserDelegate;
        
        private System.Threading.SendOrPostCallback onGetCurrentUserCompletedDelegate;

        private BeginOperationDelegate onBeginGetUserNameDelegate;
        
        private EndOperationDelegate onEndGetUserNameDelegate;
        
        private System.Threading.SendOrPostCallback onGetUserNameCompletedDelegate;

        private BeginOperationDelegate onBeginLogoutDelegate;
        
        private EndOperationDelegate onEndLogoutDelegate;
        
        private System.Threading.SendOrPostCallback onLogoutCompletedDelegate;

        private BeginOperationDelegate onBeginGetAnonymousTicketDelegate;
        
        private EndOperationDelegate onEndGetAnonymousTicketDelegate;
        
        private System.Threading.SendOrPostCallback onGetAnonymousTicketCompletedDelegate;

        private BeginOperationDelegate onBeginIsAnonymousDelegate;
        
        private EndOperationDelegate onEndIsAnonymousDelegate;
        
        private System.Threading.SendOrPostCallback onIsAnonymousCompletedDelegate;

        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;

        public obreRixAuthorizationServiceBaseClient() {
        }
        
        public obreRixAuthorizationServiceBaseClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public obreRixAuthorizationServiceBaseClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public obreRixAuthorizationServiceBaseClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public obreRixAuthorizationServiceBaseClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<AuthorizeCompletedEventArgs> AuthorizeCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> AuthorizeByCodeCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DiagnosticSecurityCompleted;
        
        public event System.EventHandler<GetPermissionSetCompletedEventArgs> GetPermissionSetCompleted;

        public event System.EventHandler<GetInheritedPermissionsCompletedEventArgs> GetInheritedPermissionsCompleted;

        public event System.EventHandler<GetAllPermissionsCompletedEventArgs> GetAllPermissionsCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveAllPermissionsCompleted;

        public event System.EventHandler<GetRoleCompletedEventArgs> GetRoleCompleted;

        public event System.EventHandler<SearchRolesCompletedEventArgs> SearchRolesCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CreateRoleCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DeleteRoleCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> SaveRoleCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> ChangeCurrentUserPasswordCompleted;

        public event System.EventHandler<GetEnumDescriptionsCompletedEventArgs> GetEnumDescriptionsCompleted;

        public event System.EventHandler<GetCurrentUserCompletedEventArgs> GetCurrentUserCompleted;

        public event System.EventHandler<GetUserNameCompletedEventArgs> GetUserNameCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> LogoutCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> GetAnonymousTicketCompleted;

        public event System.EventHandler<IsAnonymousCompletedEventArgs> IsAnonymousCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginAuthorize(string loginName, string password, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthorize(loginName, password, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Guid obreRixAuthorizationServiceBase.EndAuthorize(System.IAsyncResult result) {
            return base.Channel.EndAuthorize(result);
        }
        
        private System.IAsyncResult OnBeginAuthorize(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string loginName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginAuthorize(loginName, password, callback, asyncState);
        }
        
        private object[] OnEndAuthorize(System.IAsyncResult result) {
            System.Guid retVal = ((obreRixAuthorizationServiceBase)(this)).EndAuthorize(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthorizeCompleted(object state) {
            if ((this.AuthorizeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AuthorizeCompleted(this, new AuthorizeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthorizeAsync(string loginName, string password) {
            this.AuthorizeAsync(loginName, password, null);
        }
        
        public void AuthorizeAsync(string loginName, string password, object userState) {
            if ((this.onBeginAuthorizeDelegate == null)) {
                this.onBeginAuthorizeDelegate = new BeginOperationDelegate(this.OnBeginAuthorize);
            }
            if ((this.onEndAuthorizeDelegate == null)) {
                this.onEndAuthorizeDelegate = new EndOperationDelegate(this.OnEndAuthorize);
            }
            if ((this.onAuthorizeCompletedDelegate == null)) {
                this.onAuthorizeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthorizeCompleted);
            }
            base.InvokeAsync(this.onBeginAuthorizeDelegate, new object[] {
                        loginName,
                        password}, this.onEndAuthorizeDelegate, this.onAuthorizeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginAuthorizeByCode(System.Guid code, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthorizeByCode(code, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void obreRixAuthorizationServiceBase.EndAuthorizeByCode(System.IAsyncResult result) {
            base.Channel.EndAuthorizeByCode(result);
        }
        
        private System.IAsyncResult OnBeginAuthorizeByCode(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid code = ((System.Guid)(inValues[0]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginAuthorizeByCode(code, callback, asyncState);
        }
        
        private object[] OnEndAuthorizeByCode(System.IAsyncResult result) {
            ((obreRixAuthorizationServiceBase)(this)).EndAuthorizeByCode(result);
            return null;
        }
        
        private void OnAuthorizeByCodeCompleted(object state) {
            if ((this.AuthorizeByCodeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AuthorizeByCodeCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthorizeByCodeAsync(System.Guid code) {
            this.AuthorizeByCodeAsync(code, null);
        }
        
        public void AuthorizeByCodeAsync(System.Guid code, object userState) {
            if ((this.onBeginAuthorizeByCodeDelegate == null)) {
                this.onBeginAuthorizeByCodeDelegate = new BeginOperationDelegate(this.OnBeginAuthorizeByCode);
            }
            if ((this.onEndAuthorizeByCodeDelegate == null)) {
                this.onEndAuthorizeByCodeDelegate = new EndOperationDelegate(this.OnEndAuthorizeByCode);
            }
            if ((this.onAuthorizeByCodeCompletedDelegate == null)) {
                this.onAuthorizeByCodeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthorizeByCodeCompleted);
            }
            base.InvokeAsync(this.onBeginAuthorizeByCodeDelegate, new object[] {
                        code}, this.onEndAuthorizeByCodeDelegate, this.onAuthorizeByCodeCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginDiagnosticSecurity(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDiagnosticSecurity(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void obreRixAuthorizationServiceBase.EndDiagnosticSecurity(System.IAsyncResult result) {
            base.Channel.EndDiagnosticSecurity(result);
        }
        
        private System.IAsyncResult OnBeginDiagnosticSecurity(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((obreRixAuthorizationServiceBase)(this)).BeginDiagnosticSecurity(callback, asyncState);
        }
        
        private object[] OnEndDiagnosticSecurity(System.IAsyncResult result) {
            ((obreRixAuthorizationServiceBase)(this)).EndDiagnosticSecurity(result);
            return null;
        }
        
        private void OnDiagnosticSecurityCompleted(object state) {
            if ((this.DiagnosticSecurityCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DiagnosticSecurityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DiagnosticSecurityAsync() {
            this.DiagnosticSecurityAsync(null);
        }
        
        public void DiagnosticSecurityAsync(object userState) {
            if ((this.onBeginDiagnosticSecurityDelegate == null)) {
                this.onBeginDiagnosticSecurityDelegate = new BeginOperationDelegate(this.OnBeginDiagnosticSecurity);
            }
            if ((this.onEndDiagnosticSecurityDelegate == null)) {
                this.onEndDiagnosticSecurityDelegate = new EndOperationDelegate(this.OnEndDiagnosticSecurity);
            }
            if ((this.onDiagnosticSecurityCompletedDelegate == null)) {
                this.onDiagnosticSecurityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDiagnosticSecurityCompleted);
            }
            base.InvokeAsync(this.onBeginDiagnosticSecurityDelegate, null, this.onEndDiagnosticSecurityDelegate, this.onDiagnosticSecurityCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginGetPermissionSet(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPermissionSet(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        int[] obreRixAuthorizationServiceBase.EndGetPermissionSet(System.IAsyncResult result) {
            return base.Channel.EndGetPermissionSet(result);
        }
        
        private System.IAsyncResult OnBeginGetPermissionSet(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((obreRixAuthorizationServiceBase)(this)).BeginGetPermissionSet(callback, asyncState);
        }
        
        private object[] OnEndGetPermissionSet(System.IAsyncResult result) {
            int[] retVal = ((obreRixAuthorizationServiceBase)(this)).EndGetPermissionSet(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPermissionSetCompleted(object state) {
            if ((this.GetPermissionSetCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPermissionSetCompleted(this, new GetPermissionSetCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPermissionSetAsync() {
            this.GetPermissionSetAsync(null);
        }
        
        public void GetPermissionSetAsync(object userState) {
            if ((this.onBeginGetPermissionSetDelegate == null)) {
                this.onBeginGetPermissionSetDelegate = new BeginOperationDelegate(this.OnBeginGetPermissionSet);
            }
            if ((this.onEndGetPermissionSetDelegate == null)) {
                this.onEndGetPermissionSetDelegate = new EndOperationDelegate(this.OnEndGetPermissionSet);
            }
            if ((this.onGetPermissionSetCompletedDelegate == null)) {
                this.onGetPermissionSetCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPermissionSetCompleted);
            }
            base.InvokeAsync(this.onBeginGetPermissionSetDelegate, null, this.onEndGetPermissionSetDelegate, this.onGetPermissionSetCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginGetInheritedPermissions(System.Guid roleId, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInheritedPermissions(roleId, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PermissionDescription[] obreRixAuthorizationServiceBase.EndGetInheritedPermissions(System.IAsyncResult result) {
            return base.Channel.EndGetInheritedPermissions(result);
        }
        
        private System.IAsyncResult OnBeginGetInheritedPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid roleId = ((System.Guid)(inValues[0]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginGetInheritedPermissions(roleId, callback, asyncState);
        }
        
        private object[] OnEndGetInheritedPermissions(System.IAsyncResult result) {
            PermissionDescription[] retVal = ((obreRixAuthorizationServiceBase)(this)).EndGetInheritedPermissions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInheritedPermissionsCompleted(object state) {
            if ((this.GetInheritedPermissionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetInheritedPermissionsCompleted(this, new GetInheritedPermissionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetInheritedPermissionsAsync(System.Guid roleId) {
            this.GetInheritedPermissionsAsync(roleId, null);
        }
        
        public void GetInheritedPermissionsAsync(System.Guid roleId, object userState) {
            if ((this.onBeginGetInheritedPermissionsDelegate == null)) {
                this.onBeginGetInheritedPermissionsDelegate = new BeginOperationDelegate(this.OnBeginGetInheritedPermissions);
            }
            if ((this.onEndGetInheritedPermissionsDelegate == null)) {
                this.onEndGetInheritedPermissionsDelegate = new EndOperationDelegate(this.OnEndGetInheritedPermissions);
            }
            if ((this.onGetInheritedPermissionsCompletedDelegate == null)) {
                this.onGetInheritedPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInheritedPermissionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetInheritedPermissionsDelegate, new object[] {
                        roleId}, this.onEndGetInheritedPermissionsDelegate, this.onGetInheritedPermissionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginGetAllPermissions(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAllPermissions(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PermissionDescription[] obreRixAuthorizationServiceBase.EndGetAllPermissions(System.IAsyncResult result) {
            return base.Channel.EndGetAllPermissions(result);
        }
        
        private System.IAsyncResult OnBeginGetAllPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((obreRixAuthorizationServiceBase)(this)).BeginGetAllPermissions(callback, asyncState);
        }
        
        private object[] OnEndGetAllPermissions(System.IAsyncResult result) {
            PermissionDescription[] retVal = ((obreRixAuthorizationServiceBase)(this)).EndGetAllPermissions(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAllPermissionsCompleted(object state) {
            if ((this.GetAllPermissionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAllPermissionsCompleted(this, new GetAllPermissionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAllPermissionsAsync() {
            this.GetAllPermissionsAsync(null);
        }
        
        public void GetAllPermissionsAsync(object userState) {
            if ((this.onBeginGetAllPermissionsDelegate == null)) {
                this.onBeginGetAllPermissionsDelegate = new BeginOperationDelegate(this.OnBeginGetAllPermissions);
            }
            if ((this.onEndGetAllPermissionsDelegate == null)) {
                this.onEndGetAllPermissionsDelegate = new EndOperationDelegate(this.OnEndGetAllPermissions);
            }
            if ((this.onGetAllPermissionsCompletedDelegate == null)) {
                this.onGetAllPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAllPermissionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetAllPermissionsDelegate, null, this.onEndGetAllPermissionsDelegate, this.onGetAllPermissionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginSaveAllPermissions(PermissionDescription[] permissions, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveAllPermissions(permissions, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void obreRixAuthorizationServiceBase.EndSaveAllPermissions(System.IAsyncResult result) {
            base.Channel.EndSaveAllPermissions(result);
        }
        
        private System.IAsyncResult OnBeginSaveAllPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            PermissionDescription[] permissions = ((PermissionDescription[])(inValues[0]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginSaveAllPermissions(permissions, callback, asyncState);
        }
        
        private object[] OnEndSaveAllPermissions(System.IAsyncResult result) {
            ((obreRixAuthorizationServiceBase)(this)).EndSaveAllPermissions(result);
            return null;
        }
        
        private void OnSaveAllPermissionsCompleted(object state) {
            if ((this.SaveAllPermissionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveAllPermissionsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveAllPermissionsAsync(PermissionDescription[] permissions) {
            this.SaveAllPermissionsAsync(permissions, null);
        }
        
        public void SaveAllPermissionsAsync(PermissionDescription[] permissions, object userState) {
            if ((this.onBeginSaveAllPermissionsDelegate == null)) {
                this.onBeginSaveAllPermissionsDelegate = new BeginOperationDelegate(this.OnBeginSaveAllPermissions);
            }
            if ((this.onEndSaveAllPermissionsDelegate == null)) {
                this.onEndSaveAllPermissionsDelegate = new EndOperationDelegate(this.OnEndSaveAllPermissions);
            }
            if ((this.onSaveAllPermissionsCompletedDelegate == null)) {
                this.onSaveAllPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveAllPermissionsCompleted);
            }
            base.InvokeAsync(this.onBeginSaveAllPermissionsDelegate, new object[] {
                        permissions}, this.onEndSaveAllPermissionsDelegate, this.onSaveAllPermissionsCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginGetRole(System.Guid id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRole(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Role obreRixAuthorizationServiceBase.EndGetRole(System.IAsyncResult result) {
            return base.Channel.EndGetRole(result);
        }
        
        private System.IAsyncResult OnBeginGetRole(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid id = ((System.Guid)(inValues[0]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginGetRole(id, callback, asyncState);
        }
        
        private object[] OnEndGetRole(System.IAsyncResult result) {
            Role retVal = ((obreRixAuthorizationServiceBase)(this)).EndGetRole(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetRoleCompleted(object state) {
            if ((this.GetRoleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetRoleCompleted(this, new GetRoleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRoleAsync(System.Guid id) {
            this.GetRoleAsync(id, null);
        }
        
        public void GetRoleAsync(System.Guid id, object userState) {
            if ((this.onBeginGetRoleDelegate == null)) {
                this.onBeginGetRoleDelegate = new BeginOperationDelegate(this.OnBeginGetRole);
            }
            if ((this.onEndGetRoleDelegate == null)) {
                this.onEndGetRoleDelegate = new EndOperationDelegate(this.OnEndGetRole);
            }
            if ((this.onGetRoleCompletedDelegate == null)) {
                this.onGetRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRoleCompleted);
            }
            base.InvokeAsync(this.onBeginGetRoleDelegate, new object[] {
                        id}, this.onEndGetRoleDelegate, this.onGetRoleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginSearchRoles(string searchText, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSearchRoles(searchText, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Role[] obreRixAuthorizationServiceBase.EndSearchRoles(System.IAsyncResult result) {
            return base.Channel.EndSearchRoles(result);
        }
        
        private System.IAsyncResult OnBeginSearchRoles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string searchText = ((string)(inValues[0]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginSearchRoles(searchText, callback, asyncState);
        }
        
        private object[] OnEndSearchRoles(System.IAsyncResult result) {
            Role[] retVal = ((obreRixAuthorizationServiceBase)(this)).EndSearchRoles(result);
            return new object[] {
                    retVal};
        }
        
        private void OnSearchRolesCompleted(object state) {
            if ((this.SearchRolesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SearchRolesCompleted(this, new SearchRolesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SearchRolesAsync(string searchText) {
            this.SearchRolesAsync(searchText, null);
        }
        
        public void SearchRolesAsync(string searchText, object userState) {
            if ((this.onBeginSearchRolesDelegate == null)) {
                this.onBeginSearchRolesDelegate = new BeginOperationDelegate(this.OnBeginSearchRoles);
            }
            if ((this.onEndSearchRolesDelegate == null)) {
                this.onEndSearchRolesDelegate = new EndOperationDelegate(this.OnEndSearchRoles);
            }
            if ((this.onSearchRolesCompletedDelegate == null)) {
                this.onSearchRolesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSearchRolesCompleted);
            }
            base.InvokeAsync(this.onBeginSearchRolesDelegate, new object[] {
                        searchText}, this.onEndSearchRolesDelegate, this.onSearchRolesCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginCreateRole(string name, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateRole(name, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void obreRixAuthorizationServiceBase.EndCreateRole(System.IAsyncResult result) {
            base.Channel.EndCreateRole(result);
        }
        
        private System.IAsyncResult OnBeginCreateRole(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string name = ((string)(inValues[0]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginCreateRole(name, callback, asyncState);
        }
        
        private object[] OnEndCreateRole(System.IAsyncResult result) {
            ((obreRixAuthorizationServiceBase)(this)).EndCreateRole(result);
            return null;
        }
        
        private void OnCreateRoleCompleted(object state) {
            if ((this.CreateRoleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateRoleAsync(string name) {
            this.CreateRoleAsync(name, null);
        }
        
        public void CreateRoleAsync(string name, object userState) {
            if ((this.onBeginCreateRoleDelegate == null)) {
                this.onBeginCreateRoleDelegate = new BeginOperationDelegate(this.OnBeginCreateRole);
            }
            if ((this.onEndCreateRoleDelegate == null)) {
                this.onEndCreateRoleDelegate = new EndOperationDelegate(this.OnEndCreateRole);
            }
            if ((this.onCreateRoleCompletedDelegate == null)) {
                this.onCreateRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateRoleCompleted);
            }
            base.InvokeAsync(this.onBeginCreateRoleDelegate, new object[] {
                        name}, this.onEndCreateRoleDelegate, this.onCreateRoleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginDeleteRole(System.Guid id, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRole(id, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void obreRixAuthorizationServiceBase.EndDeleteRole(System.IAsyncResult result) {
            base.Channel.EndDeleteRole(result);
        }
        
        private System.IAsyncResult OnBeginDeleteRole(object[] inValues, System.AsyncCallback callback, object asyncState) {
            System.Guid id = ((System.Guid)(inValues[0]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginDeleteRole(id, callback, asyncState);
        }
        
        private object[] OnEndDeleteRole(System.IAsyncResult result) {
            ((obreRixAuthorizationServiceBase)(this)).EndDeleteRole(result);
            return null;
        }
        
        private void OnDeleteRoleCompleted(object state) {
            if ((this.DeleteRoleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteRoleAsync(System.Guid id) {
            this.DeleteRoleAsync(id, null);
        }
        
        public void DeleteRoleAsync(System.Guid id, object userState) {
            if ((this.onBeginDeleteRoleDelegate == null)) {
                this.onBeginDeleteRoleDelegate = new BeginOperationDelegate(this.OnBeginDeleteRole);
            }
            if ((this.onEndDeleteRoleDelegate == null)) {
                this.onEndDeleteRoleDelegate = new EndOperationDelegate(this.OnEndDeleteRole);
            }
            if ((this.onDeleteRoleCompletedDelegate == null)) {
                this.onDeleteRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRoleCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteRoleDelegate, new object[] {
                        id}, this.onEndDeleteRoleDelegate, this.onDeleteRoleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginSaveRole(Role role, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSaveRole(role, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void obreRixAuthorizationServiceBase.EndSaveRole(System.IAsyncResult result) {
            base.Channel.EndSaveRole(result);
        }
        
        private System.IAsyncResult OnBeginSaveRole(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Role role = ((Role)(inValues[0]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginSaveRole(role, callback, asyncState);
        }
        
        private object[] OnEndSaveRole(System.IAsyncResult result) {
            ((obreRixAuthorizationServiceBase)(this)).EndSaveRole(result);
            return null;
        }
        
        private void OnSaveRoleCompleted(object state) {
            if ((this.SaveRoleCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.SaveRoleCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SaveRoleAsync(Role role) {
            this.SaveRoleAsync(role, null);
        }
        
        public void SaveRoleAsync(Role role, object userState) {
            if ((this.onBeginSaveRoleDelegate == null)) {
                this.onBeginSaveRoleDelegate = new BeginOperationDelegate(this.OnBeginSaveRole);
            }
            if ((this.onEndSaveRoleDelegate == null)) {
                this.onEndSaveRoleDelegate = new EndOperationDelegate(this.OnEndSaveRole);
            }
            if ((this.onSaveRoleCompletedDelegate == null)) {
                this.onSaveRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSaveRoleCompleted);
            }
            base.InvokeAsync(this.onBeginSaveRoleDelegate, new object[] {
                        role}, this.onEndSaveRoleDelegate, this.onSaveRoleCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginChangeCurrentUserPassword(string oldPwd, string newPwd, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginChangeCurrentUserPassword(oldPwd, newPwd, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void obreRixAuthorizationServiceBase.EndChangeCurrentUserPassword(System.IAsyncResult result) {
            base.Channel.EndChangeCurrentUserPassword(result);
        }
        
        private System.IAsyncResult OnBeginChangeCurrentUserPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string oldPwd = ((string)(inValues[0]));
            string newPwd = ((string)(inValues[1]));
            return ((obreRixAuthorizationServiceBase)(this)).BeginChangeCurrentUserPassword(oldPwd, newPwd, callback, asyncState);
        }
        
        private object[] OnEndChangeCurrentUserPassword(System.IAsyncResult result) {
            ((obreRixAuthorizationServiceBase)(this)).EndChangeCurrentUserPassword(result);
            return null;
        }
        
        private void OnChangeCurrentUserPasswordCompleted(object state) {
            if ((this.ChangeCurrentUserPasswordCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ChangeCurrentUserPasswordCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ChangeCurrentUserPasswordAsync(string oldPwd, string newPwd) {
            this.ChangeCurrentUserPasswordAsync(oldPwd, newPwd, null);
        }
        
        public void ChangeCurrentUserPasswordAsync(string oldPwd, string newPwd, object userState) {
            if ((this.onBeginChangeCurrentUserPasswordDelegate == null)) {
                this.onBeginChangeCurrentUserPasswordDelegate = new BeginOperationDelegate(this.OnBeginChangeCurrentUserPassword);
            }
            if ((this.onEndChangeCurrentUserPasswordDelegate == null)) {
                this.onEndChangeCurrentUserPasswordDelegate = new EndOperationDelegate(this.OnEndChangeCurrentUserPassword);
            }
            if ((this.onChangeCurrentUserPasswordCompletedDelegate == null)) {
                this.onChangeCurrentUserPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnChangeCurrentUserPasswordCompleted);
            }
            base.InvokeAsync(this.onBeginChangeCurrentUserPasswordDelegate, new object[] {
                        oldPwd,
                        newPwd}, this.onEndChangeCurrentUserPasswordDelegate, this.onChangeCurrentUserPasswordCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginGetEnumDescriptions(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetEnumDescriptions(callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        EnumDescription[] obreRixAuthorizationServiceBase.EndGetEnumDescriptions(System.IAsyncResult result) {
            return base.Channel.EndGetEnumDescriptions(result);
        }

        private System.IAsyncResult OnBeginGetEnumDescriptions(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((obreRixAuthorizationServiceBase)(this)).BeginGetEnumDescriptions(callback, asyncState);
        }

        private object[] OnEndGetEnumDescriptions(System.IAsyncResult result) {
            EnumDescription[] retVal = ((obreRixAuthorizationServiceBase)(this)).EndGetEnumDescriptions(result);
            return new object[] {
                    retVal};
        }

        private void OnGetEnumDescriptionsCompleted(object state) {
            if ((this.GetEnumDescriptionsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetEnumDescriptionsCompleted(this, new GetEnumDescriptionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        public void GetEnumDescriptionsAsync() {
            this.GetEnumDescriptionsAsync(null);
        }

        public void GetEnumDescriptionsAsync(object userState) {
            if ((this.onBeginGetEnumDescriptionsDelegate == null)) {
                this.onBeginGetEnumDescriptionsDelegate = new BeginOperationDelegate(this.OnBeginGetEnumDescriptions);
            }
            if ((this.onEndGetEnumDescriptionsDelegate == null)) {
                this.onEndGetEnumDescriptionsDelegate = new EndOperationDelegate(this.OnEndGetEnumDescriptions);
            }
            if ((this.onGetEnumDescriptionsCompletedDelegate == null)) {
                this.onGetEnumDescriptionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetEnumDescriptionsCompleted);
            }
            base.InvokeAsync(this.onBeginGetEnumDescriptionsDelegate, null, this.onEndGetEnumDescriptionsDelegate, this.onGetEnumDescriptionsCompletedDelegate, userState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginGetCurrentUser(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetCurrentUser(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        User obreRixAuthorizationServiceBase.EndGetCurrentUser(System.IAsyncResult result) {
            return base.Channel.EndGetCurrentUser(result);
        }
        
        private System.IAsyncResult OnBeginGetCurrentUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((obreRixAuthorizationServiceBase)(this)).BeginGetCurrentUser(callback, asyncState);
        }
        
        private object[] OnEndGetCurrentUser(System.IAsyncResult result) {
            User retVal = ((obreRixAuthorizationServiceBase)(this)).EndGetCurrentUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetCurrentUserCompleted(object state) {
            if ((this.GetCurrentUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetCurrentUserCompleted(this, new GetCurrentUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetCurrentUserAsync() {
            this.GetCurrentUserAsync(null);
        }
        
        public void GetCurrentUserAsync(object userState) {
            if ((this.onBeginGetCurrentUserDelegate == null)) {
                this.onBeginGetCurrentUserDelegate = new BeginOperationDelegate(this.OnBeginGetCurrentUser);
            }
            if ((this.onEndGetCurrentUserDelegate == null)) {
                this.onEndGetCurrentUserDelegate = new EndOperationDelegate(this.OnEndGetCurrentUser);
            }
            if ((this.onGetCurrentUserCompletedDelegate == null)) {
                this.onGetCurrentUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetCurrentUserCompleted);
            }
            base.InvokeAsync(this.onBeginGetCurrentUserDelegate, null, this.onEndGetCurrentUserDelegate, this.onGetCurrentUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginGetUserName(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUserName(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        string obreRixAuthorizationServiceBase.EndGetUserName(System.IAsyncResult result) {
            return base.Channel.EndGetUserName(result);
        }
        
        private System.IAsyncResult OnBeginGetUserName(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((obreRixAuthorizationServiceBase)(this)).BeginGetUserName(callback, asyncState);
        }
        
        private object[] OnEndGetUserName(System.IAsyncResult result) {
            string retVal = ((obreRixAuthorizationServiceBase)(this)).EndGetUserName(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUserNameCompleted(object state) {
            if ((this.GetUserNameCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetUserNameCompleted(this, new GetUserNameCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetUserNameAsync() {
            this.GetUserNameAsync(null);
        }
        
        public void GetUserNameAsync(object userState) {
            if ((this.onBeginGetUserNameDelegate == null)) {
                this.onBeginGetUserNameDelegate = new BeginOperationDelegate(this.OnBeginGetUserName);
            }
            if ((this.onEndGetUserNameDelegate == null)) {
                this.onEndGetUserNameDelegate = new EndOperationDelegate(this.OnEndGetUserName);
            }
            if ((this.onGetUserNameCompletedDelegate == null)) {
                this.onGetUserNameCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUserNameCompleted);
            }
            base.InvokeAsync(this.onBeginGetUserNameDelegate, null, this.onEndGetUserNameDelegate, this.onGetUserNameCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginLogout(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginLogout(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void obreRixAuthorizationServiceBase.EndLogout(System.IAsyncResult result) {
            base.Channel.EndLogout(result);
        }
        
        private System.IAsyncResult OnBeginLogout(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((obreRixAuthorizationServiceBase)(this)).BeginLogout(callback, asyncState);
        }
        
        private object[] OnEndLogout(System.IAsyncResult result) {
            ((obreRixAuthorizationServiceBase)(this)).EndLogout(result);
            return null;
        }
        
        private void OnLogoutCompleted(object state) {
            if ((this.LogoutCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.LogoutCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void LogoutAsync() {
            this.LogoutAsync(null);
        }
        
        public void LogoutAsync(object userState) {
            if ((this.onBeginLogoutDelegate == null)) {
                this.onBeginLogoutDelegate = new BeginOperationDelegate(this.OnBeginLogout);
            }
            if ((this.onEndLogoutDelegate == null)) {
                this.onEndLogoutDelegate = new EndOperationDelegate(this.OnEndLogout);
            }
            if ((this.onLogoutCompletedDelegate == null)) {
                this.onLogoutCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoutCompleted);
            }
            base.InvokeAsync(this.onBeginLogoutDelegate, null, this.onEndLogoutDelegate, this.onLogoutCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginGetAnonymousTicket(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAnonymousTicket(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        void obreRixAuthorizationServiceBase.EndGetAnonymousTicket(System.IAsyncResult result) {
            base.Channel.EndGetAnonymousTicket(result);
        }
        
        private System.IAsyncResult OnBeginGetAnonymousTicket(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((obreRixAuthorizationServiceBase)(this)).BeginGetAnonymousTicket(callback, asyncState);
        }
        
        private object[] OnEndGetAnonymousTicket(System.IAsyncResult result) {
            ((obreRixAuthorizationServiceBase)(this)).EndGetAnonymousTicket(result);
            return null;
        }
        
        private void OnGetAnonymousTicketCompleted(object state) {
            if ((this.GetAnonymousTicketCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetAnonymousTicketCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetAnonymousTicketAsync() {
            this.GetAnonymousTicketAsync(null);
        }
        
        public void GetAnonymousTicketAsync(object userState) {
            if ((this.onBeginGetAnonymousTicketDelegate == null)) {
                this.onBeginGetAnonymousTicketDelegate = new BeginOperationDelegate(this.OnBeginGetAnonymousTicket);
            }
            if ((this.onEndGetAnonymousTicketDelegate == null)) {
                this.onEndGetAnonymousTicketDelegate = new EndOperationDelegate(this.OnEndGetAnonymousTicket);
            }
            if ((this.onGetAnonymousTicketCompletedDelegate == null)) {
                this.onGetAnonymousTicketCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAnonymousTicketCompleted);
            }
            base.InvokeAsync(this.onBeginGetAnonymousTicketDelegate, null, this.onEndGetAnonymousTicketDelegate, this.onGetAnonymousTicketCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult obreRixAuthorizationServiceBase.BeginIsAnonymous(System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginIsAnonymous(callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        bool obreRixAuthorizationServiceBase.EndIsAnonymous(System.IAsyncResult result) {
            return base.Channel.EndIsAnonymous(result);
        }
        
        private System.IAsyncResult OnBeginIsAnonymous(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((obreRixAuthorizationServiceBase)(this)).BeginIsAnonymous(callback, asyncState);
        }
        
        private object[] OnEndIsAnonymous(System.IAsyncResult result) {
            bool retVal = ((obreRixAuthorizationServiceBase)(this)).EndIsAnonymous(result);
            return new object[] {
                    retVal};
        }
        
        private void OnIsAnonymousCompleted(object state) {
            if ((this.IsAnonymousCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.IsAnonymousCompleted(this, new IsAnonymousCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void IsAnonymousAsync() {
            this.IsAnonymousAsync(null);
        }
        
        public void IsAnonymousAsync(object userState) {
            if ((this.onBeginIsAnonymousDelegate == null)) {
                this.onBeginIsAnonymousDelegate = new BeginOperationDelegate(this.OnBeginIsAnonymous);
            }
            if ((this.onEndIsAnonymousDelegate == null)) {
                this.onEndIsAnonymousDelegate = new EndOperationDelegate(this.OnEndIsAnonymous);
            }
            if ((this.onIsAnonymousCompletedDelegate == null)) {
                this.onIsAnonymousCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnIsAnonymousCompleted);
            }
            base.InvokeAsync(this.onBeginIsAnonymousDelegate, null, this.onEndIsAnonymousDelegate, this.onIsAnonymousCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override obreRixAuthorizationServiceBase CreateChannel() {
            return new obreRixAuthorizationServiceBaseClientChannel(this);
        }
        
        private class obreRixAuthorizationServiceBaseClientChannel : ChannelBase<obreRixAuthorizationServiceBase>, obreRixAuthorizationServiceBase {
            
            public obreRixAuthorizationServiceBaseClientChannel(System.ServiceModel.ClientBase<obreRixAuthorizationServiceBase> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginAuthorize(string loginName, string password, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = loginName;
                _args[1] = password;
                System.IAsyncResult _result = base.BeginInvoke("Authorize", _args, callback, asyncState);
                return _result;
            }
            
            public System.Guid EndAuthorize(System.IAsyncResult result) {
                object[] _args = new object[0];
                System.Guid _result = ((System.Guid)(base.EndInvoke("Authorize", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAuthorizeByCode(System.Guid code, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = code;
                System.IAsyncResult _result = base.BeginInvoke("AuthorizeByCode", _args, callback, asyncState);
                return _result;
            }
            
            public void EndAuthorizeByCode(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("AuthorizeByCode", _args, result);
            }
            
            public System.IAsyncResult BeginDiagnosticSecurity(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("DiagnosticSecurity", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDiagnosticSecurity(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DiagnosticSecurity", _args, result);
            }
            
            public System.IAsyncResult BeginGetPermissionSet(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetPermissionSet", _args, callback, asyncState);
                return _result;
            }
            
            public int[] EndGetPermissionSet(System.IAsyncResult result) {
                object[] _args = new object[0];
                int[] _result = ((int[])(base.EndInvoke("GetPermissionSet", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetInheritedPermissions(System.Guid roleId, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = roleId;
                System.IAsyncResult _result = base.BeginInvoke("GetInheritedPermissions", _args, callback, asyncState);
                return _result;
            }
            
            public PermissionDescription[] EndGetInheritedPermissions(System.IAsyncResult result) {
                object[] _args = new object[0];
                PermissionDescription[] _result = ((PermissionDescription[])(base.EndInvoke("GetInheritedPermissions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetAllPermissions(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAllPermissions", _args, callback, asyncState);
                return _result;
            }
            
            public PermissionDescription[] EndGetAllPermissions(System.IAsyncResult result) {
                object[] _args = new object[0];
                PermissionDescription[] _result = ((PermissionDescription[])(base.EndInvoke("GetAllPermissions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSaveAllPermissions(PermissionDescription[] permissions, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = permissions;
                System.IAsyncResult _result = base.BeginInvoke("SaveAllPermissions", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSaveAllPermissions(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SaveAllPermissions", _args, result);
            }

            public System.IAsyncResult BeginGetRole(System.Guid id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = base.BeginInvoke("GetRole", _args, callback, asyncState);
                return _result;
            }
            
            public Role EndGetRole(System.IAsyncResult result) {
                object[] _args = new object[0];
                Role _result = ((Role)(base.EndInvoke("GetRole", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginSearchRoles(string searchText, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = searchText;
                System.IAsyncResult _result = base.BeginInvoke("SearchRoles", _args, callback, asyncState);
                return _result;
            }
            
            public Role[] EndSearchRoles(System.IAsyncResult result) {
                object[] _args = new object[0];
                Role[] _result = ((Role[])(base.EndInvoke("SearchRoles", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginCreateRole(string name, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = name;
                System.IAsyncResult _result = base.BeginInvoke("CreateRole", _args, callback, asyncState);
                return _result;
            }
            
            public void EndCreateRole(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("CreateRole", _args, result);
            }
            
            public System.IAsyncResult BeginDeleteRole(System.Guid id, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = id;
                System.IAsyncResult _result = base.BeginInvoke("DeleteRole", _args, callback, asyncState);
                return _result;
            }
            
            public void EndDeleteRole(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("DeleteRole", _args, result);
            }
            
            public System.IAsyncResult BeginSaveRole(Role role, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = role;
                System.IAsyncResult _result = base.BeginInvoke("SaveRole", _args, callback, asyncState);
                return _result;
            }
            
            public void EndSaveRole(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("SaveRole", _args, result);
            }
            
            public System.IAsyncResult BeginChangeCurrentUserPassword(string oldPwd, string newPwd, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = oldPwd;
                _args[1] = newPwd;
                System.IAsyncResult _result = base.BeginInvoke("ChangeCurrentUserPassword", _args, callback, asyncState);
                return _result;
            }
            
            public void EndChangeCurrentUserPassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("ChangeCurrentUserPassword", _args, result);
            }

            public System.IAsyncResult BeginGetEnumDescriptions(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetEnumDescriptions", _args, callback, asyncState);
                return _result;
            }

            public EnumDescription[] EndGetEnumDescriptions(System.IAsyncResult result) {
                object[] _args = new object[0];
                EnumDescription[] _result = ((EnumDescription[])(base.EndInvoke("GetEnumDescriptions", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetCurrentUser(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetCurrentUser", _args, callback, asyncState);
                return _result;
            }
            
            public User EndGetCurrentUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                User _result = ((User)(base.EndInvoke("GetCurrentUser", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetUserName(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetUserName", _args, callback, asyncState);
                return _result;
            }
            
            public string EndGetUserName(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("GetUserName", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("Logout", _args, callback, asyncState);
                return _result;
            }
            
            public void EndLogout(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("Logout", _args, result);
            }
            
            public System.IAsyncResult BeginGetAnonymousTicket(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("GetAnonymousTicket", _args, callback, asyncState);
                return _result;
            }
            
            public void EndGetAnonymousTicket(System.IAsyncResult result) {
                object[] _args = new object[0];
                base.EndInvoke("GetAnonymousTicket", _args, result);
            }
            
            public System.IAsyncResult BeginIsAnonymous(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("IsAnonymous", _args, callback, asyncState);
                return _result;
            }
            
            public bool EndIsAnonymous(System.IAsyncResult result) {
                object[] _args = new object[0];
                bool _result = ((bool)(base.EndInvoke("IsAnonymous", _args, result)));
                return _result;
            }
        }
    }
}
