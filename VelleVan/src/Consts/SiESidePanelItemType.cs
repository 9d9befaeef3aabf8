namespace VelleVan.Consts
{
    /// <summary>
    /// The number, not the position, is the value. The bite and misc pairs are swapped: the lower
    /// entry takes the smaller number (10 and 12) even though upper is declared first. Keep the
    /// numbers when reordering.
    /// </summary>
    public enum SiESidePanelItemType
    {
        /// <summary>
        /// OCP ThreeStates
        /// </summary>
        eSPIT_Unknown = 0,
        /// <summary>
        /// OCP: upperJawVisibility
        /// </summary>
        eSPIT_DisplayUpperJaw = 1,
        /// <summary>
        /// OCP: lowerJawVisibility
        /// </summary>
        eSPIT_DisplayLowerJaw = 2,
        /// <summary>
        /// OCP: buccalVisibility
        /// </summary>
        eSPIT_DisplayBuccal = 3,
        /// <summary>
        /// OCP: upperPreOpVisibility
        /// </summary>
        eSPIT_DisplayUpperPreOp = 4,
        /// <summary>
        /// OCP: lowerPreOpVisibility
        /// </summary>
        eSPIT_DisplayLowerPreOp = 5,
        /// <summary>
        /// OCP: upperBiorefVisibility
        /// </summary>
        eSPIT_DisplayUpperBioRef = 6,
        /// <summary>
        /// OCP: lowerBiorefVisibility
        /// </summary>
        eSPIT_DisplayLowerBioRef = 7,
        /// <summary>
        /// OCP: upperGingivaVisibility
        /// </summary>
        eSPIT_DisplayUpperGingiva = 8,
        /// <summary>
        /// OCP: lowerGingivaVisibility
        /// </summary>
        eSPIT_DisplayLowerGingiva = 9,
        /// <summary>
        /// OCP: biteUpperVisibility
        /// </summary>
        eSPIT_DisplayBiteUpper = 11,
        /// <summary>
        /// OCP: biteLowerVisibility
        /// </summary>
        eSPIT_DisplayBiteLower = 10,
        /// <summary>
        /// OCP: miscUpperVisibility
        /// </summary>
        eSPIT_DisplayMiscUpper = 13,
        /// <summary>
        /// OCP: miscLowerVisibility
        /// </summary>
        eSPIT_DisplayMiscLower = 12,
        /// <summary>
        /// OCP: minimalthicknessVisibility
        /// </summary>
        eSPIT_DisplayMinimalThickness = 14,
        /// <summary>
        /// OCP: restorationVisibility
        /// </summary>
        eSPIT_DisplayRestoration = 15,
        /// <summary>
        /// OCP: neighborVisibility
        /// </summary>
        eSPIT_DisplayNeighbourRestoration = 16,
        /// <summary>
        /// OCP: trimmedmodelVisibility
        /// </summary>
        eSPIT_DisplayTrimmedModel = 17,
        /// <summary>
        /// OCP: TiBaseVisibility
        /// </summary>
        eSPIT_DisplayTiBase = 18,
        /// <summary>
        /// OCP: AnalogVisibility
        /// </summary>
        eSPIT_DisplayImplantAnalog = 19,
        /// <summary>
        /// OCP: BlockVisibility
        /// </summary>
        eSPIT_DisplayBlock = 20,
        /// <summary>
        /// OCP: ImplantGeometryError
        /// </summary>
        eSPIT_ImplantGeometry = 21,
        /// <summary>
        /// OCP: ShowlyneEdit
        /// </summary>
        eSPIT_AnalyzeLines = 22,
        /// <summary>
        /// OCP: ContactAnalyserVisibility_Occlusal
        /// </summary>
        eSPIT_AnalyzeRestorationContactsOcclusal = 23,
        /// <summary>
        /// OCP: ContactAnalyserVisibility_Approximal
        /// </summary>
        eSPIT_AnalyzeRestorationContactsApproximal = 24,
        /// <summary>
        /// OCP: ModelContactVisibility_Occlusal
        /// </summary>
        eSPIT_AnalyzeModelContacts = 25,
        /// <summary>
        /// OCP: ColoredRestorationVisibility_Occlusal
        /// </summary>
        eSPIT_AnalyzeRestorationColored = 26,
        /// <summary>
        /// OCP: ModelBoxVisibility
        /// </summary>
        eSPIT_AnalyzeModelBox = 27,
        /// <summary>
        /// OCP: Cut
        /// </summary>
        eSPIT_AnalyzeCut = 28,
        /// <summary>
        /// OCP: ShowCursorDetails
        /// </summary>
        eSPIT_AnalyzeCursorDetails = 29,
        /// <summary>
        /// OCP: ShowDistance
        /// </summary>
        eSPIT_AnalyzeDistance = 30,
        /// <summary>
        /// OCP: ShowColorScheme
        /// </summary>
        eSPIT_AnalyzeExtendedColorScheme = 31,
        /// <summary>
        /// OCP: WorkflowSymmetric
        /// </summary>
        eSPIT_ModelingOptionsGroup = 32,
    	/// <summary>
        /// OCP: symetricbuttonenable
        /// </summary>
    	eSPIT_ModelingOptionsSymmetry = 33,
    }
}
