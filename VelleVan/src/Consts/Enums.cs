/*
 * Declares the integer codes the program shares: process states, device and mode selectors, bit
 * flags to combine with bitwise OR, message, button and sound identifiers, and identifiers of
 * values exposed to lua. Most counted enums number their members implicitly from zero and place
 * negative sentinels such as Undefined, Default or Ignore after them. They end with an explicit
 * Count equal to the number of non-negative members. Warning 1591, for public members without XML
 * comments, is suppressed for the whole file.
 */
#pragma warning disable 1591

namespace VelleVan.Consts
{  

    /// <summary>
    /// Flags for block attributes
    /// </summary>
    public enum EBlockAttributeFlags
    {
        /// <summary>
        /// Each attribute occupies its own bit, so several combine with bitwise OR: eBA_TooSmall |
        /// eBA_Rotate90 is 1 | 16 = 17, and (value &amp; eBA_Rotate90) != 0 tests one bit.
        /// eBA_Normal is 0, the empty combination, so it can only be checked by equality.
        /// </summary>
        eBA_Normal = 0,
        eBA_TooSmall = 1,
        eBA_NonOptimalInsertionAxis = 2,
        eBA_MaterialRequiresOtherBurs = 4,
        eBA_MaterialNoFastMilling = 8,
        eBA_Rotate90 = 16,
        eBA_RotateMinus90 = 32
    };

   /// <summary>
    /// Status of the acquire device
    /// </summary>
    public enum ECAIAcquireDeviceStatus
    {
        eCAI_ADS_OK,
        eCAI_ADS_NoDevice,

        eCAI_ADS_Ignore = -1,

        /// <summary>
        /// Count must stay explicit, because an implicit member placed after eCAI_ADS_Ignore = -1
        /// would get 0. It equals the number of non-negative members (OK 0, NoDevice 1), so a
        /// status inserted before the sentinels needs Count raised by hand; the same holds for
        /// every Count below.
        /// </summary>
        eCAI_ADS_Count = 2
    };

    /// <summary>
    /// Flags for supported Acquire Devices
    /// </summary>
    public enum ECAIAcquireDevice
    {
        /// <summary>
        /// BlueCam is 0 and BlueInEos 1, while Undefined and Default sit below zero, outside the
        /// range 0 to eCAI_AD_Count - 1.
        /// </summary>
        eCAI_AD_BlueCam,
        eCAI_AD_BlueInEos,

        eCAI_AD_Undefined = -1,
        eCAI_AD_Default = -2,

        eCAI_AD_Count = 2
    };


    /// <summary>
    /// Flags for supported Acquire Modes
    /// </summary>
    public enum ECAIAcquireMode
    {
        /// <summary>
        /// Cam 0, EosGrid 1, EosFree 2 and EosRot 3 are the same numbers ECAIThumbnailType gives
        /// its members of the same names, whereas ECAIImageLevel puts Empty at 0 and so holds each
        /// Eos level one higher (EosGrid 2).
        /// </summary>
        eCAI_AM_Cam,

        eCAI_AM_EosGrid,
        eCAI_AM_EosFree,
        eCAI_AM_EosRot,

        eCAI_AM_Undefined = -1,
        eCAI_AM_Default = -2,

        eCAI_AM_Count = 4
    };

    /// <summary>
    /// Returns information about the existence of an area
    /// </summary>
    public enum ECAIAreaExistance
    {
        eCAI_AE_Empty,
        eCAI_AE_Optional,
        eCAI_AE_Filled,

        eCAI_AE_Undefined = -1,

        eCAI_AE_Count = 3
    };

    /// <summary>
    /// Flags for supported area types
    /// </summary>
    public enum ECAIAreaType
    {
        /// <summary>
        /// Implicit numbering runs from LowerJaw 0 through BiteUpper 10, eleven members, hence
        /// Count 11; inserting a member in between shifts every later value.
        /// </summary>
        eCAI_AT_LowerJaw,
        eCAI_AT_UpperJaw,
        eCAI_AT_BuccalReg,
       
        eCAI_AT_BiogenRefLower,
        eCAI_AT_BiogenRefUpper,
        eCAI_AT_GingivaMaskLower,
        eCAI_AT_GingivaMaskUpper,
        eCAI_AT_PreOpLower,
        eCAI_AT_PreOpUpper,
        
        eCAI_AT_BiteLower,
        eCAI_AT_BiteUpper,
        eCAI_AT_Undefined = -1,
        eCAI_AT_Default = -2,

        eCAI_AT_Count = 11
    };

    /// <summary>
    /// Returns information about the state of a mouse button
    /// </summary>
    public enum ECAIButtonState
    {
        /// <summary>
        /// Each mouse button takes three consecutive values, left 0–2, right 3–5 and middle 6–8, in
        /// the order Down, Up, DblClick. With this layout value / 3 gives the button and value % 3
        /// the action; for example 7 gives button 2, the middle one, and action 1, Up.
        /// </summary>
        eCAI_BS_LMB_Down,
        eCAI_BS_LMB_Up,
        eCAI_BS_LMB_DblClick,

        eCAI_BS_RMB_Down,
        eCAI_BS_RMB_Up,
        eCAI_BS_RMB_DblClick,

        eCAI_BS_MMB_Down,
        eCAI_BS_MMB_Up,
        eCAI_BS_MMB_DblClick,
        
        eCAI_BS_Undefined = -1,

        eCAI_BS_Count = 9
    };

    /// <summary>
    /// Returns the state of the calibration process
    /// </summary>
    public enum ECAICalibrationState
    {
        /// <summary>
        /// The values follow the process: Initial 0 and Running 1, the waiting states 2–5, then the
        /// three finished outcomes 6–8, which gives Count 9.
        /// </summary>
        eCAI_CS_Initial,
        eCAI_CS_Running,

        eCAI_CS_WaitingPartA,
        eCAI_CS_WaitingPartB,
        eCAI_CS_WaitingPartK,

        eCAI_CS_WaitingAnswer,

        eCAI_CS_FinishedSuccess,
        eCAI_CS_FinishedCancel,
        eCAI_CS_FinishedError,

        eCAI_CS_Undefined = -1,

        eCAI_CS_Count = 9
    };

    /// <summary>
    /// Returns the state of the device
    /// </summary>
    public enum ECAICheckDeviceResult
    {
        /// <summary>
        /// Ready is 0, the default value of the enum type, so an unassigned field of this type
        /// reads as Ready, not as Undefined (-1).
        /// </summary>
        eCAI_CDR_Ready,
        eCAI_CDR_Uninitialized,

        eCAI_CDR_Unavailable,
        eCAI_CDR_Error,
        eCAI_CDR_Busy,

        eCAI_CDR_Uncalibrated,

        eCAI_CDR_Undefined = -1,

        eCAI_CDR_Count = 6
    };

    /// <summary>
    /// Display Modes of the image display control
    /// </summary>
    public enum ECAIDisplayImageType
    {
        eCAI_DIT_Range,
        eCAI_DIT_Intensity,
        eCAI_DIT_Quality,
        eCAI_DIT_Mask,
        eCAI_DIT_Normal,

        eCAI_DIT_Undefined = -1,

        eCAI_DIT_Count = 5
    };

    /// <summary>
    /// Flags for Acquire Mode Information display
    /// </summary>
    public enum ECAIDisplayInfo
    {
        /// <summary>
        /// Correlation errors take 0–1 and acquisition errors 2–6, matching Count 7.
        /// </summary>
        eCAI_DI_CorrErrLastImage,
        eCAI_DI_CorrErrLastImageOverlap,

        eCAI_DI_AcqErrQuality,
        eCAI_DI_AcqErrQualityShaken,
        eCAI_DI_AcqErrPositionFocusLow,
        eCAI_DI_AcqErrFocusHigh,
        eCAI_DI_AcqErrImproperRotation,

        eCAI_DI_Undefined = -1,

        eCAI_DI_Count = 7
    };

    /// <summary>
    /// Describes the level of image channels for use with scanners
    /// </summary>
    public enum ECAIImageLevel
    {
        eCAI_IL_Empty,

        eCAI_IL_Standard,

        eCAI_IL_EosGrid,
        eCAI_IL_EosFree,
        eCAI_IL_EosRot,

        eCAI_IL_Undefined = -1,

        eCAI_IL_Count = 5
    };

    /// <summary>
    /// Returns the tolerance during an acquire operation
    /// </summary>
    public enum ECAIShakeTolerance
    {
        /// <summary>
        /// Tolerance rises with the value, from VeryStrict 0 to VeryTolerant 4. Default -2 and
        /// Undefined -1 fall outside the range 0 to Count - 1.
        /// </summary>
        eCAI_ST_VeryStrict,
        eCAI_ST_Strict,
        eCAI_ST_Standard,
        eCAI_ST_Tolerant,
        eCAI_ST_VeryTolerant,

        eCAI_ST_Undefined = -1,

        eCAI_ST_Default = -2,

        eCAI_ST_Count = 5
    };

    /// <summary>
    /// Flags for stoppable Acquire Modes
    /// </summary>
    public enum ECAIStopMode
    {
        /// <summary>
        /// Numbering starts at 1, running StopOnly 1, StopAndMeasure 2, StopAndMeasureAndCalc 3 and
        /// MeasureAndCalc 4. eCAI_SM_Count = 5 is therefore one above the highest member rather
        /// than a count of members, and 0 names no mode.
        /// </summary>
        eCAI_SM_StopOnly = 1,
        eCAI_SM_StopAndMeasure,
        eCAI_SM_StopAndMeasureAndCalc,
        eCAI_SM_MeasureAndCalc,

        eCAI_SM_Undefined = -1,

        eCAI_SM_Count = 5
    };

    /// <summary>
    /// Flags for either bins or areas
    /// </summary>
    public enum ECAIThumbnailArea
    {
        eCAI_TA_Dustbin,
        eCAI_TA_WhiteArea,
        eCAI_TA_Area,
        eCAI_TA_ClusterArea,

        eCAI_TA_Undefined = -1,

        eCAI_TA_Count = 4
    };

    /// <summary>
    /// Events during thumbnail creation and modification
    /// </summary>
    public enum ECAIThumbnailEvent
    {
        eCAI_TE_Create,
        eCAI_TE_Delete,
        eCAI_TE_Update,
        eCAI_TE_Renew,

        eCAI_TE_Undefined = -1,

        eCAI_TE_Count = 4
    };

    /// <summary>
    /// Flags for thumbnail filters
    /// </summary>
    public enum ECAIThumbnailFilter
    {
        /// <summary>
        /// Grid, Free and Rotation (0–2) follow the order of the Eos acquire modes, followed by
        /// Whitearea 3, NotCorrelated 4 and Dustbin 5. Ignore -2 and Undefined -1 stay apart from
        /// Count 6.
        /// </summary>
        eCAI_TF_Grid,
        eCAI_TF_Free,
        eCAI_TF_Rotation,
        eCAI_TF_Whitearea,
        eCAI_TF_NotCorrelated,
        eCAI_TF_Dustbin,

        eCAI_TF_Undefined = -1,

        eCAI_TF_Ignore = -2,

        eCAI_TF_Count = 6
    };

    /// <summary>
    /// Flags for modification in selected thumbnails
    /// </summary>
    public enum ECAIThumbnailModify
    {
        eCAI_TMO_Copy,
        eCAI_TMO_Cut,
        eCAI_TMO_Paste,
        eCAI_TMO_Delete,
        eCAI_TMO_ChangeWhiteArea,
        eCAI_TMO_ChangeNormal,

        eCAI_TMO_Undefined = -1,

        eCAI_TMO_Ignore = -2,

        eCAI_TMO_Count = 6
    };

    /// <summary>
    /// Flags for thumbnail creation parameters
    /// </summary>
    public enum ECAIThumbnailOptions
    {
        eCAI_TO_Add,

        eCAI_TO_Merge,

        eCAI_TO_ImpressionScan,

        eCAI_TO_Undefined = -1,

        eCAI_TO_Ignore = -2,
        
        eCAI_TO_Count = 3
    };

    /// <summary>
    /// Flags for thumbnail selections
    /// </summary>
    public enum ECAIThumbnailSelect
    {
        eCAI_TSE_SelectAll,
        eCAI_TSE_DeselectAll,
        eCAI_TSE_InvertSelection,

        eCAI_TSE_Undefined = -1,
        
        eCAI_TSE_Ignore = -2,

        eCAI_TSE_Count = 3
    };

    /// <summary>
    /// Internal states of thumbnail objects
    /// </summary>
    public enum ECAIThumbnailStatus
    {
        /// <summary>
        /// Unlike its neighbours this enum has no Count member. Its four states run 0–3, and
        /// Pending 0 is the default value.
        /// </summary>
        eCAI_TS_Pending,
        eCAI_TS_Calculating,
        
        eCAI_TS_CorrelationSuccess,
        eCAI_TS_CorrelationError,

        eCAI_TS_Undefined = -1
    };
    
    /// <summary>
    /// Flags for supported Thumbnail Types
    /// </summary>
    public enum ECAIThumbnailType
    {
        eCAI_TT_Cam,

        eCAI_TT_EosGrid,
        eCAI_TT_EosFree,
        eCAI_TT_EosRot,

        eCAI_TT_Undefined = -1,

        eCAI_TT_Count = 4
    };


    /// <summary>
    /// CAI data objects for lua usage.
    /// These TootiUserData object instances can be registered in lua.
    /// </summary>
    public enum ECAIValueDataObject
    {
        /// <summary>
        /// Values are set explicitly and 11 is not assigned, so EnableThumbnailDragDrop is 12 and a
        /// loop over 1..12 meets one value with no name. Undefined 0 is the default value.
        /// </summary>
        eCAIVDO_Undefined = 0,

        eCAIVDO_ActivateCutTool = 1,
        eCAIVDO_ActivateReplaceTool = 2,
        eCAIVDO_ActivateSmoothTool = 3,
        eCAIVDO_ModelJaw = 4,
        eCAIVDO_BiogenericRefTooth = 5,
        eCAIVDO_ReduceTool = 6,
        eCAIVDO_ThumbnailTrashFilled = 7,
        eCAIVDO_ThumbnailTrashSelected = 8,
        eCAIVDO_BlueCamCalibrationActive = 9,
        eCAIVDO_InEosBlueCalibrationActive = 10,
        eCAIVDO_EnableThumbnailDragDrop = 12
    };


    /// <summary>
    /// Single-bit type markers that can be ORed together, e.g. eCAIVDT_Int | eCAIVDT_Double = 0x11.
    /// Int, String and Boolean use the same bits 0x01, 0x02 and 0x04 as the CAM and Interface type
    /// flag enums.
    /// </summary>
    public enum ECAIValueDataTypeFlags
    {
        eCAIVDT_Int = 0x01,
        eCAIVDT_String = 0x02,
        eCAIVDT_Boolean = 0x04,
        eCAIVDT_Tristate = 0x08,
        eCAIVDT_Double = 0x10,
    }


    /// <summary>
    /// CAM data objects for lua usage.
    /// These TootiUserData object instances can be registered in lua.
    /// </summary>
    public enum ECAMValueDataObject
    {
        eCAMVDO_Undefined = 0,

        eCAMVDO_DisplayBlockPreview = 1
    };


    public enum ECAMValueDataTypeFlags
    {
        eCAMVDT_Int = 0x01,
        eCAMVDT_String = 0x02,
        eCAMVDT_Boolean = 0x04
    }


    /// <summary>
    /// Undefined is 0 in each of the D3D enums, so a default-initialized value means no scene,
    /// acquisition or location has been chosen; real entries start at 1.
    /// </summary>
    public enum ED3DImageScenes
    {
        eD3DIS_Undefined = 0,

        eD3DIS_Main = 1,
        eD3DIS_3DPreview = 2
    }


    public enum ED3DImageAcq
    {
        eD3DIA_Undefined = 0,

        eD3DIA_Main = 1
    }


    /// <summary>
    /// Coordinate locations of 3D images
    /// </summary>
    public enum ED3DImageSceneLocations
    {
        eD3DISL_Undefined = 0,

        eD3DISL_Automatic = 1,
        eD3DISL_Acquisition = 2,
        eD3DISL_Margin = 3,
        eD3DISL_Restoration = 4,
        eD3DISL_Mill = 5
    }


    /// <summary>
    /// Flags for device change event registration
    /// </summary>
    public enum EDeviceChangeAction
    {
        eDCA_Register,
        eDCA_Unregister
    };

    /// <summary>
    /// Flags for signals in the device change event
    /// </summary>
    public enum EDeviceChangeEvent
    {
        eDCE_Registered,
        eDCE_Unregistered,
        eDCE_Changed
    };

    public enum EDockBarElementStatus
    {
        eDBES_Ignore,

        eDBES_DummyStatus1,
        eDBES_DummyStatus2
    }

    public enum EInterfaceRCUBoolType
    {
        /// <summary>
        /// True is 0 and False is 1, the reverse of the usual bool-to-int mapping, so a numeric
        /// cast from a bool-derived int gives the opposite member. Ignore follows implicitly as 2.
        /// </summary>
        eIRCUBT_True,
        eIRCUBT_False,

        eIRCUBT_Ignore //Must be const 2
    }


    public enum EInterfaceRestorationDesignMode
    {
        /// <summary>
        /// Implicit members continue from the last explicit value: Correlation 1 and BioReference
        /// 2, then Telescope 14 and TForm 15. After MissingNone 16 come Drill 17 through Hader 21,
        /// BottomLayer 22 and TopLayer 23. Values 4–8, 10 and 12 are unassigned, so the codes are
        /// not dense.
        /// </summary>
        eIRDM_Unknown = -1,

        eIRDM_Biogeneric = 0,
        eIRDM_Correlation,
        eIRDM_BioReference,

        eIRDM_Framework = 3,

        eIRDM_Cylindric = 9,

        eIRDM_Squared = 11,

        eIRDM_Waxup = 13,
        eIRDM_Telescope,
        eIRDM_TForm,

        eIRDM_MissingNone = 16,

        eIRDM_Drill,
        eIRDM_Anatomic,
        eIRDM_Intersection,

        eIRDM_Dolder,
        eIRDM_Hader,

        eIRDM_BottomLayer,
        eIRDM_TopLayer //must be last entry
    }


    public enum EInterfaceRestorationType
    {
        eIRT_RestorationUnknown = -1,

        /// <summary>
        /// Codes are explicit and skip 4, 6 and 8, and Unknown -1 lies below them all.
        /// </summary>
        eIRT_Bridge = 0,
        eIRT_Inlay = 1,
        eIRT_Crown = 2,
        eIRT_Veneer = 3,
        eIRT_Abutment = 5,
        eIRT_Pontic = 7,
        eIRT_Connector = 9,
        eIRT_Attachment = 10,
        eIRT_Bar = 11,
        eIRT_AttachmentSelector = 12,
        eIRT_Missing = 13,
        eIRT_DrillTemplate = 14
    }


    public enum EInterfaceTSCUBoolType
    {
        /// <summary>
        /// Same layout as EInterfaceRCUBoolType: True 0, False 1, Ignore 2.
        /// </summary>
        eITSCUBT_True,
        eITSCUBT_False,
        eITSCUBT_Ignore //Must be const 2
    }


    /// <summary>
    /// Interface data objects for lua usage.
    /// These TootiUserData object instances can be registered in lua.
    /// </summary>
    public enum EInterfaceValueDataObject
    {
        eIVDO_Undefined = 0,

        eIVDO_DisplayUpperJaw = 1,
        eIVDO_DisplayLowerJaw = 2,
        eIVDO_DisplayRestorations = 3,
        eIVDO_DisplayPreOp = 4,
        eIVDO_DisplayGingivaMask = 5,
        eIVDO_DisplayBiogenericReference = 6,
        eIVDO_DisplayOcclusalContact = 7,
        eIVDO_DisplayAproximalContact = 8,
        eIVDO_ChangeOdontogram = 9,
        eIVDO_ShowInsertionAxisDistal = 10,
        eIVDO_ShowInsertionAxisMesial = 11,
        eIVDO_ResetRememberAnswer = 12,
        eIVDO_AutoCollapseToolMenu = 13
    };


    public enum EInterfaceValueDataTypeFlags
    {
        eIVDT_Int = 0x01,
        eIVDT_String = 0x02,
        eIVDT_Boolean = 0x04
    }


    public enum EInterfaceWorkflowMessageMapLevel3Margin
    {
        /// <summary>
        /// FirstMessage and Back are both 0 and compare equal.
        /// </summary>
        eIWMML3M_FirstMessage = 0,

        eIWMML3M_Back = 0,
        eIWMML3M_Forward, //1
        eIWWML3M_ReferenceToothCenter, //2
        eIWWML3M_ReferenceToothCenterReset, //3
        eIWWML3M_ReferenceToothRecomputeCopyLine, //4
        eIWMML3M_Undo, //5
        eIWMML3M_OK, //6
        eIWMML3M_Cancel, //7

        eIWMML3M_InsertionAxis, //8
        eIWMML3M_InsertionAxisDone, //9

        eIWMML3M_RestorationAxis, //10
        eIWMML3M_RestorationAxisDone, //11

        eIWMML3M_Trim, //12
        eIWMML3M_TrimDone, //13
        eIWMML3M_TrimEnterLine, //14
        eIWMML3M_TrimReset, //15
        eIWMML3M_TrimToolSelectionStart, //16

        eIWMML3M_ToolSelectionStart, //17
        eIWMML3M_ToolStop, //18
        eIWMML3M_NoTool, //19

        /// <summary>
        /// FirstTool follows NoTool (19) implicitly and so becomes 20, the same value ToolCut sets
        /// explicitly. The tool messages therefore run from FirstTool 20 to AfterTool 25, and
        /// NumMessages is also set to 25.
        /// </summary>
        eIWMML3M_FirstTool,
        eIWMML3M_ToolCut = 20,
        eIWMML3M_ToolReplace, //21
        eIWMML3M_ToolSmooth, //22
        eIWMML3M_ToolFormAdd, //23
        eIWMML3M_ToolFormSubtract, //24
        eIWMML3M_AfterTool, //25

        eIWMML3M_NumMessages = 25
    };


    public enum EInterfaceWorkflowMessageMapLevel3Restoration
    {
        /// <summary>
        /// Undefined and FirstMessage are both 0. FirstTool 10 and LastTool 37 coincide with
        /// ToolFormAdd and ToolContactVirtualGrinding, bounding the tool messages to 10 through 37
        /// inclusive. NumMessages follows InsertionAxisVisualization 38 implicitly and is therefore
        /// 39.
        /// </summary>
        eIWMML3R_Undefined = 0,

        //Navigation-Tools-Undo-Handling-Warnings
        eIWMML3R_FirstMessage = 0,

        eIWMML3R_Back = 1,
        eIWMML3R_Forward = 2,
        eIWMML3R_ResetElement = 3,
        eIWMML3R_UpdateRestoration = 4,
        eIWMML3R_SelectionChanged = 5,

        //Tools -> Aktivate
        eIWMML3R_ToolSelectionStart = 6,
        //Tools -> Deactivate
        eIWMML3R_ToolStop = 7,
        eIWMML3R_NoTool = 8,

        eIWMML3R_Undo = 9,

        eIWMML3R_FirstTool = 10,

        eIWMML3R_ToolFormAdd = 10,
        eIWMML3R_ToolFormSubtract = 11,
        eIWMML3R_ToolSmooth = 12,
        eIWMML3R_ToolForm = 13,

        eIWMML3R_ToolMove = 14,
        eIWMML3R_ToolPosition = 15,
        eIWMML3R_ToolRotate = 16,
        eIWMML3R_ToolScale = 17,

        eIWMML3R_ToolAutoForm3D = 18,
        eIWMML3R_ToolForm3D = 19,
        eIWMML3R_ToolPreselectionScale = 20,

        eIWMML3R_ToolContour = 21,
        eIWMML3R_ToolContourPartial = 22,
        eIWMML3R_ToolEditLines = 23,

        eIWMML3R_ToolReduction = 24,
        eIWMML3R_ToolReset = 25,
        eIWMML3R_ToolBioSlider = 26,
        eIWWML3R_ToolSymmetric = 27,

        eIWMML3R_ToolRecalculateRestoration = 28,
        eIWMML3R_ToolRecalculateRestorationSimple = 29,

        eIWMML3R_ToolDimension = 30,
        eIWMML3R_ToolDimensionComplete = 31,
        eIWMML3R_ToolDimensionMeDi = 32,
        eIWMML3R_ToolDimensionBuLi = 33,

        eIWMML3R_ToolContact = 34,
        eIWMML3R_ToolContactApproxContactDistal = 35,
        eIWMML3R_ToolContactApproxContactMesial = 36,
        eIWMML3R_ToolContactVirtualGrinding = 37,

        eIWMML3R_LastTool = 37,

        eIWMML3R_InsertionAxisVisualization = 38,

        eIWMML3R_NumMessages
    };


    public enum ELockInterfaceFlags
    {
        /// <summary>
        /// Lock 0 and Unlock 1 share the low bit, Force is 2, and the Hide options are single bits
        /// 4, 8 and 16. A combined value such as eLIFF_Unlock | eLIFF_HideAnimation is 9. Lock,
        /// being 0, shows only as the absence of the Unlock bit.
        /// </summary>
        eLIFF_Lock,
        eLIFF_Unlock,

        eLIFF_Force,

        eLIFF_HideWaitCursor = 4,
        eLIFF_HideAnimation = 8,
        eLIFF_HideDescription = 16,
    }

    public enum ELockInterfaceMode
    {
        eLIFM_NoVisualize,
        eLIFM_Normal,
        eLIFM_SubSystemChange,
        eLIFM_ProgramStart,
        eLIFM_ProgramShutdown,
        eLIFM_CaseCreate,
        eLIFM_CaseClose,
        eLIFM_CaseLoad,
        eLIFM_CaseSave
    };


    public enum EMessageBoxFlags
    {
        /// <summary>
        /// Each option is one bit from 1 to 32 and can be combined with OR, e.g. RememberAnswer |
        /// HideButtons = 17.
        /// </summary>
        eMBF_RememberAnswer = 1,
        eMBF_AutoClose = 2,

        eMBF_HideErrorCode = 4,
        eMBF_HideSendTo = 8,
        eMBF_HideButtons = 16,

        eMBF_Flush = 32
    };

    public enum EMessageBoxResult
    {
        /// <summary>
        /// Timeout is set apart at 32000, far above the button results 1–11. No member is 0, so a
        /// default-initialized result matches none of them.
        /// </summary>
        eMBR_Timeout = 32000,

        eMBR_Ok = 1,
        eMBR_Cancel = 2,
        eMBR_Abort = 3,
        eMBR_Retry = 4,
        eMBR_Ignore = 5,
        eMBR_Yes = 6,
        eMBR_No = 7,
        eMBR_Close = 8,
        eMBR_Help = 9,
        eMBR_TryAgain = 10,
        eMBR_Continue = 11
    };

    public enum EMessageBoxType
    {
        /// <summary>
        /// A type value packs three fields: bits 0–3 choose the button set (0x00–0x06), bits 4–6
        /// the icon (0x10–0x40) and bits 8–9 the default button (0x000–0x300). Icons are codes, not
        /// separate bits, since 0x30 = 0x10 | 0x20, so extract them with &amp; 0xF0 and compare
        /// instead of testing a single bit.
        /// </summary>
        eMBT_Ok = 0x00,
        eMBT_OkCancel = 0x01,
        eMBT_AbortRetryIgnore = 0x02,
        eMBT_YesNoCancel = 0x03,
        eMBT_YesNo = 0x04,
        eMBT_RetryCancel = 0x05,
        eMBT_CancelRetryContinue = 0x06,

        eMBT_IconHand = 0x10,
        eMBT_IconQuestion = 0x20,
        eMBT_IconExclamation = 0x30,
        eMBT_IconAsterisk = 0x40,

        /// <summary>
        /// The aliases reuse the icon codes: Warning is Exclamation 0x30, and Error and Stop are
        /// both Hand 0x10.
        /// </summary>
        eMBT_IconWarning = eMBT_IconExclamation,
        eMBT_IconError = eMBT_IconHand,
        eMBT_IconStop = eMBT_IconHand,
        eMBT_IconInformation = eMBT_IconAsterisk,

        eMBT_DefaultButton1 = 0x00,     
        eMBT_DefaultButton2 = 0x100,    
        eMBT_DefaultButton3 = 0x200,    
        eMBT_DefaultButton4 = 0x300,

        /// <summary>
        /// Because eMBT_Ok is 0, each Ok combination equals its icon alone, so IconErrorOk is 0x10,
        /// the same as IconHand. IconQuestionYesNo is 0x20 | 0x04 = 0x24.
        /// </summary>
        eMBT_IconErrorOk = eMBT_IconError | eMBT_Ok,
        eMBT_IconInformationOk = eMBT_IconInformation | eMBT_Ok,
        eMBT_IconQuestionYesNo = eMBT_IconQuestion | eMBT_YesNo,
        eMBT_IconWarningOk = eMBT_IconWarning | eMBT_Ok
    };

    public enum EMillMode
    {   
        /// <summary>
        /// SinterSupport is 1 and the next two continue implicitly as FastMilling 2 and BurSet 3.
        /// EndoMode is declared last but explicitly given 0, which makes it the default value.
        /// </summary>
        eMM_SinterSupport = 1,     // Special Modes
        eMM_FastMilling,            // Special Modes
        eMM_BurSet,                 // Special Modes
        eMM_EndoMode = 0            // Special Modes
    };

    public enum ENewMillButtonPos
    {
        /// <summary>
        /// Each position is one bit from 1 to 8, used as the low nibble of ENewMillButtonType
        /// values.
        /// </summary>
        eNMBP_None = 0x0,
        eNMBP_Pos1 = 0x01,
        eNMBP_Pos2 = 0x02,
        eNMBP_Pos3 = 0x04,
        eNMBP_Pos4 = 0x08
    };


    public enum ENewMillButtonType
    {
        /// <summary>
        /// Each button ORs a button bit from 0x10 upward with its position bit, so Start is 0x10 |
        /// 0x01 = 0x11 and Stop is 0x20 | 0x08 = 0x28. value &amp; 0x0F recovers the position and
        /// value &amp; ~0x0F the button. DownButton0 and DownButton both give 0x41 and compare
        /// equal, while DownButton1 is the same button bit at position 3, 0x44.
        /// </summary>
        eNMBT_StartButton = 0x0010 | (int)ENewMillButtonPos.eNMBP_Pos1, //Start
        eNMBT_DownButton0 = 0x0040 | (int)ENewMillButtonPos.eNMBP_Pos2,
        eNMBT_DownButton = 0x0040 | (int)ENewMillButtonPos.eNMBP_Pos2, 
        eNMBT_StopButton = 0x0020 | (int)ENewMillButtonPos.eNMBP_Pos4, //stop

        eNMBT_UpButton = 0x0080 | (int)ENewMillButtonPos.eNMBP_Pos3,
        eNMBT_DownButton1 = 0x0040 | (int)ENewMillButtonPos.eNMBP_Pos3,

        eNMBT_ChangeButton = 0x0100 | (int)ENewMillButtonPos.eNMBP_Pos1,   //change burs  
        eNMBT_CloseButton = 0x0200 | (int)ENewMillButtonPos.eNMBP_Pos4,    // close error message with "exclamation" and "x"

        eNMBT_OkButton = 0x0400 | (int)ENewMillButtonPos.eNMBP_Pos1,       // in seconds ok-button
        eNMBT_DetailsButton = 0x0800 | (int)ENewMillButtonPos.eNMBP_Pos1,      // in seconds details-button
        eNMBT_ContinueButton = 0x1000 | (int)ENewMillButtonPos.eNMBP_Pos1, // continue in aborted milling process
        eNMBT_RetryButton = 0x2000 | (int)ENewMillButtonPos.eNMBP_Pos1, // Retry mill

        eNMBT_ChangeSelButton = 0x4000 | (int)ENewMillButtonPos.eNMBP_Pos2,    // back to automatic user-dialog in milling process  (Burset  and blockselection)
        eNMBT_NextButton = 0x8000 | (int)ENewMillButtonPos.eNMBP_Pos3, //Next step in user-dialog

        /// <summary>
        /// Yes is 0x10000 | 0x01 = 0x10001 and No is 0x20000 | 0x08 = 0x20008, beyond 16 bits, so
        /// storage narrower than int would lose the button bit.
        /// </summary>
        eNMBT_YesButton = 0x10000 | (int)ENewMillButtonPos.eNMBP_Pos1,
        eNMBT_NoButton = 0x20000 | (int)ENewMillButtonPos.eNMBP_Pos4,

        eNMBT_CheckOption1 = 0x40000 | (int)ENewMillButtonPos.eNMBP_Pos2, // default: remember answer
        eNMBT_CheckOption2 = 0x80000 | (int)ENewMillButtonPos.eNMBP_Pos3, // default: not used
        
    };

    public enum ENewMillInfoType
    {
        /// <summary>
        /// The progress kinds run from 0x1000 (ProgressMill, equal to FirstProgress) to 0x1004,
        /// above every other member, so comparing with eNMIT_FirstProgress separates them from the
        /// messages. CloseInfo and HideInfo sit just below at 0x0998 and 0x0999.
        /// </summary>
        eNMIT_FirstProgress = 0x1000,

        eNMIT_ProgressMill = eNMIT_FirstProgress,
        eNMIT_ProgressScan = 0x1001,
        eNMIT_ProgressCalibMill = 0x1002,
        eNMIT_ProgressCalibScan = 0x1003,
        eNMIT_ProgressDownload = 0x1004,

        eNMIT_CloseInfo = 0x0998,
        eNMIT_HideInfo = 0x0999,

        eNMIT_Unknown = -1,

        /// <summary>
        /// From DoorOpen 0 the values count up implicitly to ScanImplantWithAngle0 15. Value 16 is
        /// skipped by the explicit DisplayException = 17, and the rest continue from
        /// DisplayExceptionWithDetail 18 to ServiceIntervallWarning 21.
        /// </summary>
        eNMIT_DoorOpen = 0,
        eNMIT_ProcessAborted,
        eNMIT_PositionBurs,
        eNMIT_EInsertBlock,
        eNMIT_InsertScanModel,
        eNMIT_InsertCalibSTools,
        eNMIT_RemoveCalibSTools,
        eNMIT_CalibrationSucceeded,
        eNMIT_RestartMilling,
        eNMIT_BlockTooSmall,
        eNMIT_MillingSucceeded,
        eNMIT_InsufficientWaterPressure,
        eNMIT_ChangeWater,
        eNMIT_ScanningBarCode,
        eNMIT_WaitCalculatingImages,
        eNMIT_ScanImplantWithAngle0,
        eNMIT_DisplayException = 17,
        eNMIT_DisplayExceptionWithDetail,
        eNMIT_DoNotLubrication,
        eNMIT_EditBarCode,
        eNMIT_ServiceIntervallWarning
    }


    public enum EProduct
    {
        /// <summary>
        /// Codes 0 to 6 are explicit, and Unknown is 0, the default value.
        /// </summary>
        ePROD_Unknown = 0,
        ePROD_Cerec = 1,
        ePROD_InLab = 2,
        ePROD_InLabForAbutments = 3,
        ePROD_CerecConnect = 4,
        ePROD_InLabStack = 5,
        ePROD_ConnectSLA = 6
    };


    public enum ERestorationElementSelectionMessageType
    {
        eTSMT_Full,
        eTSMT_Update
    };


    public enum ESoundFlags
    {
        eSNDF_Flush = 1
    }


    public enum ESoundType
    {
        /// <summary>
        /// Simple -1 and Ok 0 sit below the icon sounds, which reuse the message box icon codes
        /// 0x10–0x40. Casting the icon field of an EMessageBoxType value (type &amp; 0xF0) to
        /// ESoundType therefore gives the matching sound; for example 0x24 &amp; 0xF0 = 0x20,
        /// IconQuestion.
        /// </summary>
        eSNDT_Simple = -1,

        eSNDT_Ok = 0,

        eSNDT_IconExclamation = (int)EMessageBoxType.eMBT_IconExclamation,
        eSNDT_IconAsterisk = (int)EMessageBoxType.eMBT_IconAsterisk,
        eSNDT_IconQuestion = (int)EMessageBoxType.eMBT_IconQuestion,
        eSNDT_IconHand = (int)EMessageBoxType.eMBT_IconHand,

        /// <summary>
        /// The remaining sounds step by 0x100 from 0x100 to 0xb00, clear of the icon range and of
        /// each other.
        /// </summary>
        eSNDT_GlassIn = 0x100,
        eSNDT_GlassOut = 0x200,

        eSNDT_SpeechOn = 0x300,
        eSNDT_SpeechOff = 0x400,
        eSNDT_SpeechMisrecognition = 0x500,
        eSNDT_SpeechDisambiguation = 0x600,

        eSNDT_CameraOn = 0x700,
        eSNDT_CameraOff = 0x800,
        eSNDT_CameraNotFound = 0x900,
        eSNDT_CameraMeasureCompleted = 0xa00,

        eSNDT_UserNotification = 0xb00
    }
}
