/*
 * Portal control events. ePCE_None is -1, so ePCE_Initialized takes 0 and is the enum's default
 * value, not ePCE_None.
 */
namespace VelleVan.Consts
{
    public enum SiEPortalControlEvent
    {
        ePCE_None = -1,
        ePCE_Initialized,
        ePCE_ErrorUnknown,
        ePCE_ErrorNoConnection,
        ePCE_ErrorFileNotFound,
        ePCE_ErrorAssemblyVersion,
        ePCE_DeleteRequest,        
        ePCE_Deleted,        
        ePCE_ErrorTerminated,
    }
}
