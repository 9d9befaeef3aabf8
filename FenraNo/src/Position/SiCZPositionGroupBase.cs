/*
 * Base for a group of z-position items that the z order treats as one item. Subclasses supply the
 * group's items, how front places are handed out, and the group's priorities. They report the
 * group's front state through SetToFrontInternal, which raises PropertyChanged only when that
 * state changes. GetMaxPriorities merges the items' priority arrays into one array for the group.
 */
using System;
using System.Collections.Generic;

namespace FenraNo.Position
{
    /// <summary>
    /// A group of z-position items that takes its place in the z order as one item.
    /// </summary>
    public abstract class SiCZPositionGroupBase : SiIZPositionItem
    {
        private bool _isInFront;

        public event EventHandler<SiCZPositionItemPropertyChangedArgs> PropertyChanged;

        public bool IsInFront
        {
            get { return _isInFront; }
        }

        /// <summary>Groups are not nested: a group has no parent group.</summary>
        public SiIZPositionItem ParentZPositionGroup
        {
            get { return null; }
        }

        public abstract IEnumerable<SiIZPositionItem> GetGroupItems();

        public abstract int SetToFront(int maxChilds, int prioLevels);

        public abstract int[] GetZPriorities();

        protected void SetToFrontInternal(bool isInFront)
        {
            if (_isInFront != isInFront)
            {
                _isInFront = isInFront;
                OnPropertyChanged(SiEZPositionItemProperty.IsInFront);
            }
        }

        protected void OnPropertyChanged(SiEZPositionItemProperty property)
        {
            OnPropertyChanged(new SiCZPositionItemPropertyChangedArgs(property));
        }

        /// <summary>
        /// The handler is copied to a local first, so a subscriber that removes itself between the
        /// null check and the call cannot leave a null delegate to invoke.
        /// </summary>
        protected void OnPropertyChanged(SiCZPositionItemPropertyChangedArgs args)
        {
            EventHandler<SiCZPositionItemPropertyChangedArgs> handler = PropertyChanged;
            if (handler != null)
                handler(this, args);
        }

        /// <summary>The highest priority of the items on each level.</summary>
        protected static int[] GetMaxPriorities(IEnumerable<SiIZPositionItem> items)
        {
            // Starts empty and widens as needed, so the result is as long as the longest array.
            // For example, [1,5] and then [3,2,7] give [3,5,7]. No items give an empty array, and
            // a null array counts as empty. A level that only some items have keeps their maximum
            // and is not compared with zero, so a lone [-2] stays [-2].
            int[] max = new int[0];
            foreach (SiIZPositionItem item in items)
            {
                int[] priorities = item.GetZPriorities() ?? new int[0];
                if (priorities.Length > max.Length)
                {
                    int[] longer = new int[priorities.Length];
                    for (int i = 0; i < longer.Length; i++)
                        longer[i] = i < max.Length ? Math.Max(max[i], priorities[i]) : priorities[i];
                    max = longer;
                }
                else
                {
                    for (int i = 0; i < priorities.Length; i++)
                        max[i] = Math.Max(max[i], priorities[i]);
                }
            }
            return max;
        }
    }
}
