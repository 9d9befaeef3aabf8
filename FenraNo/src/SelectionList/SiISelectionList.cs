/*
 * Selection list contract with item add, update, remove and clear, plus visibility, enabling and
 * selection access.
 */
using System;
using System.Collections;

namespace FenraNo.SelectionList
{
    public interface SiISelectionList<TItemData, TSelectionListType>
    {
        void AddItem(TItemData info);
        /// <summary>
        /// AddRange takes a non-generic IList, so element types are not checked against TItemData
        /// at compile time.
        /// </summary>
        void AddRange(IList list);
        bool UpdateItem(TItemData info);
        bool RemoveItem(TItemData info);
        void ClearItems();
        TSelectionListType SelectionListType { get; set; }
        bool IsVisible { get; set; }
        bool IsEnabled { get; set; }
        bool ShowOnCrystalLayer();
        object GetSelectedItem();
        Type ContainerType { get; } 
    }
}
