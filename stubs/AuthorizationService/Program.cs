// Stand-in for the authorization web service: the console host.
// mono AuthorizationService.exe [address] [data file]
using System;
using System.IO;
using System.ServiceModel;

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
            host.Open();
            return host;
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
