using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace VelleVan
{
    /// <summary>
    /// ZenviNiaLuaHandler: registration with the RT's Lua environment and the call from Lua
    /// </summary>
    public partial class ZenviNiaLuaHandler
    {
        /// <summary>
        /// Registers the callback under the function name; false when it is registered already or
        /// the RT refuses the name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Register()
        {
            IntPtr callback = GetLuaCallbackCDeclPointer();
            if (m_pCallback != null || callback == IntPtr.Zero)
            {
                return false;
            }
            m_pCallback = SiCRTLuaEnvironment.RegisterGlueFunction(m_name, callback, m_help);
            return m_pCallback != null;
        }

        public unsafe void Unregister()
        {
            if (m_pCallback != null)
            {
                SiCRTLuaEnvironment.UnregisterGlueFunction(m_pCallback);
                m_pCallback = null;
            }
        }

        internal unsafe int LuaCallbackFunc(SiCRTLuaState* L)
        {
            return LuaCallbackFunc(L->m_pLuaState);
        }

        /// <summary>
        /// Hands the call's Lua arguments to the glue function and returns its results to Lua,
        /// after a status: true, or false and the error message.
        /// </summary>
        internal unsafe int LuaCallbackFunc(lua_State* L)
        {
            try
            {
                object[] arguments = new object[Lua51.lua_gettop(L)];
                for (int i = 0; i < arguments.Length; i++)
                {
                    switch (Lua51.lua_type(L, i + 1))
                    {
                        case Lua51.LUA_TBOOLEAN: arguments[i] = Lua51.lua_toboolean(L, i + 1) != 0; break;
                        case Lua51.LUA_TNUMBER: arguments[i] = Lua51.lua_tonumber(L, i + 1); break;
                        case Lua51.LUA_TSTRING: arguments[i] = Lua51.lua_tostring(L, i + 1); break;
                        default: arguments[i] = null; break;
                    }
                }
                ZenviNiaLuaEventArgs args = new ZenviNiaLuaEventArgs(arguments);
                if (m_synchronizeInvoke != null && m_synchronizeInvoke.InvokeRequired)
                {
                    m_synchronizeInvoke.Invoke(m_delegate, new object[] { this, args });
                }
                else
                {
                    m_delegate(this, args);
                }
                Lua51.lua_settop(L, 0);
                Lua51.lua_pushboolean(L, 1);
                foreach (object result in args.Results)
                {
                    if (result == null)
                        Lua51.lua_pushnil(L);
                    else if (result is bool)
                        Lua51.lua_pushboolean(L, (bool)result ? 1 : 0);
                    else if (result is string || !(result is IConvertible))
                        Lua51.lua_pushstring(L, result.ToString());
                    else
                        Lua51.lua_pushnumber(L, Convert.ToDouble(result));
                }
                return 1 + args.Results.Count;
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex);
                Lua51.lua_settop(L, 0);
                Lua51.lua_pushboolean(L, 0);
                Lua51.lua_pushstring(L, m_name + ": " + (ex.InnerException ?? ex).Message);
                return 2;
            }
        }

        /// <summary>
        /// Called by Lua for a collected value; no managed object is handed to Lua as userdata, so
        /// there is nothing to release.
        /// </summary>
        internal static unsafe int LuaGcCallbackFunc(lua_State* L)
        {
            return 0;
        }
    }

    /// <summary>
    /// The Lua parameters of a glue function's call and the return values it gives back.
    /// </summary>
    public class ZenviNiaLuaEventArgs : EventArgs
    {
        public ZenviNiaLuaEventArgs(object[] arguments)
        {
            Arguments = arguments;
            Results = new System.Collections.Generic.List<object>();
        }

        /// <summary>
        /// nil as null, booleans as bool, numbers as double, strings as string.
        /// </summary>
        public object[] Arguments { get; private set; }

        public System.Collections.Generic.List<object> Results { get; private set; }
    }

    /// <summary>
    /// Marks a method as a Lua function: void (object sender, ZenviNiaLuaEventArgs args).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class SiCLuaFunctionAttribute : Attribute
    {
        /// <summary>
        /// The Lua name; the method name when empty.
        /// </summary>
        public string Function { get; set; }

        public string Help { get; set; }
    }

    internal partial class SiCLuaGlueForStatics
    {
        /// <summary>
        /// Collects the public static Lua functions of every type of the assembly.
        /// </summary>
        public SiCLuaGlueForStatics(System.Reflection.Assembly assembly)
        {
            foreach (Type type in assembly.GetTypes())
            {
                AddLuaFunctions(type, String.Empty, true);
            }
        }
    }
}
