/*
 * Targets of a new mill selection. Values are implicit, so they run from eNMST_None at 0 to
 * eNMST_CalibrationSelectUsedBurs at 5.
 */
namespace VelleVan.Consts
{
    public enum SiENewMillSelectionTarget
    {
        eNMST_None,
        eNMST_ConfigDevices,
        eNMST_InstrumentsChangeSelectBurSets,
        eNMST_InstrumentsChangeSelectUsedBurs,
        eNMST_CalibrationSelectBurSets,
        eNMST_CalibrationSelectUsedBurs,
    }
}
