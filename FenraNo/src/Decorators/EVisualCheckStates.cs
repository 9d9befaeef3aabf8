/*
 * Check visual states; Automatic is zero, so an unset value means Automatic.
 */
namespace FenraNo.Decorators
{
    public enum EVisualCheckStates
    {
        Automatic,
        Unchecked,
        Checked,
        Indeterminate
    }
}
