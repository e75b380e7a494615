// Stand-in for Silverlight's System.Windows.Browser (the browser host's bridge).
// On a desktop there is no browser: the stand-in holds the page address and the page cookies;
// Navigate moves the address.
using System.Collections.Generic;
using System.Linq;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static readonly HtmlDocument Document = new HtmlDocument();
        public static readonly HtmlWindow Window = new HtmlWindow();
    }

    public sealed class HtmlDocument
    {
        private readonly List<KeyValuePair<string, string>> _cookies = new List<KeyValuePair<string, string>>();

        public HtmlDocument()
        {
            DocumentUri = new Uri("http://127.0.0.1/");
        }

        /// <summary>
        /// As the browser's document.cookie: reading gives every cookie, "name=value; name2=value2";
        /// assigning "name=value[; attributes]" sets that one cookie, replacing one of the same name.
        /// </summary>
        public string Cookies
        {
            get { return string.Join("; ", _cookies.Select(c => c.Key + "=" + c.Value).ToArray()); }
            set
            {
                var pair = value.Split(';')[0];
                var idx = pair.IndexOf('=');
                if (idx <= 0) return;
                var name = pair.Substring(0, idx).Trim();
                _cookies.RemoveAll(c => c.Key == name);
                _cookies.Add(new KeyValuePair<string, string>(name, pair.Substring(idx + 1).Trim()));
            }
        }

        public Uri DocumentUri { get; set; }

        /// <summary>The query of DocumentUri, decoded, name to value.</summary>
        public IDictionary<string, string> QueryString
        {
            get
            {
                var result = new Dictionary<string, string>();
                foreach (var pair in DocumentUri.Query.TrimStart('?').Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    var parts = pair.Split(new[] { '=' }, 2);
                    result[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1].Replace('+', ' ')) : string.Empty;
                }
                return result;
            }
        }
    }

    public sealed class HtmlWindow
    {
        public void Navigate(Uri navigateToUri)
        {
            HtmlPage.Document.DocumentUri = navigateToUri.IsAbsoluteUri ? navigateToUri : new Uri(HtmlPage.Document.DocumentUri, navigateToUri);
        }
    }
}
