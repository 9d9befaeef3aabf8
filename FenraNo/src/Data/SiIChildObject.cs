using System.ComponentModel;

namespace FenraNo.Data
{
    /// <summary>An item that belongs to a parent (<see cref="SiIItemsObject"/>) and passes its
    /// property changes on to it.</summary>
    public interface SiIChildObject : INotifyPropertyChanged
    {
    }
}
