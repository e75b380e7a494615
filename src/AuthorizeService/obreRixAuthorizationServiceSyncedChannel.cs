namespace solbeBex.Client.Presentation.AuthorizeService
{
    /// <summary>
    /// Defines the proxy client for Silverlight.
    /// </summary>
    public class obreRixAuthorizationServiceSyncedChannel
    {
        /// <summary>
        /// The asynchronous channel we are wrapping with a synchronous API
        /// </summary>
        private obreRixAuthorizationServiceBaseChannel _asyncChannel;

        /// <summary>
        /// Initializes a new instance of the <see cref="obreRixAuthorizationServiceSyncedChannel"/> class
        /// using endpoint from configuration file.
        /// </summary>
        /// <param name="endpointConfigurationName">
        /// The endpoint Configuration Name.
        /// </param>
        /// <param name="remoteAddress">
        /// The remote address.
        /// </param>
        public obreRixAuthorizationServiceSyncedChannel(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress)
        {
            // Endpoint settings are read from the named configuration entry, with the given
            // address replacing the configured one.
            System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel> factory = new System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel>(endpointConfigurationName, remoteAddress);
            CreateChannel(factory);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="obreRixAuthorizationServiceSyncedChannel"/> class.
        /// </summary>
        /// <param name="binding">
        /// The binding.
        /// </param>
        /// <param name="rem">
        /// The remote address.
        /// </param>
        public obreRixAuthorizationServiceSyncedChannel(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress rem)
        {
            System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel> factory = new System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel>(binding, rem);
            CreateChannel(factory);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="obreRixAuthorizationServiceSyncedChannel"/> class
        /// using endpoint from configuration file.
        /// </summary>
        /// <param name="endpointConfigurationName">
        /// The endpoint Configuration Name.
        /// </param>
        public obreRixAuthorizationServiceSyncedChannel(string endpointConfigurationName)
        {
            // Both binding and address come entirely from the named configuration entry.
            System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel> factory = new System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel>(endpointConfigurationName);
            CreateChannel(factory);
        }

        /// <summary>
        /// Creates the obreRixAuthorizationServiceBaseChannel and instantiates the _asyncChannel.
        /// </summary>
        /// <param name="factory">
        /// The channel factory.
        /// </param>
        private void CreateChannel(System.ServiceModel.ChannelFactory<obreRixAuthorizationServiceBaseChannel> factory)
        {
            // The factory is not kept; every call goes through this single channel, so all
            // constructors must reach here before any method is used.
            _asyncChannel = factory.CreateChannel();
        }

        /// <summary>
        /// Performs a synchronous service call to Authorize
        /// </summary>
        /// <param name="loginName">The login name.</param>
        /// <param name="password">The password.</param>
        public void Authorize(string loginName, string password)
        {
            // Begin is called with no callback, and End blocks until the reply arrives; under
            // Silverlight this must not run on the UI thread, which is why callers go through
            // background work.
            System.IAsyncResult result = _asyncChannel.BeginAuthorize(loginName, password, null, null);
            // End rethrows any fault or communication error from the call, so failures surface to
            // the caller of this method.
            _asyncChannel.EndAuthorize(result);
        }

        /// <summary>
        /// Performs a synchronous service call to DiagnosticSecurity
        /// </summary>
        public void DiagnosticSecurity()
        {
            // Returns nothing; only a fault raised by End shows the outcome.
            System.IAsyncResult result = _asyncChannel.BeginDiagnosticSecurity(null, null);
            _asyncChannel.EndDiagnosticSecurity(result);
        }

        /// <summary>
        /// Performs a synchronous service call to GetPermissionSet
        /// </summary>
        /// <returns>
        /// The result is a parameter of type Int32[]
        /// </returns>
        public int[] GetPermissionSet()
        {
            System.IAsyncResult result = _asyncChannel.BeginGetPermissionSet(null, null);
            // The array is returned exactly as the service sent it; empty or null is not replaced
            // here.
            return _asyncChannel.EndGetPermissionSet(result);
        }
        /// <summary>
        /// Performs a synchronous service call to GetEnumDescriptions
        /// </summary>
        /// <returns>
        /// The result is a parameter of type EnumDescription[]
        /// </returns>
        public AuthorizeService.EnumDescription[] GetEnumDescriptions()
        {
            System.IAsyncResult result = _asyncChannel.BeginGetEnumDescriptions(null, null);
            return _asyncChannel.EndGetEnumDescriptions(result);
        }

        /// <summary>
        /// Performs a synchronous service call to GetUserName
        /// </summary>
        /// <returns>
        /// The result is a parameter of type String
        /// </returns>
        public string GetUserName()
        {
            System.IAsyncResult result = _asyncChannel.BeginGetUserName(null, null);
            return _asyncChannel.EndGetUserName(result);
        }

        /// <summary>
        /// Performs a synchronous service call to Logout
        /// </summary>
        public void Logout()
        {
            System.IAsyncResult result = _asyncChannel.BeginLogout(null, null);
            _asyncChannel.EndLogout(result);
        }
        /// <summary>
        /// Performs a synchronous service call to GetAnonymousTicket
        /// </summary>
        public void GetAnonymousTicket()
        {
            // Returns nothing; the resulting anonymous session state lives on the channel or
            // service, not in this wrapper.
            System.IAsyncResult result = _asyncChannel.BeginGetAnonymousTicket(null, null);
            _asyncChannel.EndGetAnonymousTicket(result);
        }

        /// <summary>
        /// Performs a synchronous service call to IsAnonymous
        /// </summary>
        /// <returns>
        /// The result is a parameter of type Boolean
        /// </returns>
        public bool IsAnonymous()
        {
            System.IAsyncResult result = _asyncChannel.BeginIsAnonymous(null, null);
            return _asyncChannel.EndIsAnonymous(result);
        }
    }
}
