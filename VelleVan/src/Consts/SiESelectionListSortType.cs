/*
 * Sort orders for a selection list. eSLST_Ignore at 0 is the default.
 */
namespace VelleVan.Consts
{
    public enum SiESelectionListSortType
    {
        eSLST_Ignore = 0,
        eSLST_Ascending = 1,
        eSLST_Descending = 2,
    }
}
