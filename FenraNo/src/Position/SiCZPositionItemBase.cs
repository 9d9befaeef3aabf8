/*
 * Base for a single z-position item: it has no group items and at most one parent group. Only code
 * in the same assembly can set the parent, and a change raises PropertyChanged with
 * ParentZPositionGroup only when the value differs. Subclasses raise their own changes, such as
 * IsInFront, through OnPropertyChanged.
 */
using System;
using System.Collections.Generic;

namespace FenraNo.Position
{
    /// <summary>
    /// A single z-position item: it has no items of its own and may belong to a group.
    /// </summary>
    public abstract class SiCZPositionItemBase : SiIZPositionItem
    {
        private SiIZPositionItem _parentZPositionGroup;

        public event EventHandler<SiCZPositionItemPropertyChangedArgs> PropertyChanged;

        public abstract bool IsInFront { get; }

        public abstract int SetToFront(int maxChilds, int prioLevel);

        public abstract int[] GetZPriorities();

        public IEnumerable<SiIZPositionItem> GetGroupItems()
        {
            // Returns null rather than an empty sequence, so callers must check for null before
            // enumerating.
            return null;
        }

        public SiIZPositionItem ParentZPositionGroup
        {
            get { return _parentZPositionGroup; }
            internal set
            {
                if (_parentZPositionGroup != value)
                {
                    _parentZPositionGroup = value;
                    OnPropertyChanged(SiEZPositionItemProperty.ParentZPositionGroup);
                }
            }
        }

        protected void OnPropertyChanged(SiEZPositionItemProperty property)
        {
            EventHandler<SiCZPositionItemPropertyChangedArgs> handler = PropertyChanged;
            if (handler != null)
                handler(this, new SiCZPositionItemPropertyChangedArgs(property));
        }
    }
}
