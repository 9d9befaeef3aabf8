/*
 * How a parameter value is shown, fixed at 0 to 3. ePVV_Ignore at 0 is the default.
 */
namespace VelleVan.Consts
{
    public enum SiEParameterVisualValue
    {
        ePVV_Ignore = 0,
        ePVV_Unknown = 1,
        ePVV_NotifyValueChange = 2,
        ePVV_WarningValueChange = 3,
    }
}
