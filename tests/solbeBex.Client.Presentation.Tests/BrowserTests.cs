using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Browser;
using solbeBex.Client.Utility;
using Xunit;

namespace solbeBex.Client.Presentation.Tests
{
    public class BrowserTests
    {
        /// <summary>
        /// SLHelper is internal; it is reached by reflection, since the assembly's WPF theme attribute
        /// cannot be loaded under Mono when the runtime checks InternalsVisibleTo.
        /// </summary>
        internal static object SLHelper(string method, params object[] args)
        {
            return typeof(UIHelper).Assembly.GetType("solbeBex.Client.Presentation.Util.SLHelper")
                .GetMethod(method, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Invoke(null, args);
        }

        /// <summary>A cookie value as the server writes it: UTF-8 bytes as decimal numbers joined by '|'.</summary>
        private static string Encoded(string text)
        {
            return string.Join("|", Encoding.UTF8.GetBytes(text).Select(b => b.ToString())) + "|";
        }

        [Fact]
        public void CookieIsDecodedFromByteList()
        {
            HtmlPage.Document.Cookies = "a=1";
            HtmlPage.Document.Cookies = "Name=" + Encoded("Привет, мир");
            HtmlPage.Document.Cookies = "broken=1=2";

            Assert.Equal("Привет, мир", (string)SLHelper("GetCookie", "Name"));
            Assert.Null((string)SLHelper("GetCookie", "Missing"));
            // A value holding '=' splits into more than two parts and is skipped.
            Assert.Null((string)SLHelper("GetCookie", "broken"));
        }

        [Fact]
        public void LastErrorIsReportedOnceAndAStartErrorNever()
        {
            var atStart = Guid.NewGuid();
            HtmlPage.Document.Cookies = "LastError=" + Encoded("ERR:" + atStart + "Старая ошибка");
            SLHelper("InitLastError");
            Assert.Null((string)SLHelper("GetCookieError"));

            HtmlPage.Document.Cookies = "LastError=" + Encoded("ERR:" + Guid.NewGuid() + "Ошибка сервера");
            Assert.Equal("Ошибка сервера", (string)SLHelper("GetCookieError"));
            Assert.Null((string)SLHelper("GetCookieError"));

            HtmlPage.Document.Cookies = "LastError=";
            Assert.Null((string)SLHelper("GetCookieError"));
        }

        [Fact]
        public void PageAddressAndParameters()
        {
            HtmlPage.Document.DocumentUri = new Uri("http://127.0.0.1/app/index.html?page=roles&name=%D0%90%D0%B4%D0%BC%D0%B8%D0%BD");

            Assert.Equal("http://127.0.0.1/app/index.html?page=roles&name=%D0%90%D0%B4%D0%BC%D0%B8%D0%BD", UIHelper.GetCurrentWebPageAddress());
            var parameters = UIHelper.GetCurrentWebPageParameters();
            Assert.Equal(new[] { "page", "name" }, parameters.Keys.ToArray());
            Assert.Equal("Админ", parameters["name"]);
        }
    }
}
