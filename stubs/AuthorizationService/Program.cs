// Stand-in for the authorization web service: the console host.
// mono AuthorizationService.exe [address] [data file]
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace solbeBex.Stubs.AuthorizationService
{
    public static class Program
    {
        public const string DefaultAddress = "http://127.0.0.1:8733/obreRixAuthorizationServiceBase";

        /// <summary>Opens the service at the address with state from the data file.</summary>
        public static ServiceHost Start(string address, string dataFile)
        {
            var host = new ServiceHost(new AuthorizationService(dataFile), new Uri(address));
            host.AddServiceEndpoint(typeof(IAuthorizationService),
                new BasicHttpBinding(BasicHttpSecurityMode.None) { MaxReceivedMessageSize = int.MaxValue }, "");
            host.Description.Behaviors.Add(new LastErrorCookie());
            host.Open();
            return host;
        }

        /// <summary>
        /// Like the web server the client was written for, puts the text of each fault into the
        /// LastError cookie: "ERR:" + a new error id + the message, as UTF-8 bytes written in
        /// decimal and joined by '|'.
        /// </summary>
        private class LastErrorCookie : IServiceBehavior, IErrorHandler
        {
            public bool HandleError(Exception error)
            {
                return false;
            }

            public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
            {
                var faultException = error as FaultException;
                if (faultException == null) return;
                // The fault as the contract gives it, a declared fault's action named after the
                // operation's and the detail's type.
                var type = faultException.GetType();
                var action = type.IsGenericType
                    ? OperationContext.Current.IncomingMessageHeaders.Action + type.GetGenericArguments()[0].Name + "Fault"
                    : faultException.Action;
                fault = Message.CreateMessage(version, faultException.CreateMessageFault(), action);
                var text = "ERR:" + Guid.NewGuid() + error.Message;
                var value = string.Join("|", System.Text.Encoding.UTF8.GetBytes(text).Select(b => b.ToString()));
                var response = new HttpResponseMessageProperty { StatusCode = HttpStatusCode.InternalServerError };
                response.Headers[HttpResponseHeader.SetCookie] = "LastError=" + value + "; path=/";
                fault.Properties[HttpResponseMessageProperty.Name] = response;
            }

            public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
            {
                foreach (ChannelDispatcher dispatcher in host.ChannelDispatchers)
                    dispatcher.ErrorHandlers.Add(this);
            }

            public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters)
            {
            }

            public void Validate(ServiceDescription description, ServiceHostBase host)
            {
            }
        }

        public static void Main(string[] args)
        {
            var address = args.Length > 0 ? args[0] : DefaultAddress;
            var dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "authorization-data.xml");
            var host = Start(address, dataFile);
            Console.WriteLine("Authorization service stand-in listens at {0}; press Enter to stop.", address);
            Console.ReadLine();
            host.Close();
        }
    }
}
