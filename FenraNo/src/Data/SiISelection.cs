using System.Collections.Generic;

namespace FenraNo.Data
{
    /// <summary>Object which has a selection (list) of items.</summary>
    public interface SiISelection<TItem>
    {
        /// <summary>Read-only list of selected items.</summary>
        IList<TItem> SelectedItems { get; }
    }
}
