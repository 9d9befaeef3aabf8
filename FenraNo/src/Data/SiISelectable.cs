namespace FenraNo.Data
{
    /// <summary>Is an item which has a selected state; implement so that a multi-selection
    /// controller can switch on and off the selected state.</summary>
    public interface SiISelectable
    {
        /// <summary>Is the item selected or not?</summary>
        bool IsSelected { get; set; }
    } // interface SiISelectable
} // namespace FenraNo.Data
