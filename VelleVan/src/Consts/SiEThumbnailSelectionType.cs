/*
 * Actions on a thumbnail, each with a fixed value from 0 to 9. eTCT_Select at 0 is the enum's
 * default value.
 */
namespace VelleVan.Consts
{
    public enum SiEThumbnailSelectionType
    {
        eTCT_Select = 0,
        eTCT_Unselect = 1,
        eTCT_ShowIntensity = 2,
        eTCT_Copy = 3,
        eTCT_Move = 4,
        eTCT_Delete = 5,
        eTCT_WhiteArea = 6,
        eTCT_3DPreviewHighlightBegin = 7,
        eTCT_3DPreviewHighlightEnd = 8,
        eTCT_SetAsReference = 9,
    }
}
