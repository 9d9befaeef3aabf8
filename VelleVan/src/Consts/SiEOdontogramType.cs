/*
 * Odontogram styles. eOT_International is 0, so it is the default value.
 */
namespace VelleVan.Consts
{
    public enum SiEOdontogramType
    {
        eOT_International,
        eOT_USA
    }
}
