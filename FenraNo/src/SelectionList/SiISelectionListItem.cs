/*
 * Selection list item combining child, selectable and keyed-item contracts, plus Update with
 * untyped info.
 */
using FenraNo.Data;

namespace FenraNo.SelectionList
{
	public interface SiISelectionListItem: SiIChildObject, SiISelectable, SiIItemObject
	{
        void Update(object info);
	} // interface SiISelectionListItem
} // namespace FenraNo.SelectionList
