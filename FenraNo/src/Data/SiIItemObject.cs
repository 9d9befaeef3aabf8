namespace FenraNo.Data
{
    /// <summary>Is a control item which has a key.</summary>
    public interface SiIItemObject
    {
        /// <summary>Is the control item key.</summary>
        object ItemKey { get; }

        /// <summary>Is the control item enabled or disabled.</summary>
        bool IsEnabled { get; set; }

        /// <summary>Is the control item visible or hidden.</summary>
        bool IsVisible { get; set; }
    }
}
