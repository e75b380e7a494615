using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using solbeBex.Client.Presentation;
using System.Windows.Browser;
using solbeBex.Client.Presentation.jBinding;
using solbeBex.Client.Utility;

namespace solbeBex.Client.Presentation.Common
{
    public static class SLWPFSelector
    {
        /// <summary>
        /// Placed into the assembly name in CompileResourceString; while it is empty the name stays
        /// unchanged.
        /// </summary>
        private const string AssemblyNameSuffix = "";

        public static ResourceDictionary LoadVisualResource()
        {
            return new ResourceDictionary()
                       {
                           Source = new Uri("/solbeBex.Client.Presentation;component/DefaultSLVisualStyle.xaml", UriKind.Relative)
                       };
        }

        /// <summary>
        /// The control argument is not used; the result is whatever element holds focus, or null
        /// when that is not a FrameworkElement.
        /// </summary>
        public static FrameworkElement GetFocusedElement(this Control control)
        {
            return Keyboard.FocusedElement as FrameworkElement;
        }

        /// <summary>
        /// The storyboard kept under this key in the element's resources (WPF makes no field for it).
        /// </summary>
        public static System.Windows.Media.Animation.Storyboard GetStoryboard(this FrameworkElement element, string key)
        {
            return (System.Windows.Media.Animation.Storyboard)element.Resources[key];
        }

        /// <summary>
        /// The user's isolated store: Silverlight's application store is the assembly's store in a
        /// plain WPF application, which has no deployment identity.
        /// </summary>
        public static System.IO.IsolatedStorage.IsolatedStorageFile GetUserStore()
        {
            return System.IO.IsolatedStorage.IsolatedStorageFile.GetUserStoreForAssembly();
        }

        /// <summary>
        /// Reloads the page by navigating the browser window to the current page address.
        /// </summary>
        public static void ReloadHtmlPage(this ContentContainerBase contentContainerBase)
        {
            HtmlPage.Window.Navigate(new Uri(UIHelper.GetCurrentWebPageAddress()));
        }

        /// <summary>
        /// Property to bind to when none is given: Content for HyperlinkButton, Value for Rating,
        /// otherwise null.
        /// </summary>
        public static string GetDefaultElementPath(this FrameworkElement element)
        {
            if (element is HyperlinkButton)
                return "Content";
            else if (element is Rating)
                return "Value";
            return null;
        }

        /// <summary>
        /// Builds a pack-style relative Uri, e.g. "Styles/A.xaml" gives
        /// "/solbeBex.Client.Presentation;component/Styles/A.xaml".
        /// </summary>
        public static Uri CompileResourceString(string relativeUri)
        {
            return new Uri(string.Format("/solbeBex.Client.Presentation{0};component/{1}", AssemblyNameSuffix, relativeUri), UriKind.Relative);
        }

        /// <summary>
        /// Always returns false whatever the element or text.
        /// </summary>
        public static bool ShowUIError(FrameworkElement element, string errorText)
        {
            return false;
        }
    }
}
