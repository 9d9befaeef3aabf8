/*
 * Click kinds for a selection, fixed at 0 to 3. eSCT_Unknown is the default.
 */
namespace VelleVan.Consts
{
    public enum SiESelectionClickType
    {
        eSCT_Unknown = 0,
        eSCT_SingleClick = 1,
        eSCT_DoubleClick = 2,
        eSCT_DragDrop = 3,
    }
}
