/*
 * Keeps an element's anchors attached to that element: each insert, replace, remove and clear
 * calls Attach or Detach on the anchors involved, passing the owner given to the constructor. Null
 * entries are allowed and are skipped. FindAnchor searches in list order.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace FenraNo.Position
{
    /// <summary>
    /// The anchors of an element: an anchor put in is attached to the element, one taken out is
    /// detached from it.
    /// </summary>
    public class SiCPositionAnchorCollection : Collection<SiCPositionAnchor>
    {
        private readonly DependencyObject _owner;

        public SiCPositionAnchorCollection(DependencyObject owner)
        {
            _owner = owner;
        }

        /// <summary>The first anchor whose pattern the key matches.</summary>
        public SiCPositionAnchor FindAnchor(SiIPositionKey key, bool compareExact)
        {
            // The key must not be null; anchors without a KeyPattern are skipped, and null is
            // returned when none matches.
            foreach (SiCPositionAnchor anchor in this)
                if (anchor != null && anchor.KeyPattern != null && key.IsMatch(anchor.KeyPattern, compareExact))
                    return anchor;
            return null;
        }

        protected override void InsertItem(int index, SiCPositionAnchor item)
        {
            base.InsertItem(index, item);
            if (item != null)
                item.Attach(_owner);
        }

        protected override void SetItem(int index, SiCPositionAnchor item)
        {
            // The old anchor is detached before the new one is stored and attached, so putting the
            // same anchor back detaches it and then attaches it again.
            if (this[index] != null)
                this[index].Detach(_owner);
            base.SetItem(index, item);
            if (item != null)
                item.Attach(_owner);
        }

        protected override void RemoveItem(int index)
        {
            if (this[index] != null)
                this[index].Detach(_owner);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (SiCPositionAnchor anchor in this)
                if (anchor != null)
                    anchor.Detach(_owner);
            base.ClearItems();
        }
    }
}
