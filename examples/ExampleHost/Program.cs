using System;
using System.Windows;
using solbeBex.Client.Presentation.ApplicationContainer;

namespace ExampleHost
{
    /// <summary>
    /// Пример приложения: окно с оболочкой ApplicationContainer, подключённой к сервису авторизации.
    /// ExampleHost.exe [адрес сервиса]
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// WPF requires the UI thread to be single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // With no argument, the service is expected on this machine at port 8733.
            var address = args.Length > 0 ? args[0] : "http://127.0.0.1:8733/obreRixAuthorizationServiceBase";
            var app = new Application();
            var shell = new ApplicationContainer(true, address)
            {
                NeedContentContainer = () => new ExampleContentContainer()
            };
            app.Run(new Window { Title = "solbeBex.Client.Presentation", Width = 1000, Height = 700, Content = shell });
        }
    }
}
