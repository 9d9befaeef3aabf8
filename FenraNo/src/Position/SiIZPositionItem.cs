/*
 * Z-order item contract: SetToFront takes maxChilds and prioLevel and returns an int; items raise
 * PropertyChanged and expose group structure.
 */
using System;
using System.Collections.Generic;

namespace FenraNo.Position
{
    public interface SiIZPositionItem
    {
        event EventHandler<SiCZPositionItemPropertyChangedArgs> PropertyChanged;
        int SetToFront(int maxChilds, int prioLevel);
        bool IsInFront { get; }
        int[] GetZPriorities();
        IEnumerable<SiIZPositionItem> GetGroupItems();
        SiIZPositionItem ParentZPositionGroup { get; }
    }
} // namespace FenraNo.Position
