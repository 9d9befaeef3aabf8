/*
 * Parameter groups. Values are implicit, so ePG_Unknown is 0 and the default, and inserting a
 * member renumbers every member after it.
 */
namespace VelleVan.Consts
{
    public enum SiEParameterGroup
    {
        ePG_Unknown,
        ePG_CrownAnatomic,
        ePG_CrownFramework,
        ePG_CrownTelescope,
        ePG_Inlay,
        ePG_Veneer,
        ePG_PonticsAnatomic,
        ePG_PonticsFramework,
        ePG_AbutmentAnatomic,
        ePG_AbutmentTelescope,
        ePG_Attachment,
        ePG_Bar
    }
}
