/*
 * Anchor click contract with a click callback, an integer priority, and a getter for its
 * DependencyObject.
 */
using System.Windows;

namespace FenraNo.Position
{
    public interface SiIPositionAnchorClicked
    {
        void OnAnchorClick(object sender);
        int AnchorClickPriority { get; }
        DependencyObject GetZPositionElement();
    } // interface SiIPositionAnchorClicked
} // namespace FenraNo.Position
