/*
 * Layout direction for a tool aid: eTAA_Horizontal is 0 and eTAA_Vertical is 1.
 */
namespace VelleVan.Consts
{
    public enum SiEToolAidAlignment
    {
        eTAA_Horizontal = 0,
        eTAA_Vertical,
    }
}
