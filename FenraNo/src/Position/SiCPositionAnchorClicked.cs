using System.Windows;

namespace FenraNo.Position
{
    /// <summary>
    /// The click command of an element tied to an anchor: a click on the anchor brings the element
    /// to the front of its z-position manager.
    /// </summary>
    public class SiCPositionAnchorClicked : SiIPositionAnchorClicked
    {
        /// <summary>The element this command is set on (SiCPositionAnchor.PositionAnchorClicked).</summary>
        public DependencyObject AttachedObject { get; set; }

        public int AnchorClickPriority { get; set; }

        public DependencyObject GetZPositionElement()
        {
            return AttachedObject;
        }

        public void OnAnchorClick(object sender)
        {
            if (AttachedObject != null)
                SiCZPositionManager.SetToTopZPosition(AttachedObject, true);
        }
    }
}
