/*
 * View option items with fixed values. The aspects from buccal to cervical take 1 to 6, then
 * center is 7 and zoom is 8.
 */
namespace VelleVan.Consts
{
    public enum SiEViewOptionsItemType
    {
        eVOIT_Unknown = 0,
        eVOIT_AspectBuccal = 1,
        eVOIT_AspectMesial = 2,
        eVOIT_AspectDistal = 3,
        eVOIT_AspectLingual = 4,
        eVOIT_AspectOcclusal = 5,
        eVOIT_AspectCervical = 6,
        eVOIT_AspectCenter = 7,
        eVOIT_AspectZoom = 8,
    }
}
