// Stand-in for the authorization web service: the server side of the contract that the library's
// client keeps in AuthorizeService/obreRixAuthorizationServiceBase.cs (same name, namespace,
// actions and data contracts), written as synchronous operations.
using System;
using System.Security;
using System.ServiceModel;
using solbeBex.Client.Presentation.AuthorizeService;

namespace solbeBex.Stubs.AuthorizationService
{
    /// <summary>
    /// Declares the WCF contract that the console host in Program exposes. Each operation's action
    /// is ActionPrefix plus its name, and its reply action adds "Response". Each declared fault's
    /// action is the operation's action plus the detail type's name plus "Fault", for example
    /// "urn:obreRixAuthorizationServiceBase/AuthorizejWorkflowExceptionFault". Program's
    /// LastErrorCookie builds the action of a typed fault the same way, from the incoming action
    /// and the generic argument's name. So renaming an operation, a fault type or ActionPrefix
    /// changes the actions on both sides together. GetAnonymousTicket and IsAnonymous declare no
    /// fault.
    /// </summary>
    internal static class Names
    {
        // Действия и пространства имён fault, как у контракта клиента.
        public const string ActionPrefix = "urn:obreRixAuthorizationServiceBase/";
        public const string FaultNamespace = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow";
        public const string SecurityFaultNamespace = "http://schemas.datacontract.org/2004/07/System.Security";
    }

    // Faults: as in the client's contract, jWorkflowException for most operations and
    // SecurityException for GetCurrentUser, GetUserName and Logout.
    [ServiceContract(Namespace = "", Name = "obreRixAuthorizationServiceBase")]
    public interface IAuthorizationService
    {
        [OperationContract(Action = Names.ActionPrefix + "Authorize", ReplyAction = Names.ActionPrefix + "AuthorizeResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "AuthorizejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        Guid Authorize(string loginName, string password);

        [OperationContract(Action = Names.ActionPrefix + "AuthorizeByCode", ReplyAction = Names.ActionPrefix + "AuthorizeByCodeResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "AuthorizeByCodejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        void AuthorizeByCode(Guid code);

        [OperationContract(Action = Names.ActionPrefix + "DiagnosticSecurity", ReplyAction = Names.ActionPrefix + "DiagnosticSecurityResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "DiagnosticSecurityjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        void DiagnosticSecurity();

        [OperationContract(Action = Names.ActionPrefix + "GetPermissionSet", ReplyAction = Names.ActionPrefix + "GetPermissionSetResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "GetPermissionSetjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        int[] GetPermissionSet();

        [OperationContract(Action = Names.ActionPrefix + "GetInheritedPermissions", ReplyAction = Names.ActionPrefix + "GetInheritedPermissionsResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "GetInheritedPermissionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        PermissionDescription[] GetInheritedPermissions(Guid roleId);

        [OperationContract(Action = Names.ActionPrefix + "GetAllPermissions", ReplyAction = Names.ActionPrefix + "GetAllPermissionsResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "GetAllPermissionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        PermissionDescription[] GetAllPermissions();

        [OperationContract(Action = Names.ActionPrefix + "SaveAllPermissions", ReplyAction = Names.ActionPrefix + "SaveAllPermissionsResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "SaveAllPermissionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        void SaveAllPermissions(PermissionDescription[] permissions);

        [OperationContract(Action = Names.ActionPrefix + "GetRole", ReplyAction = Names.ActionPrefix + "GetRoleResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "GetRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        Role GetRole(Guid id);

        [OperationContract(Action = Names.ActionPrefix + "SearchRoles", ReplyAction = Names.ActionPrefix + "SearchRolesResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "SearchRolesjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        Role[] SearchRoles(string searchText);

        [OperationContract(Action = Names.ActionPrefix + "CreateRole", ReplyAction = Names.ActionPrefix + "CreateRoleResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "CreateRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        void CreateRole(string name);

        [OperationContract(Action = Names.ActionPrefix + "DeleteRole", ReplyAction = Names.ActionPrefix + "DeleteRoleResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "DeleteRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        void DeleteRole(Guid id);

        [OperationContract(Action = Names.ActionPrefix + "SaveRole", ReplyAction = Names.ActionPrefix + "SaveRoleResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "SaveRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        void SaveRole(Role role);

        [OperationContract(Action = Names.ActionPrefix + "ChangeCurrentUserPassword", ReplyAction = Names.ActionPrefix + "ChangeCurrentUserPasswordResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "ChangeCurrentUserPasswordjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        void ChangeCurrentUserPassword(string oldPwd, string newPwd);

        [OperationContract(Action = Names.ActionPrefix + "GetEnumDescriptions", ReplyAction = Names.ActionPrefix + "GetEnumDescriptionsResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.ActionPrefix + "GetEnumDescriptionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.FaultNamespace)]
        EnumDescription[] GetEnumDescriptions();

        [OperationContract(Action = Names.ActionPrefix + "GetCurrentUser", ReplyAction = Names.ActionPrefix + "GetCurrentUserResponse")]
        [FaultContract(typeof(SecurityException), Action = Names.ActionPrefix + "GetCurrentUserSecurityExceptionFault", Name = "SecurityException", Namespace = Names.SecurityFaultNamespace)]
        User GetCurrentUser();

        [OperationContract(Action = Names.ActionPrefix + "GetUserName", ReplyAction = Names.ActionPrefix + "GetUserNameResponse")]
        [FaultContract(typeof(SecurityException), Action = Names.ActionPrefix + "GetUserNameSecurityExceptionFault", Name = "SecurityException", Namespace = Names.SecurityFaultNamespace)]
        string GetUserName();

        [OperationContract(Action = Names.ActionPrefix + "Logout", ReplyAction = Names.ActionPrefix + "LogoutResponse")]
        [FaultContract(typeof(SecurityException), Action = Names.ActionPrefix + "LogoutSecurityExceptionFault", Name = "SecurityException", Namespace = Names.SecurityFaultNamespace)]
        void Logout();

        [OperationContract(Action = Names.ActionPrefix + "GetAnonymousTicket", ReplyAction = Names.ActionPrefix + "GetAnonymousTicketResponse")]
        void GetAnonymousTicket();

        [OperationContract(Action = Names.ActionPrefix + "IsAnonymous", ReplyAction = Names.ActionPrefix + "IsAnonymousResponse")]
        bool IsAnonymous();
    }

}
