using System.Windows.Controls;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Data.Common;

namespace VelleVan
{
    /// <summary>
    /// Interface for functions that are called in lua scripts. Lua functions are id req functions with lua params and return-values
    /// and id not functions.
    /// </summary>
    public interface SiILuaGlue
    {
        /// <summary>
        /// Registers all lua relevant function in the lua environment
        /// </summary>
        /// <param name="synchronizeInvoke">the object by which the method invocation should be marshalled</param>
        /// <remarks>
        /// You can invoke the function this way:
        /// 
        /// MethodInvoker del = delegate
        /// {
        ///     // do your thing here
        /// };
        /// synchronizeInvoke.BeginInvoke(del, null);
        /// </remarks>
        void RegisterLuaFunctions(ISynchronizeInvoke synchronizeInvoke);


        /// <summary>
        /// Unregisters all lua relevant function in the lua environment
        /// </summary>
        void UnregisterLuaFunctions();
    };
}
