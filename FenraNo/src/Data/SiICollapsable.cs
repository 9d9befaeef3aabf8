namespace FenraNo.Data
{
    /// <summary>
    /// Lets a container ask whether this object may be collapsed.
    /// </summary>
    public interface SiICollapsable
    {
        /// <summary>Can the object be collapsed?</summary>
        bool CanCollapse { get; }
    }
}
