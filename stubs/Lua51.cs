// The Lua 5.1 C API as the native runtime's headers declare it, bound to the real library
// (Debian's liblua5.1-0). Functions that are C macros in lua.h are written here over the ones
// behind them. lua_State is the library's opaque state.
using System;
using System.Runtime.InteropServices;
using System.Text;

public struct lua_State { }

public static unsafe class Lua51
{
    private const string Lib = "liblua5.1.so.0";
    public const int LUA_GLOBALSINDEX = -10002;
    public const int LUA_TNIL = 0, LUA_TBOOLEAN = 1, LUA_TNUMBER = 3, LUA_TSTRING = 4, LUA_TTABLE = 5;

    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern lua_State* luaL_newstate();
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void luaL_openlibs(lua_State* L);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_gettop(lua_State* L);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_settop(lua_State* L, int idx);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_type(lua_State* L, int idx);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_toboolean(lua_State* L, int idx);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern double lua_tonumber(lua_State* L, int idx);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern byte* lua_tolstring(lua_State* L, int idx, out UIntPtr len);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnil(lua_State* L);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushboolean(lua_State* L, int b);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushnumber(lua_State* L, double n);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushlstring(lua_State* L, byte* s, UIntPtr len);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushvalue(lua_State* L, int idx);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_replace(lua_State* L, int idx);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_pushcclosure(lua_State* L, IntPtr fn, int n);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_getfield(lua_State* L, int idx, string k);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_setfield(lua_State* L, int idx, string k);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern void lua_createtable(lua_State* L, int narr, int nrec);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int luaL_loadstring(lua_State* L, byte[] s);
    [DllImport(Lib, CallingConvention = CallingConvention.Cdecl)] public static extern int lua_pcall(lua_State* L, int nargs, int nresults, int errfunc);

    /// <summary>
    /// Unlike the lua.h macro, this decodes the bytes as UTF-8 into a string, embedded zeros
    /// included.
    /// </summary>
    public static string lua_tostring(lua_State* L, int idx)
    {
        byte* s = lua_tolstring(L, idx, out UIntPtr len);
        return s == null ? null : Encoding.UTF8.GetString(s, (int)len);
    }

    /// <summary>
    /// Unlike lua.h, where NULL pushes nil and a zero byte ends the string, null throws here and
    /// all UTF-8 bytes are pushed.
    /// </summary>
    public static void lua_pushstring(lua_State* L, string s)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(s);
        fixed (byte* p = bytes)
            lua_pushlstring(L, p, (UIntPtr)bytes.Length);
    }

    /// <summary>Runs a chunk; returns null, or the Lua error message.</summary>
    public static string luaL_dostring(lua_State* L, string chunk)
    {
        byte[] bytes = Encoding.UTF8.GetBytes(chunk + "\0");
        // The lauxlib macro keeps all results (LUA_MULTRET) and leaves the error on the stack;
        // here results are dropped and the message is popped and returned.
        if (luaL_loadstring(L, bytes) != 0 || lua_pcall(L, 0, 0, 0) != 0)
        {
            string error = lua_tostring(L, -1);
            lua_settop(L, -2);
            return error ?? "error";
        }
        return null;
    }
}
