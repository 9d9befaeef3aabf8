namespace VelleVan.Consts
{
    /// <summary>
    /// Default is 0, the value of a field that was never set.
    /// </summary>
    public enum SiEShadeGuide
    {
        /// <summary>
        /// default, workflow can disable this option
        /// </summary>
        eSG_DefaultGuide = 0,
        /// <summary>
        /// vita classic
        /// </summary>
        eSG_VitaClassic = 1,
        /// <summary>
        /// vita 3D Master
        /// </summary>
        eSG_Vita3DMaster = 2,
        /// <summary>
        /// vita Chromascop
        /// </summary>
        eSG_Chromascop = 3,
    }
}
