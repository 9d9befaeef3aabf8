using System;

namespace FenraNo.Data
{
    /// <summary>Items in an <see cref="SiIItemsObject"/> may have an object implementing this
    /// interface for merging several data sources.</summary>
    public interface SiIDataMerger
    {
        /// <summary>Reference to current result data.</summary>
        object Data { get; }

        /// <summary>Initialize merged result data with a certain shape and data.</summary>
        void Initialize(Type sourceDataType);

        /// <summary>Merge source data into the current result data; add missing properties,
        /// leave existing properties.</summary>
        void Update(object sourceData);
    }
}
