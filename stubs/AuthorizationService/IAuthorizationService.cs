// Stand-in for the authorization web service: the server side of the contract that the library's
// client keeps in AuthorizeService/obreRixAuthorizationServiceBase.cs (same name, namespace,
// actions and data contracts), written as synchronous operations.
using System;
using System.ServiceModel;
using solbeBex.Client.Presentation.AuthorizeService;

namespace solbeBex.Stubs.AuthorizationService
{
    internal static class Names
    {
        // Действия и пространство имён fault, как у контракта клиента.
        public const string A = "urn:obreRixAuthorizationServiceBase/";
        public const string F = "http://schemas.datacontract.org/2004/07/solbeBex.Service.Workflow";
    }

    // Faults: as in the client's contract, operations without a fault contract send plain faults.
    [ServiceContract(Namespace = "", Name = "obreRixAuthorizationServiceBase")]
    public interface IAuthorizationService
    {
        [OperationContract(Action = Names.A + "Authorize", ReplyAction = Names.A + "AuthorizeResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "AuthorizejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        Guid Authorize(string loginName, string password);

        [OperationContract(Action = Names.A + "AuthorizeByCode", ReplyAction = Names.A + "AuthorizeByCodeResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "AuthorizeByCodejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        void AuthorizeByCode(Guid code);

        [OperationContract(Action = Names.A + "DiagnosticSecurity", ReplyAction = Names.A + "DiagnosticSecurityResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "DiagnosticSecurityjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        void DiagnosticSecurity();

        [OperationContract(Action = Names.A + "GetPermissionSet", ReplyAction = Names.A + "GetPermissionSetResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "GetPermissionSetjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        int[] GetPermissionSet();

        [OperationContract(Action = Names.A + "GetInheritedPermissions", ReplyAction = Names.A + "GetInheritedPermissionsResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "GetInheritedPermissionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        PermissionDescription[] GetInheritedPermissions(Guid roleId);

        [OperationContract(Action = Names.A + "GetAllPermissions", ReplyAction = Names.A + "GetAllPermissionsResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "GetAllPermissionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        PermissionDescription[] GetAllPermissions();

        [OperationContract(Action = Names.A + "SaveAllPermissions", ReplyAction = Names.A + "SaveAllPermissionsResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "SaveAllPermissionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        void SaveAllPermissions(PermissionDescription[] permissions);

        [OperationContract(Action = Names.A + "GetRole", ReplyAction = Names.A + "GetRoleResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "GetRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        Role GetRole(Guid id);

        [OperationContract(Action = Names.A + "SearchRoles", ReplyAction = Names.A + "SearchRolesResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "SearchRolesjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        Role[] SearchRoles(string searchText);

        [OperationContract(Action = Names.A + "CreateRole", ReplyAction = Names.A + "CreateRoleResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "CreateRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        void CreateRole(string name);

        [OperationContract(Action = Names.A + "DeleteRole", ReplyAction = Names.A + "DeleteRoleResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "DeleteRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        void DeleteRole(Guid id);

        [OperationContract(Action = Names.A + "SaveRole", ReplyAction = Names.A + "SaveRoleResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "SaveRolejWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        void SaveRole(Role role);

        [OperationContract(Action = Names.A + "ChangeCurrentUserPassword", ReplyAction = Names.A + "ChangeCurrentUserPasswordResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "ChangeCurrentUserPasswordjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        void ChangeCurrentUserPassword(string oldPwd, string newPwd);

        [OperationContract(Action = Names.A + "GetEnumDescriptions", ReplyAction = Names.A + "GetEnumDescriptionsResponse")]
        [FaultContract(typeof(jWorkflowException), Action = Names.A + "GetEnumDescriptionsjWorkflowExceptionFault", Name = "jWorkflowException", Namespace = Names.F)]
        EnumDescription[] GetEnumDescriptions();

        [OperationContract(Action = Names.A + "GetCurrentUser", ReplyAction = Names.A + "GetCurrentUserResponse")]
        User GetCurrentUser();

        [OperationContract(Action = Names.A + "GetUserName", ReplyAction = Names.A + "GetUserNameResponse")]
        string GetUserName();

        [OperationContract(Action = Names.A + "Logout", ReplyAction = Names.A + "LogoutResponse")]
        void Logout();

        [OperationContract(Action = Names.A + "GetAnonymousTicket", ReplyAction = Names.A + "GetAnonymousTicketResponse")]
        void GetAnonymousTicket();

        [OperationContract(Action = Names.A + "IsAnonymous", ReplyAction = Names.A + "IsAnonymousResponse")]
        bool IsAnonymous();
    }

}
