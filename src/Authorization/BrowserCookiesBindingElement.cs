using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Windows.Browser;

namespace solbeBex.Client.Presentation.Authorization
{
    /// <summary>
    /// Звено канала, которое делает то, что в Silverlight делал браузер: сохраняет куки из ответов
    /// сервиса в куки страницы (HtmlPage.Document.Cookies), например LastError, который читает SLHelper.
    /// </summary>
    internal class BrowserCookiesBindingElement : BindingElement
    {
        /// <summary>
        /// The element keeps no state, so a fresh instance is a complete copy.
        /// </summary>
        public override BindingElement Clone()
        {
            return new BrowserCookiesBindingElement();
        }

        public override T GetProperty<T>(BindingContext context)
        {
            return context.GetInnerProperty<T>();
        }

        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            // Only request-reply channels are supported because Channel implements only
            // IRequestChannel. Any other channel shape is refused here, at build time.
            return typeof(TChannel) == typeof(IRequestChannel) && context.CanBuildInnerChannelFactory<TChannel>();
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            // The cast goes through object because a generic TChannel cannot be cast directly. It
            // holds only because CanBuildChannelFactory limits TChannel to IRequestChannel.
            return (IChannelFactory<TChannel>)(object)new Factory(context.BuildInnerChannelFactory<IRequestChannel>());
        }

        private static Message KeepCookies(Message reply)
        {
            object found;
            // A null reply, or one with no HTTP response property, is returned unchanged and
            // leaves the page cookies alone.
            if (reply != null && reply.Properties.TryGetValue(HttpResponseMessageProperty.Name, out found))
            {
                var setCookie = ((HttpResponseMessageProperty)found).Headers[HttpResponseHeader.SetCookie];
                // An empty Set-Cookie header leaves the page cookies as they were.
                if (!string.IsNullOrEmpty(setCookie)) HtmlPage.Document.Cookies = setCookie;
            }
            return reply;
        }

        private class Factory : ChannelFactoryBase<IRequestChannel>
        {
            private readonly IChannelFactory<IRequestChannel> _inner;

            public Factory(IChannelFactory<IRequestChannel> inner)
            {
                _inner = inner;
            }

            protected override IRequestChannel OnCreateChannel(EndpointAddress address, Uri via)
            {
                return new Channel(this, _inner.CreateChannel(address, via));
            }

            protected override void OnOpen(TimeSpan timeout)
            {
                _inner.Open(timeout);
            }

            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return _inner.BeginOpen(timeout, callback, state);
            }

            protected override void OnEndOpen(IAsyncResult result)
            {
                _inner.EndOpen(result);
            }

            protected override void OnClose(TimeSpan timeout)
            {
                // The base class closes the channels this factory made before the inner factory
                // they were built on is closed.
                base.OnClose(timeout);
                _inner.Close(timeout);
            }

            protected override void OnAbort()
            {
                // Abort follows the same order as close: first the channels made here, then the
                // inner factory.
                base.OnAbort();
                _inner.Abort();
            }
        }

        /// <summary>
        /// Requests pass through unchanged. Only replies go through KeepCookies, on both the sync
        /// and the async path.
        /// </summary>
        private class Channel : ChannelBase, IRequestChannel
        {
            private readonly IRequestChannel _inner;

            public Channel(ChannelManagerBase manager, IRequestChannel inner) : base(manager)
            {
                _inner = inner;
            }

            public EndpointAddress RemoteAddress { get { return _inner.RemoteAddress; } }

            public Uri Via { get { return _inner.Via; } }

            public Message Request(Message message)
            {
                // Without a timeout, the manager's DefaultSendTimeout applies, so both overloads
                // behave the same.
                return Request(message, DefaultSendTimeout);
            }

            public Message Request(Message message, TimeSpan timeout)
            {
                return KeepCookies(_inner.Request(message, timeout));
            }

            public IAsyncResult BeginRequest(Message message, AsyncCallback callback, object state)
            {
                return BeginRequest(message, DefaultSendTimeout, callback, state);
            }

            public IAsyncResult BeginRequest(Message message, TimeSpan timeout, AsyncCallback callback, object state)
            {
                // The begin call passes straight through. Cookies are kept in EndRequest, on
                // whichever thread ends the call.
                return _inner.BeginRequest(message, timeout, callback, state);
            }

            public Message EndRequest(IAsyncResult result)
            {
                return KeepCookies(_inner.EndRequest(result));
            }

            protected override void OnOpen(TimeSpan timeout)
            {
                _inner.Open(timeout);
            }

            protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return _inner.BeginOpen(timeout, callback, state);
            }

            protected override void OnEndOpen(IAsyncResult result)
            {
                _inner.EndOpen(result);
            }

            protected override void OnClose(TimeSpan timeout)
            {
                _inner.Close(timeout);
            }

            protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state)
            {
                return _inner.BeginClose(timeout, callback, state);
            }

            protected override void OnEndClose(IAsyncResult result)
            {
                _inner.EndClose(result);
            }

            protected override void OnAbort()
            {
                _inner.Abort();
            }
        }
    }
}
