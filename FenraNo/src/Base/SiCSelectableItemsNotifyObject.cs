/*
 * Holds a list of items with an enabled and visible state, and turns changes into overridable
 * hooks. The constructor subscribes to the list's CollectionChanged. Each list change unsubscribes
 * every item followed so far, takes a new copy of the list, subscribes each item in it that
 * notifies, and then calls OnItemsChanged. An item's property change reaches
 * OnItemPropertyChanged, with the item passed as SiIChildObject, or null when it is not one. The
 * three hooks are empty until a subclass overrides them.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using FenraNo.Data;

namespace FenraNo.Base
{
    /// <summary>
    /// A list of items with an enabled and visible state; it notifies its own property changes and
    /// passes on its items' collection and property changes.
    /// </summary>
    public abstract class SiCSelectableItemsNotifyObject<TKey, TItem> : INotifyPropertyChanged
    {
        private readonly SiCItemCollection<TItem> _items = new SiCItemCollection<TItem>();
        /// <summary>
        /// The items whose PropertyChanged is subscribed, kept as a separate copy: after a Remove
        /// or Clear, _items no longer holds the items that still need to be unsubscribed.
        /// </summary>
        private List<TItem> _hookedItems = new List<TItem>();
        private bool _isEnabled = true;
        private bool _isVisible = true;

        public event PropertyChangedEventHandler PropertyChanged;

        protected SiCSelectableItemsNotifyObject()
        {
            _items.CollectionChanged += Items_CollectionChanged;
        }

        public SiCItemCollection<TItem> Items
        {
            get { return _items; }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { if (_isEnabled != value) { _isEnabled = value; OnPropertyChanged("IsEnabled"); } }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set
            {
                if (_isVisible != value)
                {
                    _isVisible = value;
                    // The hook runs with the new value already stored, and before PropertyChanged
                    // listeners hear of the change.
                    OnIsVisibleChanged(EventArgs.Empty);
                    OnPropertyChanged("IsVisible");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }

        protected virtual void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
        }

        protected virtual void OnIsVisibleChanged(EventArgs eventArgs)
        {
        }

        protected virtual void OnItemPropertyChanged(SiIChildObject item, string propertyName)
        {
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Rehooks every item, so removed and cleared items are no longer followed.
            foreach (TItem item in _hookedItems)
            {
                INotifyPropertyChanged notify = item as INotifyPropertyChanged;
                if (notify != null)
                    notify.PropertyChanged -= Item_PropertyChanged;
            }
            // An item that is in the list twice is subscribed twice, so each of its changes
            // reaches OnItemPropertyChanged twice; the unsubscribe loop removes both handlers on
            // the next pass.
            _hookedItems = new List<TItem>(_items);
            foreach (TItem item in _hookedItems)
            {
                INotifyPropertyChanged notify = item as INotifyPropertyChanged;
                if (notify != null)
                    notify.PropertyChanged += Item_PropertyChanged;
            }
            OnItemsChanged(e);
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnItemPropertyChanged(sender as SiIChildObject, e.PropertyName);
        }
    }

    /// <summary>An observable list of items that can take several items at once.</summary>
    public class SiCItemCollection<TItem> : ObservableCollection<TItem>
    {
        /// <summary>
        /// Adds the items one at a time, so each item raises its own CollectionChanged and a full
        /// resubscribe pass; an empty list changes nothing, and a null list throws.
        /// </summary>
        public void AddRange(List<TItem> items)
        {
            foreach (TItem item in items)
                Add(item);
        }
    }
}
