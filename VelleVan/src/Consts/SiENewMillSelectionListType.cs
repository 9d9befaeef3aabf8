/*
 * Selection modes for the new mill selection list (ignore, single or multiple), fixed at 0 to 2.
 */
namespace VelleVan.Consts
{
    public enum SiENewMillSelectionListType
    {
        eNMSLT_Ignore = 0,
        eNMSLT_SingleSelection = 1,
        eNMSLT_MultiSelection = 2,
    }
}
