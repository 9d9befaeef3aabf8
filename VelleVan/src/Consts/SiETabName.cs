/*
 * Tab names. eTN_Unknow is -1 and eTN_Admin is 0; the rest follow at 1 to 4.
 */
namespace VelleVan.Consts
{
    public enum SiETabName
    {
        eTN_Unknow = -1,
        eTN_Admin = 0,
        eTN_Acquire,
        eTN_Model,
        eTN_Desogn,
        eTN_Mill,
    }
}
