/*
 * Four step menu item kinds; Single is zero and the default.
 */
namespace FenraNo.StepMenu
{
    public enum SiEStepMenuItemType
    {
        Single,
        StopArrow,
        StartArrow,
        ContinuousArrow
    } // enumeration SiEStepMenuItemType
} // namespace FenraNo.StepMenu
