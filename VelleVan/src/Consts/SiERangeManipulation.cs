/*
 * Phases of a range manipulation. eRM_Unknown is -1, so eRM_Started is 0 and the default.
 */
namespace VelleVan.Consts
{
    public enum SiERangeManipulation
    {
        eRM_Unknown = -1,
        eRM_Started,
        eRM_ValueChanged,
        eRM_Completed,
    }
}
