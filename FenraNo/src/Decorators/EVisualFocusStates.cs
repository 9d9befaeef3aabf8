/*
 * Focus visual states; Automatic is zero, so default(EVisualFocusStates) is Automatic.
 */
namespace FenraNo.Decorators
{
    public enum EVisualFocusStates
    {
        Automatic,
        Unfocused,
        Focused
    }
}
