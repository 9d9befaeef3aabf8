/*
 * Common visual states; Automatic is zero and is therefore the default value.
 */
namespace FenraNo.Decorators
{
    public enum EVisualCommonStates
    {
        Automatic,
        Normal,
        MouseOver,
        Pressed,
        Disabled
    }
}
