using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Media;

namespace solbeBex.Client.Utility
{
    public static class UIHelper
    {
        /// <summary>
        /// Родитель в визуальном дереве; если его нет и includeLogicalParents - логический родитель.
        /// </summary>
        private static DependencyObject GetParent(DependencyObject element, bool includeLogicalParents)
        {
            var parent = element is Visual || element is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(element) : null;
            if (parent == null && includeLogicalParents) parent = LogicalTreeHelper.GetParent(element);
            return parent;
        }

        /// <summary>
        /// Ближайший предок типа T (сам элемент не проверяется) или null. При
        /// includeLogicalParents=false поиск идёт только по визуальному дереву.
        /// </summary>
        public static T FindAncestor<T>(this DependencyObject element, bool includeLogicalParents = true) where T : DependencyObject
        {
            var current = element == null ? null : GetParent(element, includeLogicalParents);
            while (current != null && !(current is T))
                current = GetParent(current, includeLogicalParents);
            return current as T;
        }

        /// <summary>
        /// Является ли parent предком элемента в визуальном дереве, а при includeLogicalParents -
        /// и через логических родителей (строки, выгружаемые из таблицы, всплывающие окна).
        /// </summary>
        public static bool IsImplicitParent(this FrameworkElement element, DependencyObject parent, bool includeLogicalParents = false)
        {
            for (var current = GetParent(element, includeLogicalParents); current != null; current = GetParent(current, includeLogicalParents))
                if (current == parent) return true;
            return false;
        }

        /// <summary>
        /// Сам элемент и все его визуальные предки, от ближнего к корню.
        /// </summary>
        public static IEnumerable<DependencyObject> GetVisualAncestorsAndSelf(this FrameworkElement element)
        {
            for (DependencyObject current = element; current != null; current = GetParent(current, false))
                yield return current;
        }

        /// <summary>
        /// Полный адрес текущей веб-страницы, с параметрами.
        /// </summary>
        public static string GetCurrentWebPageAddress()
        {
            return HtmlPage.Document.DocumentUri.AbsoluteUri;
        }

        /// <summary>
        /// Параметры адреса текущей веб-страницы в порядке их следования.
        /// </summary>
        public static Dictionary<string, string> GetCurrentWebPageParameters()
        {
            return HtmlPage.Document.QueryString.ToDictionary(p => p.Key, p => p.Value);
        }
    }
}
