/*
 * Lists the three work-indicator phases, numbered 0, 1 and 2.
 */
namespace ElleTorPortalInterface
{
    public enum SiEPortalWorkIndicatorEvent
    {
        eWIE_Begin      = 0,
        eWIE_Update     = 1,
        eWIE_End        = 2
    }
}
