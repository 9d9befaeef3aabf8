using System.Windows;
using System.Windows.Media;

namespace FenraNo.Position
{
    /// <summary>Areas of visuals.</summary>
    public static class SiCContentArea
    {
        /// <summary>
        /// The bounds of everything the visual draws, in the coordinates of relativeTo; empty when
        /// the two are not in one tree.
        /// </summary>
        public static Rect GetVisualContentBounds(Visual visual, Visual relativeTo)
        {
            Rect bounds = VisualTreeHelper.GetDescendantBounds(visual);
            UIElement uiElement = visual as UIElement;
            if (uiElement != null)
                bounds.Union(new Rect(uiElement.RenderSize));
            if (relativeTo == null || relativeTo == visual)
                return bounds;
            if (visual.FindCommonVisualAncestor(relativeTo) == null)
                return Rect.Empty;
            return visual.TransformToVisual(relativeTo).TransformBounds(bounds);
        }
    }
}
