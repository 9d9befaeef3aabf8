/*
 * Debug reasons from None (0) through Error (5); Ignore is -1.
 */
namespace FenraNo.Diagnostics
{
    public enum SiEDebugReason
    {
        Ignore = -1,
        None,
        Info,
        Debug,
        Trace,
        Warning,
        Error
    } // enumeration SiEDebugReason
}
