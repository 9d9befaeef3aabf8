/*
 * Control kinds for a parameter, fixed at 0 to 3. ePCT_SliderWithCheckBox joins the slider and
 * checkbox kinds.
 */
namespace VelleVan.Consts
{
    public enum SiEParameterControlType
    {
        ePCT_Ignore = 0,
        ePCT_Slider = 1,
        ePCT_CheckBox = 2,
        ePCT_SliderWithCheckBox = 3,
    }
}
