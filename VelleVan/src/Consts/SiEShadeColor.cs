namespace VelleVan.Consts
{
    /// <summary>
    /// The number, not the position, is the value. Some members are declared out of numeric order:
    /// A3.5 is 4 and comes after A3 at 3, and 1M2 is 21 and comes before 1M1 at 20. Sorting by
    /// number therefore differs from the order of declaration. Classic shades run 1 to 16, 3D
    /// Master shades 17 to 45, and Chromascop shades 46 to 69. Keep these numbers unchanged when
    /// editing.
    /// </summary>
    public enum SiEShadeColor
    {
        /// <summary>
        /// default, workflow can disable this option
        /// </summary>
        eSC_Default = 0,
        /// <summary>
        /// vita classic color A1
        /// </summary>
        eSC_A1 = 1,
        /// <summary>
        /// vita classic color A2
        /// </summary>
        eSC_A2 = 2,
        /// <summary>
        /// vita classic color A3.5
        /// </summary>
        eSC_A3_5 = 4,
        /// <summary>
        /// vita classic color A3
        /// </summary>
        eSC_A3 = 3,
        /// <summary>
        /// vita classic color A4
        /// </summary>
        eSC_A4 = 5,
        /// <summary>
        /// vita classic color B1
        /// </summary>
        eSC_B1 = 6,
        /// <summary>
        /// vita classic color B2
        /// </summary>
        eSC_B2 = 7,
        /// <summary>
        /// vita classic color B3
        /// </summary>
        eSC_B3 = 8,
        /// <summary>
        /// vita classic color B4
        /// </summary>
        eSC_B4 = 9,
        /// <summary>
        /// vita classic color C1
        /// </summary>
        eSC_C1 = 10,
        /// <summary>
        /// vita classic color C2
        /// </summary>
        eSC_C2 = 11,
        /// <summary>
        /// vita classic color C3
        /// </summary>
        eSC_C3 = 12,
        /// <summary>
        /// vita classic color C4
        /// </summary>
        eSC_C4 = 13,
        /// <summary>
        /// vita classic color D2
        /// </summary>
        eSC_D2 = 14,
        /// <summary>
        /// vita classic color D3
        /// </summary>
        eSC_D3 = 15,
        /// <summary>
        /// vita classic color D4
        /// </summary>
        eSC_D4 = 16,
        /// <summary>
        /// vita 3D Master color 0M1
        /// </summary>
        eSC_0M1 = 17,
        /// <summary>
        /// vita 3D Master color 0M2
        /// </summary>
        eSC_0M2 = 18,
        /// <summary>
        /// vita 3D Master color 0M3
        /// </summary>
        eSC_0M3 = 19,
        /// <summary>
        /// vita 3D Master color 1M2
        /// </summary>
        eSC_1M2 = 21,
        /// <summary>
        /// vita 3D Master color 1M1
        /// </summary>
        eSC_1M1 = 20,
        /// <summary>
        /// vita 3D Master color 2L1.5
        /// </summary>
        eSC_2L1_5 = 22,
        /// <summary>
        /// vita 3D Master color 2L2.5
        /// </summary>
        eSC_2L2_5 = 23,
        /// <summary>
        /// vita 3D Master color 2M1
        /// </summary>
        eSC_2M1 = 24,
        /// <summary>
        /// vita 3D Master color 2M2
        /// </summary>
        eSC_2M2 = 25,
        /// <summary>
        /// vita 3D Master color 2M3
        /// </summary>
        eSC_2M3 = 26,
        /// <summary>
        /// vita 3D Master color 2R1.5
        /// </summary>
        eSC_2R1_5 = 27,
        /// <summary>
        /// vita 3D Master color 2R2.5
        /// </summary>
        eSC_2R2_5 = 28,
        /// <summary>
        /// vita 3D Master color 3L1.5
        /// </summary>
        eSC_3L1_5 = 29,
        /// <summary>
        /// vita 3D Master color 3L2.5
        /// </summary>
        eSC_3L2_5 = 30,
        /// <summary>
        /// vita 3D Master color 3M1
        /// </summary>
        eSC_3M1 = 31,
        /// <summary>
        /// vita 3D Master color 3M2
        /// </summary>
        eSC_3M2 = 32,
        /// <summary>
        /// vita 3D Master color 3M3
        /// </summary>
        eSC_3M3 = 33,
        /// <summary>
        /// vita 3D Master color 3R1.5
        /// </summary>
        eSC_3R1_5 = 34,
        /// <summary>
        /// vita 3D Master color 3R2.5
        /// </summary>
        eSC_3R2_5 = 35,
        /// <summary>
        /// vita 3D Master color 4L1.5
        /// </summary>
        eSC_4L1_5 = 36,
        /// <summary>
        /// vita 3D Master color 4L2.5
        /// </summary>
        eSC_4L2_5 = 37,
        /// <summary>
        /// vita 3D Master color 4M1
        /// </summary>
        eSC_4M1 = 38,
        /// <summary>
        /// vita 3D Master color 4M2
        /// </summary>
        eSC_4M2 = 39,
        /// <summary>
        /// vita 3D Master color 4M3
        /// </summary>
        eSC_4M3 = 40,
        /// <summary>
        /// vita 3D Master color 4R1.5
        /// </summary>
        eSC_4R1_5 = 41,
        /// <summary>
        /// vita 3D Master color 4R2.5
        /// </summary>
        eSC_4R2_5 = 42,
        /// <summary>
        /// vita 3D Master color 5M1
        /// </summary>
        eSC_5M1 = 43,
        /// <summary>
        /// vita 3D Master color 5M2
        /// </summary>
        eSC_5M2 = 44,
        /// <summary>
        /// vita 3D Master color 5M3
        /// </summary>
        eSC_5M3 = 45,
        /// <summary>
        /// vita Chromascop color 010
        /// </summary>
        eSC_010 = 46,
        /// <summary>
        /// vita Chromascop color 020
        /// </summary>
        eSC_020 = 47,
        /// <summary>
        /// vita Chromascop color 030
        /// </summary>
        eSC_030 = 48,
        /// <summary>
        /// vita Chromascop color 040
        /// </summary>
        eSC_040 = 49,
        /// <summary>
        /// vita Chromascop color 110
        /// </summary>
        eSC_110 = 50,
        /// <summary>
        /// vita Chromascop color 120
        /// </summary>
        eSC_120 = 51,
        /// <summary>
        /// vita Chromascop color 130
        /// </summary>
        eSC_130 = 52,
        /// <summary>
        /// vita Chromascop color 140
        /// </summary>
        eSC_140 = 53,
        /// <summary>
        /// vita Chromascop color 210
        /// </summary>
        eSC_210 = 54,
        /// <summary>
        /// vita Chromascop color 220
        /// </summary>
        eSC_220 = 55,
        /// <summary>
        /// vita Chromascop color 230
        /// </summary>
        eSC_230 = 56,
        /// <summary>
        /// vita Chromascop color 240
        /// </summary>
        eSC_240 = 57,
        /// <summary>
        /// vita Chromascop color 310
        /// </summary>
        eSC_310 = 58,
        /// <summary>
        /// vita Chromascop color 320
        /// </summary>
        eSC_320 = 59,
        /// <summary>
        /// vita Chromascop color 330
        /// </summary>
        eSC_330 = 60,
        /// <summary>
        /// vita Chromascop color 340
        /// </summary>
        eSC_340 = 61,
        /// <summary>
        /// vita Chromascop color 410
        /// </summary>
        eSC_410 = 62,
        /// <summary>
        /// vita Chromascop color 420
        /// </summary>
        eSC_420 = 63,
        /// <summary>
        /// vita Chromascop color 430
        /// </summary>
        eSC_430 = 64,
        /// <summary>
        /// vita Chromascop color 440
        /// </summary>
        eSC_440 = 65,
        /// <summary>
        /// vita Chromascop color 510
        /// </summary>
        eSC_510 = 66,
        /// <summary>
        /// vita Chromascop color 520
        /// </summary>
        eSC_520 = 67,
        /// <summary>
        /// vita Chromascop color 530
        /// </summary>
        eSC_530 = 68,
        /// <summary>
        /// vita Chromascop color 540
        /// </summary>
        eSC_540 = 69,
    }
}
