using System.ComponentModel;

namespace FenraNo.Base
{
    /// <summary>
    /// An item with a key, and a selected, enabled and visible state whose changes it notifies.
    /// </summary>
    public abstract class SiCSelectableItemNotifyObject : INotifyPropertyChanged
    {
        /// <summary>Name of the IsSelected property, as notified and as read from item data.</summary>
        protected const string IsSelectedPropertyName = "IsSelected";

        private bool _isSelected;
        private bool _isEnabled = true;
        private bool _isVisible = true;

        public event PropertyChangedEventHandler PropertyChanged;

        public object ItemKey { get; protected set; }

        public bool IsSelected
        {
            get { return _isSelected; }
            set { if (_isSelected != value) { _isSelected = value; OnPropertyChanged(IsSelectedPropertyName); } }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { if (_isEnabled != value) { _isEnabled = value; OnPropertyChanged("IsEnabled"); } }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { if (_isVisible != value) { _isVisible = value; OnPropertyChanged("IsVisible"); } }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
