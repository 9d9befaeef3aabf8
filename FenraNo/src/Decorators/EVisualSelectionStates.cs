/*
 * Selection visual states; Automatic is zero and so is the default value.
 */
namespace FenraNo.Decorators
{
    public enum EVisualSelectionStates
    {
        Automatic,
        Unselected,
        Selected
    }
}
