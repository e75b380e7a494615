using System;
using System.Linq;
using System.ServiceModel;
using solbeBex.Client.Presentation.ApplicationContainer;
using solbeBex.Client.Presentation.Authorization;
using Xunit;

namespace solbeBex.Client.Presentation.Tests
{
    public class ServiceTests
    {
        [Fact]
        public void CommunicationProxySignsInAndReadsUser()
        {
            var address = "http://127.0.0.1:8741/auth";
            var host = solbeBex.Stubs.AuthorizationService.Program.Start(address, "authorization-data.xml");
            try
            {
                Communication.InitEndPoint(new EndpointAddress(address));
                var code = Communication.Proxy.Authorize("admin", "admin");
                Assert.NotEqual(Guid.Empty, code);
                Assert.Equal("admin", Communication.Proxy.GetUserName());
                Assert.Equal(new[] { 1, 2, 3, 4 }, Communication.Proxy.GetPermissionSet());
                Assert.Throws<FaultException<AuthorizeService.jWorkflowException>>(() => Communication.Proxy.Authorize("admin", "bad"));
            }
            finally { host.Close(); }
        }
    }
}
