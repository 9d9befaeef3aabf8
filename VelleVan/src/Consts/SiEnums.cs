using System;
using System.Linq;

namespace VelleVan.Consts
{
    #region SiEBagelItemType

    /// <summary>
    /// Internal identifiers of the tools, menu items, objects, names of events.
    /// </summary>
    public enum SiEBagelItemType
    {
        /// <summary>
        /// Members are listed from the highest value down, so the declaration order is not the
        /// numeric order; any code that enumerates or sorts these values sees them in ascending
        /// numeric order.
        /// </summary>
        eBIT_ToolSlider = 52,
        eBIT_ToolClose = 51,
        eBIT_ToolUndo = 50,
        eBIT_ToolNothing = 49,
        eBIT_ToolContactOcclusal = 48,
        eBIT_ToolContactDistal = 47,
        eBIT_ToolContactMesial = 46,
        eBIT_ToolContact = 45,
        eBIT_ToolConnectorScale = 44,
        eBIT_ToolConnectorPosition = 43,
        eBIT_ToolRestorationAxis = 42,
        eBIT_ToolBuccalCorrelation = 41,
        eBIT_ToolContactsStartMenu = 40,
        eBIT_ToolRecalculateRestorationStartMenu = 39,
        eBIT_ToolRecalculateRestoration = 38,
        eBIT_ToolBioSlider = 37,
        eBIT_ToolPosition = 36,
        eBIT_ToolReduce = 35,
        eBIT_Tool3DAutoForm = 34,
        eBIT_Tool3DForm = 33,
        eBIT_ToolScale = 32,
        eBIT_ToolResetModel = 31,
        eBIT_ToolReset = 30,
        eBIT_ToolEnterTrimline = 29,
        eBIT_ToolDeleteMargin = 28,
        eBIT_ToolEditMargin = 27,
        eBIT_ToolEnterMargin = 26,
        eBIT_ToolBlockMove = 25,
        eBIT_ToolBlockRotate = 24,
        eBIT_ToolsMillMove = 23,
        eBIT_ToolSpruePosition = 22,
        eBIT_ToolSprue = 21,
        eBIT_ToolEditLines = 20,
        eBIT_ToolContourPartial = 19,
        eBIT_ToolContour = 18,
        eBIT_ToolDimensionBuLi = 17,
        eBIT_ToolDimensionMeDi = 16,
        eBIT_ToolDimensionComplete = 15,
        eBIT_ToolDimension = 14,
        eBIT_ToolPreselection = 13,
        eBIT_ToolRotate = 12,
        eBIT_ToolMove = 11,
        eBIT_ToolFreeform = 10,
        eBIT_ToolFormSubtract = 9,
        eBIT_ToolFormAdd = 8,
        eBIT_ToolForm = 7,
        eBIT_ToolSmooth = 6,
        eBIT_ToolReplace = 5,
        eBIT_ToolCutLaterally = 4,
        eBIT_ToolCutInside = 3,
        eBIT_ToolCutOutside = 2,
        eBIT_ToolCut = 1,
        /// <summary>
        /// Zero is the default of an uninitialised field of this type, so an item that was never
        /// assigned reads as unknown rather than as a tool.
        /// </summary>
        eBIT_Unknown = 0
    }

    #endregion

    #region SiEBaudRates

    /// <summary>
    /// Available baud rates of serial connection.
    /// </summary>
    public enum SiEBaudRates
    {
        /// <summary>
        /// Each member's value is the rate itself, so casting a member to int gives the number of
        /// bits per second directly, for example eBR_115200 gives 115200.
        /// </summary>
        eBR_500000 = 500000,
        eBR_460800 = 460800,
        eBR_230400 = 230400,
        eBR_115200 = 115200,
        eBR_57600 = 57600,
        eBR_38400 = 38400,
        eBR_19200 = 19200,
        eBR_9600 = 9600,
        eBR_4800 = 4800,
        eBR_2400 = 2400,
        eBR_1200 = 1200,
        eBR_300 = 300,
        /// <summary>
        /// The lowest rate ends the list, and the trailing comma after it is legal in C# and adds
        /// no member.
        /// </summary>
        eBR_50 = 50,
    }

    #endregion

    #region SiEBurType

    /// <summary>
    /// Available bur types for milling.
    /// </summary>
    public enum SiEBurType
    {
        /// <summary>
        /// Burs of the two families are numbered as one sequence: the C03 burs take 0 to 9 and the
        /// M05 burs take 10 to 20, so the family can be told from the value range alone.
        /// </summary>
        eBT_M05FinishingTool4 = 20,
        eBT_M05RoughingTool20 = 19,
        eBT_M05ThickPointed12 = 18,
        eBT_M05ThickStep12 = 17,
        eBT_M05CalibPin = 16,
        eBT_M05InverseTapered = 15,
        eBT_M05CylinderPointed20 = 14,
        eBT_M05CylinderPointed12 = 13,
        eBT_M05Cylinder1600 = 12,
        eBT_M05Step20 = 11,
        eBT_M05Step12 = 10,
        eBT_C03CalibPin = 9,
        eBT_C03Step14 = 8,
        eBT_C03Step12 = 7,
        eBT_C03Step10 = 6,
        eBT_C03Cone14 = 5,
        eBT_C03Cone12 = 4,
        eBT_C03Cone10 = 3,
        eBT_C03CylinderPointed = 2,
        eBT_C03Cylinder1600 = 1,
        /// <summary>
        /// A real bur begins at zero, so unlike most enums here the default value of an unset field
        /// names an actual instrument, not an unknown one.
        /// </summary>
        eBT_C03Cylinder1200 = 0,

        /// <summary>
        /// Negative values are placeholders rather than instruments, so any check for a real bur
        /// has to test for a value of zero or more, not for non-zero.
        /// </summary>
        eBT_NoBur = -1,                     /// <summary> no bur </summary>
        eBT_UnknownBur = -2,                /// <summary> any bur </summary>
        /// <summary>
        /// The XML comments placed after the members attach to the member that follows them, so the
        /// "any bur" text ends up on this member while eBT_UnknownBur carries "no bur".
        /// </summary>
        eBT_AnyNonEmptyBur = -3
    }

    #endregion

    #region SiECaseLoadPermission

    /// <summary>
    /// Defines the case load permission values.
    /// </summary>
    public enum SiECaseLoadPermission
    {
        /// <summary> Access allowed </summary>
        eCLP_Allowed,
        /// <summary> Access denied due to PAYG case </summary>
        eCLP_Denied_PAYG,
        /// <summary> Access denied due to ACDI case </summary>
        eCLP_Denied_ACDI,
        /// <summary> Access denied due to wrong Portal role </summary>
        eCLP_Denied_Portal,
        /// <summary> Access denied due to inLab case </summary>
        eCLP_Denied_InLab,
        /// <summary> Access denied due to MultiMedia case </summary>
        eCLP_Denied_Cerec,
        /// <summary> Access denied due to InLab/Connect case </summary>
        eCLP_Denied_Connect,
        /// <summary> Access denied due to Unknown </summary>
        eCLP_Denied_Unknown
    }

    #endregion

    #region SiEConfig

    /// <summary>
    /// Available Configurations
    /// </summary>
    public enum SiEConfig
    {
        /// <summary>
        /// Zero stands for an unknown configuration, so an unassigned value is never mistaken for
        /// one of the real configuration pages.
        /// </summary>
        eC_ConfigUnknown = 0,
        eC_Parameters = 1,
        eC_Devices = 2,
        eC_Network = 3,
        eC_Interface = 4,
        eC_Options = 5
    }

    #endregion

    #region SiEConfigOptions

    /// <summary>
    /// Available Options for Configuration
    /// </summary>
    public enum SiEConfigOptions
    {
        /// <summary>
        /// Zero is a real option here, so an unset field of this type reads as eCO_OdontogramUSA
        /// and not as "no option".
        /// </summary>
        eCO_OdontogramUSA = 0,
        eCO_OpenConnectPortal = 1,
        eCO_ShowParameterBeforeRestorationCalculation = 2,
        eCO_ActivateBiteRegistration = 3,
        eCO_WarningMessages = 4,
        eCO_SidexisDatabase = 5,
        eCO_RestorationCalculation = 6,
        eCO_ToolAid = 7,
        eCO_Language = 8
    }

    #endregion

    #region SiEConfigParameters

    /// <summary>
    /// Available Parameters for Configuration
    /// </summary>
    public enum SiEConfigParameters
    {
        /// <summary>
        /// Only the first member is given a value; each later member is one more than the one
        /// before, so inserting or removing a member renumbers everything after it.
        /// </summary>
        eCP_ParamUnknown = 0,
        eCP_AproximalContactStrength,
        eCP_OcclusalContactStrength,
        eCP_OcclusalOffset,
        eCP_MarginThickness,
        eCP_MarginAngle,
        eCP_MarginDepth,
        eCP_VeneerThickness,
        eCP_MinimalThickness,
        eCP_MinimalRadialThickness,
        eCP_MinimalOcclusalThickness,
        eCP_GingivalSpacing,
        eCP_GingivalDepth,
        eCP_GingivalPlacementPressure,
        eCP_LingualOpeningAngle,
        eCP_ShoulderWidthAbutment,
        eCP_ShoulderWidthTelescope,
        eCP_TelescopeAngle,
        eCP_TelescopeHeigth,
        eCP_MillingToolRadius,
        eCP_RemoveUndercuts,
        eCP_AdhesiveGap,
        eCP_Spacer,
        eCP_MinimalBorderAngle,
        eCP_BaseHeight,
        eCP_CervicalShoulderRampAngleAbutment,
        eCP_CervicalShoulderRampAngleTelescope,
        eCP_CervicalShoulderHeightAbutment,
        eCP_CervicalShoulderHeightTelescope,
        eCP_OcclusalShoulderWidth,
        eCP_OcclusalShoulderAngle,
        eCP_EmergenceAngle,
        eCP_AttachmentDiameter,
        eCP_AttachmentHeight,
        eCP_AttachmentBridgeLength,
        eCP_AttachmentBridgeWidth,
        eCP_AttachmentGingivaSpace,
        eCP_AttachmentHasSlope,
        eCP_BarHeight,
        eCP_BarWidth,
        eCP_BarConeAnngle,
        /// <summary>
        /// This is the last parameter and is numbered one above eCP_BarConeAnngle; the spelling of
        /// the member names is part of the type and has to be used exactly as written.
        /// </summary>
        eCP_ApplyForAll
    }

    #endregion

    #region SiEControlTarget

    /// <summary>
    /// Defines valid targets for ControlDevice action.
    /// </summary>
    public enum SiEControlTarget
    {
        /// <summary>
        /// Only the first value is given, so the targets are numbered 0 to 3 in the order they are
        /// declared.
        /// </summary>
        eCT_MillDeviceConfiguration = 0,
        eCT_MillDeviceCalibration,
        eCT_MillDeviceInstrumentsChange,
        eCT_MillDeviceInstrumentsBroken
    }

    #endregion

    #region SiEControlTargetKind

    /// <summary>
    /// Defines types for target elements for ControlDevice action.
    /// </summary>
    public enum SiEControlTargetKind
    {
        /// <summary>
        /// With a single member, zero is both the default and the only kind of target.
        /// </summary>
        eCTK_MillDevice = 0
    }

    #endregion

    #region SiECursorDetail

    /// <summary>
    /// Thickness of restoration in mm for cursor wire of 3D model view.
    /// </summary>
    public enum SiECursorDetail
    {
        /* Modetypes definition */
        eCD_Unknown = 0,            // RawMode
        /// <summary>
        /// The members after eCD_Unknown take the values 1 to 5 in declaration order.
        /// </summary>
        eCD_Height,                 // HeightMode
        eCD_FissureHeight,          // FissureMode
        eCD_Thickness,              // ThicknessMode
        eCD_CrossSection,           // CrossSectionMode
        eCD_Distance,               // DistanceMode
        /// <summary>
        /// eCD_Count comes out as 6, which is the number of members before it, so it can be used as
        /// a loop bound or array size; any new mode has to go in before it to keep that true.
        /// </summary>
        eCD_Count                   // ModeTypCount = 6
    }

    #endregion

    #region SiED3DImageAcqCrossHair

    /// <summary>
    /// Cross hair states of the 3D image acquisition.
    /// </summary>
    public enum SiED3DImageAcqCrossHair
    {
        /// <summary>
        /// With no values given, the states are numbered 0 to 4 in declaration order, and eACH_None
        /// is the default.
        /// </summary>
        eACH_None,
        eACH_Default,
        eACH_DefaultShaken,
        eACH_AutoMeasureRunning,
        eACH_BeforeAutoMeasure
    }

    #endregion

    #region SiEDeviceStatus

    /// <summary>
    /// Device status of MillDevices.
    /// </summary>
    public enum SiEDeviceStatus
    {
        /// <summary> Device status unknown or undefined.</summary>
        eDS_Unknown = 0,
        /// <summary> Device ready with milled-calibrated bur.</summary>
        eDS_Ready=1,
        /// <summary> Device ready for milling, but without calibrated bur.</summary>
        eDS_ReadyOnlyMillCalib=2,
        /// <summary> Device ready for scanning (mill bur missing).</summary>
        eDS_ReadyOnlyScanCalib=3,
        /// <summary> Device busy.</summary>
        eDS_Busy=4,
        /// <summary> Mutliplex adapter is busy.</summary>
        eDS_BusyMultiplex=5,
        /// <summary>
        /// Codes 6 and above describe conditions that stop the device from being used, while 1 to 5
        /// describe a ready or busy device.
        /// </summary>
        eDS_InvalidSoftware=6,
        eDS_SoftwareMissing=7,
        eDS_NoCalibrationData=8,
        eDS_InvalidIpConfiguration=9,
        eDS_RestorationTypeNotSupported=10,
        eDS_Unavailabe = 11,
        eDS_NoValidInstrumentsForMaterial = 12,
        eDS_MaterialTypeNotSupported = 13,
        /// <summary>
        /// Minus one falls outside the range of real statuses and is never the default value.
        /// </summary>
        eDS_Ignore = -1
    }

    #endregion

    #region SiEDeviceStatusIcon

    /// <summary>
    /// Icon of device status of MillDevices.
    /// </summary>
    public enum SiEDeviceStatusIcon
    {
        /// <summary>
        /// The values order the icons by severity, from undefined through OK and warning to error.
        /// </summary>
        eDSI_Undefined = 0,
        eDSI_OK = 1,
        eDSI_Warning = 2,
        eDSI_Error = 3,
        /// <summary>
        /// As in the other device enums, minus one lies outside the real range.
        /// </summary>
        eDSI_Ignore = -1
    }

    #endregion

    #region SiEDeviceType

    /// <summary>
    /// Types of Devices.
    /// </summary>
    public enum SiEDeviceType
    {
        /// <summary>
        /// The values are not in declaration order: eDT_BlueCam is 4 and eDT_InEos is 5, so it is
        /// the numbers, not the order of the lines, that identify each type.
        /// </summary>
        eDT_MC_L_CS = 0,
        eDT_MC_L_LS = 1,
        eDT_MC_XL_CS = 2,
        eDT_MC_XL_LS = 3,
        /// <summary>
        /// The same name, eDT_..., is used by SiEDisplayType, so this member has to be referred to
        /// through its enum name.
        /// </summary>
        eDT_InEos = 5,
        eDT_BlueCam = 4,
        eDT_Ignore = -1
    }

    #endregion

    #region SiEDisplayType

    /// <summary>
    /// Display types on the screen for data display.
    /// </summary>
    public enum SiEDisplayType
    {
        /// <summary>
        /// Numbered 0 to 3 in declaration order; eDT_Unknow is the default of an unset field.
        /// </summary>
        eDT_Unknow,
        eDT_Dockbar,
        eDT_Patientcard,
        eDT_ActivePatient
    }

    #endregion

    #region SiEFileDialogType

    /// <summary>
    /// Type of file dialogs
    /// </summary>
    public enum SiEFileDialogType
    {
        /// <summary> File open dialog </summary>
        eFDT_FileOpen,
        /// <summary> File save dialog </summary>
        eFDT_FileSave
    }

    #endregion

    #region SiEGroupMode

    /// <summary>
    /// Specifies, if a Group is groupable and/or grouped.
    /// </summary>
    public enum SiEGroupMode
    {
        /// <summary>
        /// Minus one lies outside the meaningful modes, and eGM_None is the zero default.
        /// </summary>
        eGM_Ignore = -1,
        eGM_None = 0,
        eGM_Groupable = 1,
        eGM_Grouped = 2
    }

    #endregion

    #region SiEGuiKeyFilter

    /// <summary>
    /// Defines the valid values for the Filter member in the
    /// SiIGuiKey interface.
    /// </summary>
    [Flags]
    public enum SiEGuiKeyFilter
    {
        /// <summary> Transfer all available information. </summary>
        eGKF_All = 0,
        /// <summary> Transfer sender or receiver name. </summary>
        eGKF_Target = 0x0001,
        /// <summary> Transfer sender or receiver kind. </summary>
        eGKF_TargetKind = 0x0002,
        /// <summary> Transfer sender or receiver internal ID. </summary>
        eGKF_TargetID = 0x0004,
    }

    #endregion

    #region SiEInterfaces

    /// <summary>
    /// Unlike the other enums, "ignore" here is 2 and not minus one or zero; the default of zero is
    /// eI_Serial.
    /// </summary>
    public enum SiEInterfaces
    {
        /// <summary>
        /// An unset field of this type reads as a serial interface.
        /// </summary>
        eI_Serial = 0,
        eI_Network = 1,
        eI_Ignore = 2
    }

    #endregion

    #region SiEMarginJawType

    /// <summary>
    /// eMJT_Both equals eMJT_UpperJaw | eMJT_LowerJaw (1 | 2 = 3), although the enum carries no
    /// Flags attribute.
    /// </summary>
    public enum SiEMarginJawType
    {
        eMJT_Ignore = 0,
        eMJT_UpperJaw = 1,
        eMJT_LowerJaw = 2,
        eMJT_Both = 3
    }

    #endregion

    #region SiEMaterialType

    /// <summary>
    /// The region is headed SiEMaterialType, but the type it declares is named SiEMaterialClass.
    /// </summary>
    public enum SiEMaterialClass
    {
        /// <summary>
        /// The default is minus one, while zero is a real selection that covers every material.
        /// </summary>
        eMC_Default = -1,
        eMC_AllMaterials = 0,
        eMC_SeeAdditionalNotes = 1,
        eMC_FeldsparCeramic = 2,
        eMC_GlassCeramic = 3,
        eMC_InfiltrationCeramic = 4,
        eMC_Composite = 5,
        eMC_SinterCeramic = 6,
        eMC_LithiumDisilicate = 7,
        eMC_Polymers = 8,
        eMC_NonPreciousMetal = 9,
        eMC_PreciousMetal = 10,
        eMC_Titan = 11
    }

    #endregion

    #region SiEMenuItemCommand

    /// <summary>
    /// Reflects the selection state of an menu item.
    /// <example>
    /// For example flashing icons in the workflow controlling icons in the InLab Control Center.
    /// </example>
    /// </summary>
    public enum SiEMenuItemCommand
    {
        /// <summary> Deselect any selection </summary>
        eSMC_None, 
        /// <summary> Show OK selected </summary>
        eSMC_Selected, 
        /// <summary> Show OK flashing </summary>
        eSMC_OK, 
        /// <summary> Show cancel flashing </summary>
        eSMC_Cancel
    }

    #endregion

    #region SiEMenuItemFunction

    /// <summary>
    /// Defines the APIs available workflow actions for InLab
    /// </summary>
    public enum SiEMenuItemFunction
    {
        /// <summary>
        /// The XML comment placed after this member attaches to the next member, eMIF_Back.
        /// </summary>
        eMIF_None = 0,  /// <summary> No Button </summary>
        /// <summary>
        /// The actions are numbered without gaps from 0 to 177 and are grouped by subsystem, so
        /// adding a member inside a group would shift every value after it.
        /// </summary>
        eMIF_Back = 1,
        eMIF_Next = 2,
        eMIF_OkCancel = 3,
        eMIF_Ok = 4,
        eMIF_Cancel = 5,
        eMIF_YesNo = 6,
        eMIF_Yes = 7,
        eMIF_No = 8,
        eMIF_StartStop = 9,
        eMIF_Start = 10,
        eMIF_Stop = 11,
        eMIF_ContinueStop = 12,
        eMIF_Continue = 13,
        eMIF_Abort = 14,
        eMIF_RetryStop = 15,
        eMIF_Retry = 16,
        eMIF_Ignore = 17,
        eMIF_WaitIndicator = 18,
        eMIF_ProgressIndicator = 19,
        eMIF_InfoText = 20,
        eMIF_InfoText01 = 21,
        eMIF_InfoText02 = 22,
        eMIF_InfoText03 = 23,
        eMIF_InfoText04 = 24,
        eMIF_InfoText05 = 25,
        eMIF_InfoText06 = 26,
        eMIF_InfoText07 = 27,
        eMIF_InfoText08 = 28,
        eMIF_InfoText09 = 29,
        /// <summary>
        /// This is the end of the info-text slots 20 to 30; code that walks the info texts by
        /// number relies on the block being continuous.
        /// </summary>
        eMIF_InfoTextLast = 30,

        /// <summary>
        /// The administration actions take 31 to 44.
        /// </summary>
        eMIF_AdminBack = 31,
        eMIF_AdminNext = 32,
        eMIF_AdminPatientData = 33,
        eMIF_AdminPatientAdd = 34,
        eMIF_AdminPatientDelete = 35,
        eMIF_AdminPatientSearch = 36,
        eMIF_AdminPatientShowAll = 37,
        eMIF_AdminCases = 38,
        eMIF_AdminCaseAdd = 39,
        eMIF_AdminCaseNew = 40,
        eMIF_AdminCaseDetails = 41,
        eMIF_AdminCaseExport = 42,
        eMIF_AdminCaseDelete = 43,
        eMIF_AdminCaseEdit = 44,

        /// <summary>
        /// The configuration actions take 45 to 77.
        /// </summary>
        eMIF_ConfigClose = 45,
        eMIF_ConfigBackToConfig = 46,
        eMIF_ConfigBackToParameterGroups = 47,
        eMIF_ConfigParameterGroupReset = 48,
        eMIF_ConfigEditGroupParameter = 49,
        eMIF_ConfigParameterGroupsReset = 50,
        eMIF_ConfigParameterReset = 51,
        eMIF_ConfigSingleParameterReset = 52,
        eMIF_ConfigEditSingleParameter = 53,
        eMIF_ConfigBackToParameter = 54,
        eMIF_ConfigMarginThicknessParameter = 55,
        eMIF_ConfigMarginThicknessParameterReset = 56,
        eMIF_ConfigMarginThicknessEdit = 57,
        eMIF_ConfigBackToOptions = 58,
        eMIF_ConfigBackToDevices = 59,
        eMIF_ConfigDevicesAddAuto = 60,
        eMIF_ConfigDevicesAddManual = 61,
        eMIF_ConfigDevicesUpdate = 62,
        eMIF_ConfigBackToBlueCamSelected = 63,
        eMIF_ConfigBlueCamDeviceSettings = 64,
        eMIF_ConfigBlueCamDeviceCalibration = 65,
        eMIF_ConfigBlueCamDeviceSettingReset = 66,
        eMIF_ConfigBackToInEosBlueSelected = 67,
        eMIF_ConfigInEosBlueDeviceSettings = 68,
        eMIF_ConfigInEosBlueDeviceCalibration = 69,
        eMIF_ConfigInEosBlueDeviceRemove = 70,
        eMIF_ConfigInEosBlueDeviceSettingReset = 71,
        eMIF_ConfigMillDeviceSettings = 72,
        eMIF_ConfigMillDeviceCalibration = 73,
        eMIF_ConfigMillDeviceCalibrationScanner = 74,
        eMIF_ConfigMillDeviceInstrumentChange = 75,
        eMIF_ConfigMillDevicesRemove = 76,
        eMIF_ConfigBackToDeviceSetting = 77,

        /// <summary>
        /// The construction actions take 78 to 93.
        /// </summary>
        eMIF_ConstructSingleMode = 78,
        eMIF_ConstructBridgeMode = 79,
        eMIF_ConstructionAdd = 80,
        eMIF_ConstructEditRestoration = 81,
        eMIF_ConstructDeleteRestoration = 82,
        eMIF_ConstructRestorationLocation = 83,
        eMIF_ConstructDefineType = 84,
        eMIF_ConstructRestorationType = 85,
        eMIF_ConstructDesignMode = 86,
        eMIF_ConstructMaterial = 87,
        eMIF_ConstructConnector = 88,
        eMIF_ConstructImplantType = 89,
        eMIF_ConstructColor = 90,
        eMIF_ConstructStumpColor = 91,
        eMIF_ConstructMillingDevice = 92,
        eMIF_ConstructConfirm = 93,

        /// <summary>
        /// The acquisition actions take 94 to 119.
        /// </summary>
        eMIF_AcquireBack = 94,
        eMIF_AcquireNext = 95,
        eMIF_Acquire3DPreview = 96,
        eMIF_AcquireOverview = 97,
        eMIF_AcquireAddPart = 98,
        eMIF_AcquireMergeParts = 99,
        eMIF_AcquireImpressionScan = 100,
        eMIF_AcquireDeleteArea = 101,
        eMIF_AcquireAddLowerJaw = 102,
        eMIF_AcquireAddUpperJaw = 103,
        eMIF_AcquireAddBuccalReg = 104,
        eMIF_AcquireAddBiogenRefLower = 105,
        eMIF_AcquireAddBiogenRefUpper = 106,
        eMIF_AcquireAddGingivaMaskLower = 107,
        eMIF_AcquireAddGingivaMaskUpper = 108,
        eMIF_AcquireAddPreOpLower = 109,
        eMIF_AcquireAddPreOpUpper = 110,
        eMIF_AcquireAddBiteLower = 111,
        eMIF_AcquireAddBiteUpper = 112,
        eMIF_AcquireScanModel = 113,
        eMIF_AcquireSpeechRecognition = 114,
        eMIF_AcquireVoiceCommandsShow = 115,
        eMIF_AcquireVoiceCommandsList = 116,
        eMIF_AcquireCaptureGrid = 117,
        eMIF_AcquireCaptureFree = 118,
        eMIF_AcquireCaptureRotation = 119,

        /// <summary>
        /// The model actions take 120 to 143.
        /// </summary>
        eMIF_ModelBackJaw = 120,
        eMIF_ModelNextJaw = 121,
        eMIF_ModelBackRestoration = 122,
        eMIF_ModelNextRestoration = 123,
        eMIF_ModelBuccalRegistration = 124,
        eMIF_ModelCorrectOpticalImpression = 125,
        eMIF_ModelModelAxis = 126,
        eMIF_ModelVirtualArticulator = 127,
        eMIF_ModelCenter = 128,
        eMIF_ModelPayG = 129,
        eMIF_ModelGenSegmentation = 130,
        eMIF_ModelGenDitch = 131,
        eMIF_ModelGenBaseplatePositioning = 132,
        eMIF_ModelGenExport = 133,
        eMIF_ModelTrim = 134,
        eMIF_ModelMargin = 135,
        eMIF_ModelAbutmentPickPoint = 136,
        eMIF_ModelInsertionAxis = 137,
        eMIF_ModelInsertionAxisBridge = 138,
        eMIF_ModelReplicate = 139,
        eMIF_ModelRestorationAxis = 140,
        eMIF_ModelBioRefPickPoint = 141,
        eMIF_ModelBioRefCopyLine = 142,
        eMIF_ModelCorrelationCopyLine = 143,

        /// <summary>
        /// The design actions take 144 to 151.
        /// </summary>
        eMIF_DesignBack = 144,
        eMIF_DesignNext = 145,
        eMIF_DesignBackEditParameter = 146,
        eMIF_DesignRestorationParameter = 147,
        eMIF_DesignCalculateRestoration = 148,
        eMIF_DesignUpdateRestoration = 149,
        eMIF_DesignEditRestoration = 150,
        eMIF_DesignSmileDesign = 151,

        /// <summary>
        /// The mill actions take 152 to 160.
        /// </summary>
        eMIF_MillBack = 152,
        eMIF_MillNext = 153,
        eMIF_MillPreview = 154,
        eMIF_MillSelectMillDevice = 155,
        eMIF_MillSelectMillMode = 156,
        eMIF_MillSelectSprue = 157,
        eMIF_MillSelectBlock = 158,
        eMIF_MillSelectBlockPosition = 159,
        eMIF_MillStartMilling = 160,

        /// <summary>
        /// The portal actions take 161 to 177; eMIF_PortalClose is the highest value.
        /// </summary>
        eMIF_PortalLogin = 161,
        eMIF_PortalCreateOrder = 162,
        eMIF_PortalCheckRestorationData = 163,
        eMIF_PortalEnterOrderData = 164,
        eMIF_PortalAddExtraInformation = 165,
        eMIF_PortalAddToCart = 166,
        eMIF_PortalSubmitCart = 167,
        eMIF_PortalViewOrderList = 168,
        eMIF_PortalViewOrder = 169,
        eMIF_PortalViewWorkTicket = 170,
        eMIF_PortalPrintWorkTicket = 171,
        eMIF_PortalRestorationData = 172,
        eMIF_PortalOrderData = 173,
        eMIF_PortalExtraInformation = 174,
        eMIF_PortalChangeUser = 175,
        eMIF_PortalNewUser = 176,
        eMIF_PortalClose = 177
    }

    #endregion

    #region SiEMenuItemState

    /// <summary>
    /// Reflects the state of an menu item.
    /// <example>
    /// For example, if a menu item is optional or must be done.
    /// </example>
    /// </summary>
    public enum SiEMenuItemState
    {
        /// <summary>
        /// The states rise in order from hidden through optional and to-do to done, with zero
        /// meaning the state is not changed.
        /// </summary>
        eMIS_Ignore = 0,
        /// <summary>
        /// A tab, not spaces, comes before the equals sign here; this makes no difference to the
        /// value.
        /// </summary>
        eMIS_Hidden	= 1,
        eMIS_Optional = 2,
        eMIS_Todo = 3,
        eMIS_Done = 4
    }

    #endregion

    #region SiEMenuItemStatebarVisibility

    /// <summary>
    /// Defines whether the status bar is visible or not.
    /// </summary>
    public enum SiEMenuItemStatebarVisibility
    {
        ///<summary>(Default) The status bar visibility state is not modified.</summary> 
        eMISV_Ignore = 0,
        ///<summary>The status bar is visible.</summary> 
        eMISV_Visible = 1,
        ///<summary>The status bar is not visible.</summary>
        eMISV_Hidden = 2,
    }

    #endregion

    #region SiEMenuTarget

    /// <summary>
    /// Defines the names of workflow controlling icons in the right workflow
    /// bar of the InLab user interface.
    /// </summary>
    public enum SiEMenuTarget
    {
        /// <summary>
        /// The targets are numbered without gaps from 0 to 36, grouped by workflow area.
        /// </summary>
        eMT_None = 0,
        eMT_Administration = 1,
        eMT_Config = 2,
        eMT_ConfigParameter = 3,
        eMT_ConfigParameterGroups = 4,
        eMT_ConfigNetwork = 5,
        eMT_ConfigInterface = 6,
        eMT_ConfigOptions = 7,
        eMT_ConfigOptionsMenu = 8,
        eMT_ConfigMarginThickness = 9,
        eMT_ConfigDevices = 10,
        eMT_ConfigBlueCamDevice = 11,
        eMT_ConfigInEosBlueDevice = 12,
        eMT_ConfigMillDevice = 13,
        eMT_Construction = 14,
        /// <summary>
        /// The lower and upper jaw are given separate targets throughout the acquisition range.
        /// </summary>
        eMT_AcquireLowerJaw = 15,
        eMT_AcquireUpperJaw = 16,
        eMT_AcquireBuccalReg = 17,
        eMT_AcquireBiogenRefLower = 18,
        eMT_AcquireBiogenRefUpper = 19,
        eMT_AcquireGingivaMaskLower = 20,
        eMT_AcquireGingivaMaskUpper = 21,
        eMT_AcquirePreOpLower = 22,
        eMT_AcquirePreOpUpper = 23,
        eMT_AcquireBiteLower = 24,
        eMT_AcquireBiteUpper = 25,
        eMT_AcquireDevice = 26,
        eMT_Model = 27,
        eMT_ModelJaw = 28,
        eMT_Design = 29,
        eMT_Mill = 30,
        eMT_WorkIndicator = 31,
        eMT_MillDeviceSetup = 32,
        eMT_MillProgress = 33,
        eMT_MillInfo = 34,
        eMT_MillError = 35,
        eMT_ConnectPortal = 36
    }

    #endregion

    #region SiEMenuTargetKind

    /// <summary>
    /// Defines the types of target elements of MenuItem action.
    /// </summary>
    public enum SiEMenuTargetKind
    {
        /// <summary>
        /// Zero means there is no target element.
        /// </summary>
        eMTK_None = 0,
        eMTK_Restoration = 1,
        eMTK_Patient = 2,
        eMTK_Case = 3,
        eMTK_AcquireField = 4,
        eMTK_Device = 5,
        eMTK_Model = 6,
        eMTK_ConnectPortal = 7
    }

    #endregion

    #region SiEMouseClick

    /// <summary>
    /// Define what should be one notification when left mouse key is pressed.
    /// </summary>
    public enum SiEMouseClick
    {
        /// <summary> unknown status </summary>
        eMC_Unknown,
        /// <summary> sent single click </summary>
        eMC_SingleClick,
        /// <summary> sent double click </summary>
        eMC_DoubleClick
    }

    #endregion

    #region SiENewMillContextTarget

    /// <summary>
    /// Defines valid targets for ControlDevice action.
    /// </summary>
    public enum SiENewMillContextTarget
    {
        /// <summary>
        /// Only the first value is given, so the targets are numbered 0 to 3 in the order they are
        /// declared.
        /// </summary>
        eNMCT_Mill = 0,
        eNMCT_Configuration,
        eNMCT_InstrumentsChange,
        eNMCT_Calibration
    }

    #endregion

    #region SiENewMillContextTargetKind

    /// <summary>
    /// Defines types for target elements for SiENewMillContextTarget action.
    /// </summary>
    public enum SiENewMillContextTargetKind
    {
        /// <summary>
        /// With a single member, zero is both the default and the only kind of target.
        /// </summary>
        eNMCTK_MillDevice = 0
    }
    #endregion

    #region SiENewMillMotorStyle
    /// <summary>
    /// Defines the Motorstyle used for Config
    /// </summary>
    public enum SiENewMillMotorStyle
    {
        /// <summary>
        /// In this group of mill enums, zero means "ignore" and 1 is the first real value, so an
        /// unset field is never taken for a real choice.
        /// </summary>
        eNMMS_Ignore = 0,
        eNMMS_MotorM05Single = 1,
        eNMMS_MotorM05DoubleSet1 = 2,
        eNMMS_MotorM05DoubleSet2 = 3,
        eNMMS_MotorC03 = 4
    }
    #endregion

    #region SiENewMillBurSet
    /// <summary>
    /// Defines bur set used for for burChange for Config/Change/Bur dialog
    /// </summary>
    public enum SiENewMillBurSet
    {
        /// <summary>
        /// eNMBS_NoBurSet is a real choice numbered 1; it is not the same as eNMBS_Ignore.
        /// </summary>
        eNMBS_Ignore = 0,
        eNMBS_NoBurSet = 1,
        eNMBS_BurSet1 = 2,
        eNMBS_BurSet2 = 3
    }
    #endregion

    #region SiENewMillCalibSpecimen
    /// <summary>
    /// Type of calibration specimen available for calibration
    /// </summary>
    public enum SiENewMillCalibSpecimen
    {
        /// <summary>
        /// eNMCS_None (1) is a real answer meaning no specimen, while eNMCS_Ignore (0) is the unset
        /// default.
        /// </summary>
        eNMCS_Ignore = 0,
        eNMCS_None = 1,
        eNMCS_CalibSpecimenC03 = 2,
        eNMCS_CalibSpecimenM05 = 3,
        eNMCS_CalibSpecimenM05_Large = 4,
    }
    #endregion

    #region SiENewMillChangeOptions
    /// <summary>
    /// Type of motor(s) installed on the Mill Device.
    /// </summary>
    public enum SiENewMillChangeOptions
    {
        /// <summary>
        /// These values are not bit flags: eNMCO_Both is 3 and eNMCO_Right is 4, so Left | Right
        /// gives 6, which is not Both.
        /// </summary>
        eNMCO_Ignore = 0,
        eNMCO_None   = 1,
        eNMCO_Left   = 2,
        eNMCO_Both   = 3,
        eNMCO_Right  = 4
    }
    #endregion

    #region SiENewMillChangeResponseAction
    /// <summary>
    /// Type of action for response in a change dialog
    /// </summary>
    public enum SiENewMillChangeResponseAction
    {
        /// <summary>
        /// Zero means the change dialog reports no action.
        /// </summary>
        eNMCRA_None                 = 0,
        eNMCRA_ButtonPressed        = 1,
        eNMCRA_BurSelectionChanged  = 2,
        eNMCRA_ChangeOptionChanged  = 3
    }
    #endregion

    #region SiEAcqLiveViewOption

    /// <summary>
    /// Sets the different options for Live-Overview
    /// </summary>
    public enum SiEAcqLiveViewOption
    {
        /// <summary> Toggle between High- and Intensity-view </summary>
        eALVO_IntensityView,
        /// <summary> Performs a High-view </summary>
        eALVO_HighView,
        /// <summary> Toggle Voice-Commands </summary>
        eALVO_VoiceCommands
    }

    #endregion

    #region SiEAdvancedCursorShapes

    /// <summary>
    /// Defines names of possible mouse cursor shapes.
    /// </summary>
    public enum SiEAdvancedCursorShapes
    {
       // Starting value to avoid any type casts
       eCS_Undefined = 0,
       // The next Cursors shape are derived from Microsoft cursor values
       eCS_Default,  //IDC_ARROW              1             
       /// <summary>
       /// The values from eCS_Default up to eCS_SizeVertical follow on one from the other, 1 to 14,
       /// in the order of the trailing notes.
       /// </summary>
       eCS_HourGlass,//IDC_WAIT               2    
       eCS_AppStarting, // IDC_APPSTARTING    3   
       eCS_Hand,     //IDC_HAND               4     
       eCS_UpArrow,		//IDC_UPARROW        5    
       eCS_Cross,      //IDC_CROSS            6    
       eCS_No,      //IDC_NO                  7    
       eCS_Help,      //IDC_HELP              8    
       eCS_Text,      //IDC_IBEAM             9    
       eCS_Size,      //IDC_SIZE              10    
       eCS_SizeDiagDown,    //IDC_SIZENWSE    11    
       eCS_SizeDiagUp,      //IDC_SIZENESW    12    
       eCS_SizeHorizontal,  //IDC_SIZEWE      13    
       eCS_SizeVertical, //IDC_SIZENS         14    
       /// <summary>
       /// eCS_Count comes out as 15, and it is not a cursor shape.
       /// </summary>
       eCS_Count,      // Last item
       // The next Cursors shape are derived from cereSpeedCenter needs, starting with value 16
       eCS_ToolFormAdd, 
       eCS_ToolFormSubtract, 
       eCS_ToolFormSmooth, 
       eCS_ToolForm3D,
       eCS_ToolFormAutoform3D
   } 

   #endregion


    #region SiEMessageAction

    /// <summary>
    /// Defines the types of actions.
    /// The message will be passed to the active plugin of active sub system. If there is no
    /// plugin registered, this message will be ignored.
    /// </summary>
    public enum SiEMessageAction
    {
        /// <summary>
        /// Numbered 0 to 3 in declaration order; eMA_None is the default.
        /// </summary>
        eMA_None,
        eMA_Create,
        eMA_Update,
        eMA_Delete
    }

    #endregion

    #region ESubsystemMap

    /// <summary>
    /// Subsystems of the workflow.
    /// </summary>
    public enum ESubsystemMap
    {
        /// <summary>
        /// Minus one marks no subsystem, and zero is Administration, so the default of an unset
        /// field is a real subsystem.
        /// </summary>
        eSSM_Undefined = -1,
        eSSM_Administration = 0,
        eSSM_Acquisition = 1,
        eSSM_Margin = 2,
        eSSM_Restoration = 3,
        eSSM_Mill = 4,
        eSSM_Portal = 5,
        eSSM_Configuration = 6,
        eSSM_AboutCase = 7,
        eSSM_CloseCase = 8,
        eSSM_RecentFileList = 9
    }

    #endregion

    #region SiEWorkIndicatorEvent

    /// <summary>
    /// Workflow indicator Event Definitions
    /// </summary>
    public enum EWorkIndicatorEvent
    {
        /// <summary>
        /// The values go Begin 0, Update 1, End 2, even though the lines are not in that order; the
        /// XML comment placed after each member attaches to the member that follows it.
        /// </summary>
        eWIE_Update = 1,            /// <summary> Work indicator </summary>
        eWIE_Begin = 0,             /// <summary> Start work indicator </summary>
        eWIE_End = 2,               /// <summary> End work indicator </summary>
    }

    #endregion

    #region SiEWorkIndicatorTask

    /// <summary>
    /// Workflow indicator Task Definitions
    /// </summary>
    public enum EWorkIndicatorTask
    {
        /// <summary>
        /// There is a gap between 10 and 20, so eWIT_AcquireField must not be treated as following
        /// on from the tasks before it.
        /// </summary>
        eWIT_Undefined = -1,
        eWIT_CalcModelCreate = 0,
        eWIT_CalcInitialProposal = 1,
        eWIT_CalcMillPreview = 2,
        eWIT_StartTool = 3,
        eWIT_ApplyTool = 4,
        eWIT_StopTool = 5,
        eWIT_UpdateDeviceStatusMill = 6,
        eWIT_UpdateDeviceStatusConfig = 7,
        eWIT_DownloadDeviceHexFile = 8,
        eWIT_InitConnectPortal = 9,
        eWIT_RegisteringBuccal = 10,
        eWIT_AcquireField = 20,
    }

    #endregion

    #region SiEWorkflowMessageMapLevel1

    /// <summary>
    /// Defines command set regarding the workflow message mapping level 1.
    /// </summary>
    public enum EWorkflowMessageMapLevel1
    {
        /* Change level 1 items */
        eWMML1_Save = 0,                    /// <summary>Case context: Save case</summary>
        /// <summary>
        /// The XML comments on these lines follow their member, so each one documents the next
        /// member, not its own line.
        /// </summary>
        eWMML1_SaveAs = 1,                  /// <summary>Case context: Save as</summary>
        eWMML1_QuitRequest = 2,             /// <summary>Request client will quit application</summary>
        eWMML1_QuitResponse = 3,            /// <summary>Response from client to request QuitRequest</summary>
        /* Activate level 1 items */
        eWMML1_AdministrationActivate = 10, /// <summary>Activate Administration subsystem</summary>
        eWMML1_AdministrationFlash = 15,    /// <summary>Flash Administration subsystem</summary>
        eWMML1_AcquisitionActivate = 20,    /// <summary>Activate Acquisition subsystem</summary>
        eWMML1_AcquisitionFlash = 25,       /// <summary>Flash Acquisition subsystem</summary>
        eWMML1_MarginActivate = 30,         /// <summary>Activate Margin subsystem</summary>
        eWMML1_MarginFlash = 35,            /// <summary>Flash Margin subsystem</summary>
        eWMML1_RestorationActivate = 40,    /// <summary>Activate Restoration subsystem</summary>
        eWMML1_RestorationFlash = 45,       /// <summary>Flash Restoration subsystem</summary>
        eWMML1_MillActivate = 50,           /// <summary>Activate Mill subsystem</summary>
        eWMML1_MillFlash = 55,              /// <summary>Flash Mill subsystem</summary>
        eWMML1_PortalActivate = 60,         /// <summary>Activate Portal subsystem</summary>
        eWMML1_PortalFlash = 65,            /// <summary>Flash Portal subsystem</summary>
        eWMML1_ConfigurationActivate = 70,  /// <summary>Activate Configuration subsystem</summary>
        eWMML1_AboutCaseActivate = 80,      /// <summary>Activate About subsystem</summary>
        eWMML1_CloseCaseActivate = 90,      /// <summary>Activate close case subsystem</summary>
        eWMML1_RecentFileListActivate = 100, /// <summary>Activate RecentFileList subsystem</summary>
        /* Other level 1 items */
        eWMML1_RestartOtherOS = 110,        /// <summary>Restart in Standard PC operating system mode</summary>
        eWMML1_LicensemanagmentActivate = 120,
        eWMML1_HelpActivate = 130,
        eWMML1_ProductHomepageActivate = 140,
        /// <summary>
        /// Minus one is outside every block; the default of zero is eWMML1_Save.
        /// </summary>
        eWMML1_Unknown = -1,  /// <summary>Unknown</summary>
    }

    #endregion

    #region SiEWorkflowMessageMapLevel2Acquisition

    /// <summary>
    /// Defines command set regarding the workflow message mapping level 2 - Acquisition.
    /// </summary>
    public enum EWorkflowMessageMapLevel2Acquisition
    {
        /* Model case */
        eWMML2A_AreaLowerJaw = 0,
        /// <summary>
        /// In this block the lower and upper members are swapped against the declaration order: for
        /// the biogen, gingiva mask and pre-op areas, Lower is the odd value and Upper the next
        /// even value.
        /// </summary>
        eWMML2A_AreaUpperJaw = 1,
        eWMML2A_AreaBuccalReg = 2,
        eWMML2A_AreaBiogenRefUpper = 4,
        eWMML2A_AreaBiogenRefLower = 3,
        eWMML2A_AreaGingivaMaskUpper = 6,
        eWMML2A_AreaGingivaMaskLower = 5,
        eWMML2A_AreaPreOpUpper = 8,
        eWMML2A_AreaPreOpLower = 7,
        /* Intraoral Camera case */
        eWMML2A_StartAcquisition = 20,
        eWMML2A_StopAcquisition = 21,
        eWMML2A_Capture = 22,
        eWMML2A_DeleteLastCaptured = 23,
        eWMML2A_ControlDevice = 24,
        eWMML2A_DeviceConnection = 25,
        eWMML2A_SelectDevice = 26,
        /* General */
        eWMML2A_ActivateArea = 30
    }

    #endregion

    #region SiEWorkflowMessageMapLevel2Administration

    /// <summary>
    /// Defines command set regarding the workflow message mapping level 2 - Administration.
    /// </summary>
    public enum EWorkflowMessageMapLevel2Administration
    {
        /// <summary>
        /// Numbered without gaps from 0 to 23; the prefix eWMML2A_ is shared with the acquisition
        /// enum, so members are always named through their enum type.
        /// </summary>
        eWMML2A_CaseCreate = 0,
        eWMML2A_CaseDelete = 1,
        eWMML2A_CaseMove = 2,
        eWMML2A_CaseOpen = 3,
        eWMML2A_CaseClose = 4,
        eWMML2A_CaseSelect = 5,
        eWMML2A_CaseUnselect = 6,
        eWMML2A_CaseImport = 7,
        eWMML2A_CaseExport = 8,
        eWMML2A_RestorationCreate = 9,
        eWMML2A_RestorationDelete = 10,
        eWMML2A_ElementModify = 11,
        eWMML2A_ElementsModifyAccept = 12,
        eWMML2A_ElementsModifyCancel = 13,
        eWMML2A_ElementsModifyStart = 14,
        eWMML2A_PatientDelete = 15,
        eWMML2A_PatientModifyAccept = 16,
        eWMML2A_PatientModifyCancel = 17,
        eWMML2A_PatientModifyStart = 18,
        eWMML2A_PatientSelect = 19,
        eWMML2A_PatientUnselect = 20,
        eWMML2A_ToothSelect = 21,
        eWMML2A_ToothUnselect = 22,
        eWMML2A_DefineRestoration = 23
    }

    #endregion

    #region SiEWorkflowMessageMapLevel2Mill

    /// <summary>
    /// Defines command set regarding the workflow message mapping level 2 - etc.
    /// </summary>
    public enum EWorkflowMessageMapLevel2Mill
    {
        /// <summary>
        /// Numbering starts at 1, so zero is not a member and an unset field does not name any mill
        /// command.
        /// </summary>
        eWMML2M_BreakMilling = 1,
        eWMML2M_OnStopMilling = 2,       //Allow you to stop your milling by software. This behaves similar to fpMillStop() but is faster.
        eWMML2M_OnBreakMilling = 3       //Allow you to break your milling by software. This behaves similar to fpMillBreak() but is faster.
    }
    #endregion

    #region SiEWorkflowMessageMapCAD

    /// <summary>
    /// Defines command set regarding the workflow message mapping level 2 - etc.
    /// </summary>
    public enum EWorkflowMessageMapCAD
    {
        /// <summary>
        /// The XML comments placed after each member attach to the member that follows it.
        /// </summary>
        eWMML2R_ActivateElement = 0, /// <summary> Tool, CAD item is activated=1, deactivated=0 </summary>
        eWMML2R_SetCamera = 1,       /// <summary> Camera changed: camera&5 = view, camera>>3 = position (and orientation, [i.e. whether it is 45 degrees rotated]) </summary>
        eWMML2R_Zoom = 2,            /// <summary> Zoom Tool changed: default zoom=1, negative -> zoom out (range: -1..1) </summary>
    }

    #endregion



}
