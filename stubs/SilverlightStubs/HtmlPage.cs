// Stand-in for Silverlight's System.Windows.Browser (the browser host's bridge).
// On a desktop there is no browser: the stand-in holds the page address and the cookie
// string; Navigate moves the address.
using System.Collections.Generic;

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static readonly HtmlDocument Document = new HtmlDocument();
        public static readonly HtmlWindow Window = new HtmlWindow();
    }

    public sealed class HtmlDocument
    {
        public HtmlDocument()
        {
            Cookies = string.Empty;
            DocumentUri = new Uri("http://127.0.0.1/");
        }

        /// <summary>The page cookies as the browser gives them: "name=value; name2=value2".</summary>
        public string Cookies { get; set; }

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
