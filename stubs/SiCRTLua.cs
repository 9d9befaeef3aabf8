// Stand-in for the native runtime's Lua environment: it owns a real lua_State (Lua 5.1), registers
// glue functions under their dotted names ("Sim.Start" as field Start of table Sim), removes them
// again and runs scripts given as text. A glue function's C callback answers with a status first:
// true and its results, or false and an error message, which the environment raises as a Lua error.
using System;
using System.Collections.Generic;

public unsafe struct SiCRTLuaState { public lua_State* m_pLuaState; }

public unsafe struct SiCRTLuaGlueFunctionCallback
{
    public char* m_sName;
    public char* m_sHelp;
    public IntPtr m_pfnCallback;
}

public static unsafe class SiCRTLuaEnvironment
{
    private const string WrapChunk =
        "local function check(ok, ...) if not ok then error((...), 2) end return ... end " +
        "function __SiCRTGlueWrap(f) return function(...) return check(f(...)) end end";

    private static lua_State* s_pState;
    private static readonly Dictionary<string, IntPtr> s_functions = new Dictionary<string, IntPtr>();

    public static lua_State* State
    {
        get
        {
            if (s_pState == null)
            {
                s_pState = Lua51.luaL_newstate();
                Lua51.luaL_openlibs(s_pState);
                Lua51.luaL_dostring(s_pState, WrapChunk);
            }
            return s_pState;
        }
    }

    /// <summary>Registers a C callback under a dotted name; null when the name is already taken.</summary>
    public static SiCRTLuaGlueFunctionCallback* RegisterGlueFunction(string sName, IntPtr pfnCallback, string sHelp)
    {
        lua_State* L = State;
        if (pfnCallback == IntPtr.Zero || String.IsNullOrEmpty(sName) || s_functions.ContainsKey(sName))
            return null;
        string field = PushParentTable(L, sName, true);
        Lua51.lua_getfield(L, Lua51.LUA_GLOBALSINDEX, "__SiCRTGlueWrap");
        Lua51.lua_pushcclosure(L, pfnCallback, 0);
        Lua51.lua_pcall(L, 1, 1, 0);
        Lua51.lua_setfield(L, -2, field);
        Lua51.lua_settop(L, -2);
        var pCallback = (SiCRTLuaGlueFunctionCallback*)Module1.@new(sizeof(SiCRTLuaGlueFunctionCallback));
        pCallback->m_sName = Module1.NewString(sName);
        pCallback->m_sHelp = Module1.NewString(sHelp);
        pCallback->m_pfnCallback = pfnCallback;
        s_functions.Add(sName, (IntPtr)pCallback);
        return pCallback;
    }

    /// <summary>Removes a registered function from the environment and releases its registration.</summary>
    public static void UnregisterGlueFunction(SiCRTLuaGlueFunctionCallback* pCallback)
    {
        string sName = Module1.ToManaged(pCallback->m_sName);
        if (!s_functions.Remove(sName))
            return;
        lua_State* L = State;
        string field = PushParentTable(L, sName, false);
        if (Lua51.lua_type(L, -1) == Lua51.LUA_TTABLE)
        {
            Lua51.lua_pushnil(L);
            Lua51.lua_setfield(L, -2, field);
        }
        Lua51.lua_settop(L, -2);
        Module1.delete(pCallback->m_sName);
        Module1.delete(pCallback->m_sHelp);
        Module1.delete(pCallback);
    }

    /// <summary>Runs a script; returns null, or the Lua error message.</summary>
    public static string RunScript(string sScript)
    {
        return Lua51.luaL_dostring(State, sScript);
    }

    /// <summary>Pushes the table that holds the last part of a dotted name and returns that part.</summary>
    private static string PushParentTable(lua_State* L, string sName, bool bCreate)
    {
        string[] parts = sName.Split('.');
        Lua51.lua_pushvalue(L, Lua51.LUA_GLOBALSINDEX);
        for (int i = 0; i < parts.Length - 1 && Lua51.lua_type(L, -1) == Lua51.LUA_TTABLE; i++)
        {
            Lua51.lua_getfield(L, -1, parts[i]);
            if (Lua51.lua_type(L, -1) != Lua51.LUA_TTABLE && bCreate)
            {
                Lua51.lua_settop(L, -2);
                Lua51.lua_createtable(L, 0, 0);
                Lua51.lua_pushvalue(L, -1);
                Lua51.lua_setfield(L, -3, parts[i]);
            }
            Lua51.lua_replace(L, -2);
        }
        return parts[parts.Length - 1];
    }
}
