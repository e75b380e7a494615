using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using solbeBex.Client.Presentation.AuthorizeService;

namespace solbeBex.Client.Presentation.Authorization
{
    /// <summary>
    /// Точка доступа к сервису авторизации: адрес задаётся один раз при старте приложения.
    /// </summary>
    public static class Communication
    {
        private static EndpointAddress _endpoint;
        private static obreRixAuthorizationServiceBaseSyncedChannel _proxy;
        private static readonly object _sync = new object();

        /// <summary>
        /// Задаёт адрес сервиса; канал создаётся заново при следующем обращении к Proxy.
        /// </summary>
        public static void InitEndPoint(EndpointAddress endpoint)
        {
            lock (_sync)
            {
                _endpoint = endpoint;
                _proxy = null;
            }
        }

        /// <summary>
        /// Синхронный канал к сервису авторизации (вызывать не из потока интерфейса).
        /// </summary>
        public static obreRixAuthorizationServiceBaseSyncedChannel Proxy
        {
            get
            {
                lock (_sync)
                {
                    if (_proxy == null)
                    {
                        // Cookies go between the page and the service as the browser carried them.
                        // An https address gets transport security, so sign-in and passwords are encrypted.
                        var binding = new CustomBinding(new BasicHttpBinding(_endpoint.Uri.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None) { MaxBufferSize = Int32.MaxValue, MaxReceivedMessageSize = Int32.MaxValue });
                        binding.Elements.Insert(0, new BrowserCookiesBindingElement());
                        _proxy = new obreRixAuthorizationServiceBaseSyncedChannel(binding, _endpoint);
                    }
                    return _proxy;
                }
            }
        }
    }
}
