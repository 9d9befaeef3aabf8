/*
 * Kinds of new mill selection target: eNMSTK_None is 0 and eNMSTK_MillDevice is 1.
 */
namespace VelleVan.Consts
{
    public enum SiENewMillSelectionTargetKind
    {
        eNMSTK_None,
        eNMSTK_MillDevice,
    }
}
