/*
 * One work-indicator message: a begin, update or end event, an unsigned progress value, a short
 * description and an ID.
 */
namespace ElleTorPortalInterface
{
    public class SiCPortalWorkIndicatorMsgData
    {
        public SiEPortalWorkIndicatorEvent eEvent;
        public uint                     iProgress;
        public string                   sDescShort;
        public string                   sID;
    }
}
