using System;
using System.Diagnostics;

namespace FenraNo.Diagnostics
{
    /// <summary>
    /// Writes FenraNo's debug messages to System.Diagnostics.Trace; the "FenraNo" trace switch
    /// (application configuration) sets how much is written.
    /// </summary>
    public static class SiCDebugHelper
    {
        private static readonly TraceSwitch s_switch = new TraceSwitch("FenraNo", "FenraNo debug messages", "Warning");

        public static void ErrorWithSource(object source, string format, params object[] args)
        {
            if (s_switch.TraceError)
                System.Diagnostics.Trace.TraceError(IndentifyObject(source) + ": " + String.Format(format, args));
        }

        public static void WarningWithSource(object source, string format, params object[] args)
        {
            if (s_switch.TraceWarning)
                System.Diagnostics.Trace.TraceWarning(IndentifyObject(source) + ": " + String.Format(format, args));
        }

        public static void Trace(string format, params object[] args)
        {
            if (s_switch.TraceVerbose)
                System.Diagnostics.Trace.WriteLine(String.Format(format, args));
        }

        /// <summary>The least severe reason that is written for the source.</summary>
        public static SiEDebugReason GetTraceLevel(object source)
        {
            switch (s_switch.Level)
            {
                case TraceLevel.Verbose: return SiEDebugReason.Info;
                case TraceLevel.Info:
                case TraceLevel.Warning: return SiEDebugReason.Warning;
                default: return SiEDebugReason.Error;
            }
        }

        /// <summary>Type name and hash code of an object, for messages.</summary>
        public static string IndentifyObject(object obj)
        {
            return obj == null ? "(null)" : String.Format("{0}#{1:X8}", obj.GetType().Name, obj.GetHashCode());
        }
    }
}
