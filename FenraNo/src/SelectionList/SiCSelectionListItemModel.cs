/*
 * Routes the SiISelectionListItem.Update call to a protected internal abstract Update that each
 * item model implements.
 */
using FenraNo.Base;
using FenraNo.Data;
using FenraNo.Diagnostics;
using FenraNo.SelectionList;

namespace FenraNo.SelectionList
{
    public abstract class SiCSelectionListItemModel : 
                           SiCSelectableItemNotifyObject,
                           SiISelectionListItem
    {
        protected internal abstract void Update(object info);

        void SiISelectionListItem.Update(object info)
        {
            this.Update(info);
        }
    }
}
