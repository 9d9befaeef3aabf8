/*
 * Keeps a keyed list of selection items in step with incoming data objects. Subclasses create and
 * look up item models from that data. The public add, update, remove and clear methods change
 * Items, push the data into each model through Update and then call an overridable hook.
 * IsAnyItemVisible is recomputed whenever the collection, the list's own visibility or any item's
 * properties change, and it raises a change notification only when its value flips. A second class
 * fixes the item type to SiISelectionListItem.
 */
namespace FenraNo.SelectionList
{
    using FenraNo.Base;
    using FenraNo.Data;
    using FenraNo.Diagnostics;
    using System.Collections.Generic;
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    public abstract class SiCSelectionListModel<TKey,TItem, TItemData, TSelectionListType> : SiCSelectableItemsNotifyObject<TKey, TItem>,
                           SiISelectionList<TItemData, TSelectionListType>
                                            where TItem : SiISelectionListItem
                                            where TSelectionListType : struct
    {
        #region fields ********************************************************
        private TSelectionListType _selectionListType;
        /// <summary>
        /// Cached result of CheckItemsVisible, refreshed by the three change overrides below.
        /// </summary>
        private bool _isAnyItemVisible;
        #endregion
        #region methods *******************************************************
        /// <summary>
        /// kann von abgeleiteten Klassen ohne Item-Model-Generator überschrieben werden
        /// </summary>
        protected abstract TItem CreateItemModel(TItemData info);
        protected abstract TItem GetItemModel(TItemData info);
        /// <summary>
        /// The model is added to Items before Update, so anything reacting to the add sees the
        /// model before info is applied; OnItemAdded runs last.
        /// </summary>
        public virtual void AddItem(TItemData info)
        {
            TItem model = CreateItemModel(info);
            Items.Add(model);
            model.Update(info);
            OnItemAdded(info);
        }
        /// <summary>
        /// Each element is cast to TItemData and added through AddItem, so every item gets its own
        /// Update and OnItemAdded call.
        /// </summary>
        public virtual void AddRange(IList list)
        {
            var items = new List<TItem>();
            foreach (TItemData info in list)
            {
                AddItem(info);
            }
            Items.AddRange(items);
        }
        
        /// <summary>
        /// kann von abgeleiteten Klassen überschrieben werden
        /// </summary>
        public virtual void OnItemAdded(TItemData info)
        {
        }
        /// <summary>
        /// Returns false and logs an error when GetItemModel finds no model for info; otherwise it
        /// updates the model and calls OnItemUpdated.
        /// </summary>
        public virtual bool UpdateItem(TItemData info)
        {
            // Item finden
            TItem item = GetItemModel(info);
            if (item != null)
            {
                item.Update(info);
                OnItemUpdated(info);
            }
            else
                SiCDebugHelper.ErrorWithSource(this, "Cannot Find Item of '{0}'", info);
            return item != null;
        }
        /// <summary>
        /// kann von abgeleiteten Klassen überschrieben werden
        /// </summary>
        public virtual void OnItemUpdated(TItemData info)
        {
        }


        /// <summary>
        /// Applies info and the update hook to the found model before removing it. A missing model
        /// is only logged as a warning, OnItemRemoved runs in every case, and the result is what
        /// Items.Remove reports.
        /// </summary>
        public virtual bool RemoveItem(TItemData info)
        {
            // Item finden
            TItem item = GetItemModel(info);
            if (item != null)
            {
                item.Update(info);
                OnItemUpdated(info);
            }
            else
                SiCDebugHelper.WarningWithSource(this, "Cannot Find Item of '{0}'", info);
            bool removed = Items.Remove(item);
            OnItemRemoved(info);
            return removed;
        }

        /// <summary>
        /// kann von abgeleiteten Klassen überschrieben werden
        /// </summary>
        public virtual void OnItemRemoved(TItemData info)
        {
        }
        public virtual void ClearItems()
        {
            Items.Clear();
            OnItemsCleared();
        }
        /// <summary>
        /// kann von abgeleiteten Klassen überschrieben werden
        /// </summary>
        public virtual void OnItemsCleared()
        {
        }
        #endregion

        #region properties ***********************************************************************************************************

        public TSelectionListType SelectionListType
        {
            get { return _selectionListType; }
            // Equals on the struct value decides whether the value changed and a notification is
            // raised.
            set { if (!_selectionListType.Equals(value))
                { _selectionListType = value; OnPropertyChanged("SelectionListType"); }
            }
        }

        public virtual bool ShowOnCrystalLayer()
        {
            return false;
        }

        public virtual Type ContainerType
        {
            get { return null; }
        }

        public virtual object GetSelectedItem()
        {
            return null;
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);
            IsAnyItemVisible = CheckItemsVisible();
        }

        protected override void OnIsVisibleChanged(EventArgs eventArgs)
        {
            base.OnIsVisibleChanged(eventArgs);
            IsAnyItemVisible = CheckItemsVisible();
        }

        protected override void OnItemPropertyChanged(FenraNo.Data.SiIChildObject item, string propertyName)
        {
            base.OnItemPropertyChanged(item, propertyName);
            IsAnyItemVisible = CheckItemsVisible();
        }

        /// <summary>
        /// True only when the list itself is visible and at least one item's IsVisible is true; the
        /// scan stops at the first visible item, and an empty list gives false.
        /// </summary>
        private bool CheckItemsVisible()
        {
            var items = Items;
            if (IsVisible == true)
            {
                var count = items.Count;
                if (count > 0)
                {
                    for (var i = count - 1; i >= 0; i--)
                    {
                        if (items[i].IsVisible == true)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        public bool IsAnyItemVisible
        {
            get
            {
                return _isAnyItemVisible;
            }
            // Notifies through OnIsAnyItemVisible only when the value actually changes.
            private set
            {
                if (_isAnyItemVisible != value)
                {
                    _isAnyItemVisible = value;
                    OnIsAnyItemVisible(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Override to react to the flag changing; the base implementation raises PropertyChanged
        /// for IsAnyItemVisible.
        /// </summary>
        protected virtual void OnIsAnyItemVisible(EventArgs eventArgs)
        {
            OnPropertyChanged("IsAnyItemVisible");
        }
        #endregion
    }

    /// <summary>
    /// Shorthand that fixes the item type to SiISelectionListItem.
    /// </summary>
    public abstract class SiCSelectionListModel<TKey,TItemData, TSelectionListType> :
                    SiCSelectionListModel<TKey, SiISelectionListItem, TItemData, TSelectionListType>
                                                   where TSelectionListType : struct
    {
    }
}
