/*
 * Tooth states with fixed values 0 to 5. eTS_None at 0 is the default.
 */
namespace VelleVan.Consts
{
    public enum SiEToothState
    {
        eTS_None = 0,
        eTS_NotSelected = 1,
        eTS_SingleRestoration = 2,
        eTS_BridgeRestoration = 3,
        eTS_BioGenrericRef = 4,
        eTS_ContralateralCopy = 5,
    }
}
