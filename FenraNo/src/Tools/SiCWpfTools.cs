using System;
using System.Windows;

namespace FenraNo
{
    /// <summary>Small helpers for WPF elements.</summary>
    public static class SiCWpfTools
    {
        /// <summary>The element's own area, in its coordinates; empty for a non-UI element.</summary>
        public static Rect GetContentBounds(DependencyObject element)
        {
            UIElement uiElement = element as UIElement;
            return uiElement != null ? new Rect(uiElement.RenderSize) : Rect.Empty;
        }

        /// <summary>The element's Name, with its type name in front when withType is set.</summary>
        public static string GetName(DependencyObject element, bool withType)
        {
            if (element == null)
                return "(null)";
            FrameworkElement fe = element as FrameworkElement;
            string name = fe != null && !String.IsNullOrEmpty(fe.Name) ? "'" + fe.Name + "'" : String.Empty;
            return withType ? (element.GetType().Name + " " + name).Trim() : name;
        }
    }
}
