namespace VelleVan.Consts
{
    /// <summary>
    /// Groups keep each guide contiguous: classic 1 to 4, 3D Master 5 to 10, Chromascop 11 to 16.
    /// Default is 0.
    /// </summary>
    public enum SiEShadeGroup
    {
        /// <summary>
        /// default, workflow can disable this option
        /// </summary>
        eSG_DefaultGroup = 0,
        /// <summary>
        /// vita classic group A
        /// </summary>
        eSG_VitaClassic_A = 1,
        /// <summary>
        /// vita classic group B
        /// </summary>
        eSG_VitaClassic_B = 2,
        /// <summary>
        /// vita classic group C
        /// </summary>
        eSG_VitaClassic_C = 3,
        /// <summary>
        /// vita classic group D
        /// </summary>
        eSG_VitaClassic_D = 4,
        /// <summary>
        /// vita 3D Master group 0
        /// </summary>
        eSG_Vita3DMaster_0 = 5,
        /// <summary>
        /// vita 3D Master group 1
        /// </summary>
        eSG_Vita3DMaster_1 = 6,
        /// <summary>
        /// vita 3D Master group 2
        /// </summary>
        eSG_Vita3DMaster_2 = 7,
        /// <summary>
        /// vita 3D Master group 3
        /// </summary>
        eSG_Vita3DMaster_3 = 8,
        /// <summary>
        /// vita 3D Master group 4
        /// </summary>
        eSG_Vita3DMaster_4 = 9,
        /// <summary>
        /// vita 3D Master group 5
        /// </summary>
        eSG_Vita3DMaster_5 = 10,
        /// <summary>
        /// vita Chromascop group 0
        /// </summary>
        eSG_Chromascop_0 = 11,
        /// <summary>
        /// vita Chromascop group 1
        /// </summary>
        eSG_Chromascop_1 = 12,
        /// <summary>
        /// vita Chromascop group 2
        /// </summary>
        eSG_Chromascop_2 = 13,
        /// <summary>
        /// vita Chromascop group 3
        /// </summary>
        eSG_Chromascop_3 = 14,
        /// <summary>
        /// vita Chromascop group 4
        /// </summary>
        eSG_Chromascop_4 = 15,
        /// <summary>
        /// vita Chromascop group 5
        /// </summary>
        eSG_Chromascop_5 = 16,
    }
}
