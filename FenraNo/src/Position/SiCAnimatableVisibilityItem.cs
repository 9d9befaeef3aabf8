using System.Windows;

namespace FenraNo.Position
{
    /// <summary>
    /// The z-position item of a plain element: set to the front, the element is shown; otherwise
    /// it is hidden. Its priorities are the element's ZPositionPriority and ZPositionPriority2.
    /// </summary>
    public class SiCAnimatableVisibilityItem : SiCZPositionItemBase, SiIZPositionSingleItem
    {
        private readonly FrameworkElement _element;
        private bool _isInFront;

        public SiCAnimatableVisibilityItem(FrameworkElement element)
        {
            _element = element;
            _isInFront = element.Visibility == Visibility.Visible;
        }

        public override bool IsInFront
        {
            get { return _isInFront; }
        }

        /// <summary>Takes one front place when one is left (maxChilds above zero); returns the places taken.</summary>
        public override int SetToFront(int maxChilds, int prioLevel)
        {
            bool inFront = maxChilds > 0;
            _element.Visibility = inFront ? Visibility.Visible : Visibility.Collapsed;
            if (_isInFront != inFront)
            {
                _isInFront = inFront;
                OnPropertyChanged(SiEZPositionItemProperty.IsInFront);
            }
            return inFront ? 1 : 0;
        }

        public override int[] GetZPriorities()
        {
            return new[] { SiCZPositionManager.GetZPositionPriority(_element), SiCZPositionManager.GetZPositionPriority2(_element) };
        }

        /// <summary>Asks the z-position manager to bring the item forward.</summary>
        public void SetWantToBeInFront()
        {
            OnPropertyChanged(SiEZPositionItemProperty.WantToBeInFrontTriggered);
        }

        public override string ToString()
        {
            return GetType().Name + ": " + SiCWpfTools.GetName(_element, true);
        }
    }
}
