namespace FenraNo.Data
{
    /// <summary>INTERNAL interface for child items where you have internal access.
    /// Like supporting the use of several IItemsObject in the control.</summary>
    internal interface SiIChildObjectInternal : SiIChildObject
    {
        /// <summary>If you want to control setting and getting parent as another parent.
        /// This is needed when you support several IItemsObject interfaces.</summary>
        SiIItemsObject ParentInternal { get; set; }

        /// <summary>If you want to control setting and getting container as another parent.
        /// This is needed when you support several IItemsObject interfaces.</summary>
        object ContainerInternal { get; set; }

        /// <summary>Method called to pass event to parents.</summary>
        void OnItemPropertyChanged(SiIChildObject item, string property);
    }
}
