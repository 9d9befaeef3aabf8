/*
 * Selection modes for a selection list, fixed at 0 to 2. eSLT_Ignore is the default.
 */
namespace VelleVan.Consts
{
    public enum SiESelectionListType
    {
        eSLT_Ignore = 0,
        eSLT_SingleSelection = 1,
        eSLT_MultiSelection = 2,
    }
}
