/*
 * Product types with fixed values 0 to 6. ePT_Unknown is 0 and so the default.
 */
namespace VelleVan.Consts
{
    public enum SiEProductType
    {
        ePT_Unknown = 0,
        ePT_Cerec = 1,
        ePT_InLab = 2,
        ePT_InLabForAbutments = 3,
        ePT_CerecConnect = 4,
        ePT_InLabStack = 5,
        ePT_ConnectSLA = 6,
    }
}
