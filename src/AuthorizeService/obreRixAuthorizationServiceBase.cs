namespace solbeBex.Client.Presentation.AuthorizeService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace = "", ConfigurationName = "AuthorizeService.obreRixAuthorizationServiceBase")]
    public interface obreRixAuthorizationServiceBase
    {
        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/Authorize", ReplyAction = "urn:obreRixAuthorizationServiceBase/AuthorizeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/AuthorizejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginAuthorize(string loginName, string password, System.AsyncCallback callback, object asyncState);

        System.Guid EndAuthorize(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/AuthorizeByCode", ReplyAction = "urn:obreRixAuthorizationServiceBase/AuthorizeByCodeResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/AuthorizeByCodejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginAuthorizeByCode(System.Guid code, System.AsyncCallback callback, object asyncState);

        void EndAuthorizeByCode(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/DiagnosticSecurity", ReplyAction = "urn:obreRixAuthorizationServiceBase/DiagnosticSecurityResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/DiagnosticSecurityjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginDiagnosticSecurity(System.AsyncCallback callback, object asyncState);

        void EndDiagnosticSecurity(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/GetPermissionSet", ReplyAction = "urn:obreRixAuthorizationServiceBase/GetPermissionSetResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/GetPermissionSetjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginGetPermissionSet(System.AsyncCallback callback, object asyncState);

        int[] EndGetPermissionSet(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/GetInheritedPermissions", ReplyAction = "urn:obreRixAuthorizationServiceBase/GetInheritedPermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/GetInheritedPermissionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginGetInheritedPermissions(System.Guid roleId, System.AsyncCallback callback, object asyncState);

        PermissionDescription[] EndGetInheritedPermissions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/GetAllPermissions", ReplyAction = "urn:obreRixAuthorizationServiceBase/GetAllPermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/GetAllPermissionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginGetAllPermissions(System.AsyncCallback callback, object asyncState);

        PermissionDescription[] EndGetAllPermissions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/SaveAllPermissions", ReplyAction = "urn:obreRixAuthorizationServiceBase/SaveAllPermissionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/SaveAllPermissionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginSaveAllPermissions(PermissionDescription[] permissions, System.AsyncCallback callback, object asyncState);

        void EndSaveAllPermissions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/GetRole", ReplyAction = "urn:obreRixAuthorizationServiceBase/GetRoleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/GetRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginGetRole(System.Guid id, System.AsyncCallback callback, object asyncState);

        Role EndGetRole(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/SearchRoles", ReplyAction = "urn:obreRixAuthorizationServiceBase/SearchRolesResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/SearchRolesjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginSearchRoles(string searchText, System.AsyncCallback callback, object asyncState);

        Role[] EndSearchRoles(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/CreateRole", ReplyAction = "urn:obreRixAuthorizationServiceBase/CreateRoleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/CreateRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginCreateRole(string name, System.AsyncCallback callback, object asyncState);

        void EndCreateRole(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/DeleteRole", ReplyAction = "urn:obreRixAuthorizationServiceBase/DeleteRoleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/DeleteRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginDeleteRole(System.Guid id, System.AsyncCallback callback, object asyncState);

        void EndDeleteRole(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/SaveRole", ReplyAction = "urn:obreRixAuthorizationServiceBase/SaveRoleResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/SaveRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginSaveRole(Role role, System.AsyncCallback callback, object asyncState);

        void EndSaveRole(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/ChangeCurrentUserPassword", ReplyAction = "urn:obreRixAuthorizationServiceBase/ChangeCurrentUserPasswordResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/ChangeCurrentUserPasswordjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginChangeCurrentUserPassword(string oldPwd, string newPwd, System.AsyncCallback callback, object asyncState);

        void EndChangeCurrentUserPassword(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/GetEnumDescriptions", ReplyAction = "urn:obreRixAuthorizationServiceBase/GetEnumDescriptionsResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(jWorkflowException), Action = "urn:obreRixAuthorizationServiceBase/GetEnumDescriptionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow")]
        System.IAsyncResult BeginGetEnumDescriptions(System.AsyncCallback callback, object asyncState);

        EnumDescription[] EndGetEnumDescriptions(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/GetCurrentUser", ReplyAction = "urn:obreRixAuthorizationServiceBase/GetCurrentUserResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Security.SecurityException), Action = "urn:obreRixAuthorizationServiceBase/GetCurrentUserSecurityExceptionFault", Name = "SecurityException", Namespace = "http://schemas.datacontract.org/2004/07/System.Security")]
        System.IAsyncResult BeginGetCurrentUser(System.AsyncCallback callback, object asyncState);

        User EndGetCurrentUser(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/GetUserName", ReplyAction = "urn:obreRixAuthorizationServiceBase/GetUserNameResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Security.SecurityException), Action = "urn:obreRixAuthorizationServiceBase/GetUserNameSecurityExceptionFault", Name = "SecurityException", Namespace = "http://schemas.datacontract.org/2004/07/System.Security")]
        System.IAsyncResult BeginGetUserName(System.AsyncCallback callback, object asyncState);

        string EndGetUserName(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/Logout", ReplyAction = "urn:obreRixAuthorizationServiceBase/LogoutResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(System.Security.SecurityException), Action = "urn:obreRixAuthorizationServiceBase/LogoutSecurityExceptionFault", Name = "SecurityException", Namespace = "http://schemas.datacontract.org/2004/07/System.Security")]
        System.IAsyncResult BeginLogout(System.AsyncCallback callback, object asyncState);

        void EndLogout(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/GetAnonymousTicket", ReplyAction = "urn:obreRixAuthorizationServiceBase/GetAnonymousTicketResponse")]
        System.IAsyncResult BeginGetAnonymousTicket(System.AsyncCallback callback, object asyncState);

        void EndGetAnonymousTicket(System.IAsyncResult result);

        [System.ServiceModel.OperationContractAttribute(AsyncPattern = true, Action = "urn:obreRixAuthorizationServiceBase/IsAnonymous", ReplyAction = "urn:obreRixAuthorizationServiceBase/IsAnonymousResponse")]
        System.IAsyncResult BeginIsAnonymous(System.AsyncCallback callback, object asyncState);

        bool EndIsAnonymous(System.IAsyncResult result);
    }
    
    public class obreRixAuthorizationServiceBaseSyncedChannel
    {
        private obreRixAuthorizationServiceBaseChannel _asyncChannel;

        public obreRixAuthorizationServiceBaseSyncedChannel(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
        {
            System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel> factory =
                new System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel>(endpointConfigurationName, remoteAddress);
            CreateChannel(factory);
        }

        public obreRixAuthorizationServiceBaseSyncedChannel(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress rem)
        {
            System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel> factory = 
                new System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel>(binding, rem);
            CreateChannel(factory);
        }

        public obreRixAuthorizationServiceBaseSyncedChannel(string endpointConfigurationName)
        {
            System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel> factory =
                new System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel>(endpointConfigurationName);
            CreateChannel(factory);
        }

        private void CreateChannel(System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel> factory)
        {
            this._asyncChannel = factory.CreateChannel();
        }

        public System.Guid Authorize(string loginName, string password)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginAuthorize(loginName, password, null, null);
            return _asyncChannel.EndAuthorize(asyncResult);
        }

        public void AuthorizeByCode(System.Guid code)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginAuthorizeByCode(code, null, null);
            _asyncChannel.EndAuthorizeByCode(asyncResult);
        }

        public void DiagnosticSecurity()
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginDiagnosticSecurity(null, null);
            _asyncChannel.EndDiagnosticSecurity(asyncResult);
        }

        public int[] GetPermissionSet()
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginGetPermissionSet(null, null);
            return _asyncChannel.EndGetPermissionSet(asyncResult);
        }

        public AuthorizeService.PermissionDescription[] GetInheritedPermissions(System.Guid roleId)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginGetInheritedPermissions(roleId, null, null);
            return _asyncChannel.EndGetInheritedPermissions(asyncResult);
        }

        public AuthorizeService.PermissionDescription[] GetAllPermissions()
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginGetAllPermissions(null, null);
            return _asyncChannel.EndGetAllPermissions(asyncResult);
        }

        public void SaveAllPermissions(AuthorizeService.PermissionDescription[] permissions)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginSaveAllPermissions(permissions, null, null);
            _asyncChannel.EndSaveAllPermissions(asyncResult);
        }

        public AuthorizeService.Role GetRole(System.Guid id)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginGetRole(id, null, null);
            return _asyncChannel.EndGetRole(asyncResult);
        }

        public AuthorizeService.Role[] SearchRoles(string searchText)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginSearchRoles(searchText, null, null);
            return _asyncChannel.EndSearchRoles(asyncResult);
        }

        public void CreateRole(string name)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginCreateRole(name, null, null);
            _asyncChannel.EndCreateRole(asyncResult);
        }

        public void DeleteRole(System.Guid id)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginDeleteRole(id, null, null);
            _asyncChannel.EndDeleteRole(asyncResult);
        }

        public void SaveRole(AuthorizeService.Role role)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginSaveRole(role, null, null);
            _asyncChannel.EndSaveRole(asyncResult);
        }

        public void ChangeCurrentUserPassword(string oldPwd, string newPwd)
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginChangeCurrentUserPassword(oldPwd, newPwd, null, null);
            _asyncChannel.EndChangeCurrentUserPassword(asyncResult);
        }

        public AuthorizeService.EnumDescription[] GetEnumDescriptions()
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginGetEnumDescriptions(null, null);
            return _asyncChannel.EndGetEnumDescriptions(asyncResult);
        }

        public AuthorizeService.User GetCurrentUser()
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginGetCurrentUser(null, null);
            return _asyncChannel.EndGetCurrentUser(asyncResult);
        }

        public string GetUserName()
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginGetUserName(null, null);
            return _asyncChannel.EndGetUserName(asyncResult);
        }

        public void Logout()
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginLogout(null, null);
            _asyncChannel.EndLogout(asyncResult);
        }

        public void GetAnonymousTicket()
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginGetAnonymousTicket(null, null);
            _asyncChannel.EndGetAnonymousTicket(asyncResult);
        }

        public bool IsAnonymous()
        {
            System.IAsyncResult asyncResult = this._asyncChannel.BeginIsAnonymous(null, null);
            return _asyncChannel.EndIsAnonymous(asyncResult);
        }
    }
}
