/*
 * Item kinds in a tool aid. eTAIT_Unknown is 0, and the rest count up to eTAIT_Text at 6.
 */
namespace VelleVan.Consts
{
    public enum SiEToolAidItemType
    {
        eTAIT_Unknown = 0,
        eTAIT_Header,
        eTAIT_Slider,
        eTAIT_Button,
        eTAIT_RadioButton,
        eTAIT_CheckBox,
        eTAIT_Text,
    }
}
