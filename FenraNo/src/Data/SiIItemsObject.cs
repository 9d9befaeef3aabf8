using System.Collections;

namespace FenraNo.Data
{
    /// <summary>Interface implemented by objects to which children are added inside markup.
    /// This can be the object for its own children, but it can also be used for composite
    /// objects like doubly linked data objects.</summary>
    public interface SiIItemsObject
    {
        /// <summary>List of children.</summary>
        IEnumerable Items { get; }
    } // interface SiIItemsObject
} // namespace FenraNo.Data
