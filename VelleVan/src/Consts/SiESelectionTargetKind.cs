/*
 * Kinds of selection target. Implicit values run from eSTK_None at 0 to eSTK_Case at 3.
 */
namespace VelleVan.Consts
{
    public enum SiESelectionTargetKind
    {
        eSTK_None,
        eSTK_Restoration,
        eSTK_Patient,
        eSTK_Case,
    }
}
