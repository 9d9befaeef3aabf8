/*
 * Button kinds for the new mill selection list, each with a fixed value. The enum's default is 0,
 * so an unset value reads as eNMSBT_Ok, not eNMSBT_None.
 */
namespace VelleVan.Consts
{
    public enum SiENewMillSelectionListButtonType
    {
        eNMSBT_None = -1,
        eNMSBT_Ok = 0,
        eNMSBT_Cancel = 1,
        eNMSBT_Abort = 2,
        eNMSBT_Retry = 3,
        eNMSBT_Ignore = 4,   
        eNMSBT_Yes = 5,
        eNMSBT_No = 6,
        eNMSBT_Continue = 7,
        eNMSBT_Start = 8,
        eNMSBT_Stop = 9,
    }
}
