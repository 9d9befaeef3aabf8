/*
 * Wraps managed methods as named Lua glue functions and groups them so they can be registered and
 * unregistered together. ZenviNiaLuaHandler holds a name, help text, a managed
 * GlueFunctionDelegate and an optional context. It turns its callback into a native function
 * pointer and keeps that pointer for later use. SiCLuaGlueBase finds attributed methods by
 * reflection, checks their signature and Lua name, and keeps one handler per full name.
 * SiCLuaGlueCollection registers each glue when it is added and unregisters it when it is removed
 * or disposed, and keeps a separate collection for handlers added one at a time.
 * ZenviNiaMessageHandler ties a typed event to its base's RegisterImpl and UnregisterImpl.
 */
using System;
using ComponentModel = System.ComponentModel;

using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Collections.Generic;
using Reflection = System.Reflection;

namespace VelleVan
{
    /// <summary>
    /// ZenviNiaLuaHandler
    /// </summary>
    public partial class ZenviNiaLuaHandler : IDisposable
    {
        #region Fields
		/// <summary>
		/// Managed signature every glue function must have; AddLuaFunctions binds reflected methods
		/// to it, so methods must be void and take (object, ZenviNiaLuaEventArgs).
		/// </summary>
		public delegate void GlueFunctionDelegate(object sender, ZenviNiaLuaEventArgs args);


        protected string m_name;
        protected string m_help;
        protected GlueFunctionDelegate m_delegate;
		/// <summary>
		/// Null when a constructor without an ISynchronizeInvoke was used, until
		/// Register(ISynchronizeInvoke) sets it.
		/// </summary>
		private ComponentModel.ISynchronizeInvoke m_synchronizeInvoke;
        /// <summary>
        /// Only the context-taking constructors set this; AddLuaFunctions passes the glue object
        /// itself for instance methods and nothing for static ones.
        /// </summary>
        private object m_context;


        /// <summary>
        /// The Cdecl attribute makes the function pointer created from this delegate use the C
        /// calling convention when native code calls it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        internal unsafe delegate int LuaCallbackCDecl(lua_State* L);
        internal unsafe delegate int LuaCallbackStdCall(SiCRTLuaState* L);

        /// <summary>
        /// The delegate objects are kept in fields so they stay reachable while native code holds
        /// the pointers made from them; a collected delegate would leave a dangling pointer.
        /// </summary>
        private LuaCallbackStdCall m_luaCallbackStdCall;
        private LuaCallbackCDecl m_luaCallbackCDecl;
        /// <summary>
        /// Cached results of Marshal.GetFunctionPointerForDelegate; IntPtr.Zero means no pointer
        /// has been created yet.
        /// </summary>
        private IntPtr m_FunctionPointerStdCall;
        private IntPtr m_FunctionPointerCDecl;
        /// <summary>
        /// Single shared handler for "__gc", created lazily by the LuaGcHandler property.
        /// </summary>
        private static ZenviNiaLuaHandler m_luaGcHandler;
        /// <summary>
        /// Register(ISynchronizeInvoke) only proceeds while this is null; every constructor starts
        /// it at null.
        /// </summary>
        private unsafe SiCRTLuaGlueFunctionCallback* m_pCallback;
        #endregion
        #region Constructors

		/// <summary>
		/// Full constructor; the overloads below differ only in which of the synchronizer, name,
		/// help, delegate and context they set, leaving the others at their defaults.
		/// </summary>
		public unsafe ZenviNiaLuaHandler(ComponentModel.ISynchronizeInvoke synchronizeInvoke, String theGlueName, GlueFunctionDelegate theGlueFunction, String theGlueHelp, object context)
		{
            m_pCallback = null;
		    m_synchronizeInvoke = synchronizeInvoke;
			m_name = theGlueName;
			m_help = theGlueHelp;
			m_delegate = theGlueFunction;
            m_context = context;
        }


		public unsafe ZenviNiaLuaHandler(ComponentModel.ISynchronizeInvoke synchronizeInvoke, String theGlueName, GlueFunctionDelegate theGlueFunction, String theGlueHelp)
		{
            m_pCallback = null;
		    m_synchronizeInvoke = synchronizeInvoke;
			m_name = theGlueName;
			m_help = theGlueHelp;
			m_delegate = theGlueFunction;
        }


        /// <summary>
        /// Sets no name and no delegate, so Register(ISynchronizeInvoke) returns false for this
        /// instance until a delegate exists.
        /// </summary>
        public unsafe ZenviNiaLuaHandler(ComponentModel.ISynchronizeInvoke synchronizeInvoke)
        {
            m_pCallback = null;
            m_synchronizeInvoke = synchronizeInvoke;
            m_delegate = null;
        }
		public unsafe ZenviNiaLuaHandler(String theGlueName, GlueFunctionDelegate theGlueFunction, String theGlueHelp, object context)
		{
            m_pCallback = null;
		    m_name = theGlueName;
			m_help = theGlueHelp;
			m_delegate = theGlueFunction;
			m_context = context;
        }
		public unsafe ZenviNiaLuaHandler(String theGlueName, GlueFunctionDelegate theGlueFunction, String theGlueHelp)
		{
            m_pCallback = null;
			m_name = theGlueName;
			m_help = theGlueHelp;
			m_delegate = theGlueFunction;
        }
        public unsafe ZenviNiaLuaHandler()
        {
            m_pCallback = null;
            m_delegate = null;
        }


        /// <summary>
        /// Konstruktor für die Magic Funktion
        /// </summary>
        internal unsafe ZenviNiaLuaHandler(string theGlueName, LuaCallbackCDecl luaCallback)
        {
            m_pCallback = null;
            m_delegate = null;
            m_name = theGlueName;
            m_luaCallbackCDecl = luaCallback;
        }


        #endregion
        #region Methods
		/// <summary>
		/// Convenience factory that builds and registers in one step; a false result from the
		/// parameterless Register becomes an InvalidOperationException naming the function, so
		/// callers never receive an unregistered handler.
		/// </summary>
		public static ZenviNiaLuaHandler Register(ComponentModel.ISynchronizeInvoke synchronizeInvoke, String theGlueName, GlueFunctionDelegate theGlueFunction, String theGlueHelp)
		{
			ZenviNiaLuaHandler handler = new ZenviNiaLuaHandler(synchronizeInvoke, theGlueName, theGlueFunction, theGlueHelp);
			if (!handler.Register())
			{
				throw new InvalidOperationException(String.Format("Cannot register '{0}'", theGlueName));
			}
			return handler;
		}

		public static ZenviNiaLuaHandler Register(String theGlueName, GlueFunctionDelegate theGlueFunction, String theGlueHelp)
		{
			ZenviNiaLuaHandler handler = new ZenviNiaLuaHandler(theGlueName, theGlueFunction, theGlueHelp);
			if (!handler.Register())
			{
				throw new InvalidOperationException(String.Format("Cannot register '{0}'", theGlueName));
			}
			return handler;
		}

        /// <summary>
        /// Merkt sich das Synchronisationsobjekt und registriert dann den Handler.
        /// Vorher wird geprüft ob der Handler verwendet werden kann. Also ein Delegat vorhanden ist und der Callback-Zeiger keinen Wert enthält.
        /// </summary>
        /// <returns>Ergebnis der Registrierung, sonst false</returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool Register(ComponentModel.ISynchronizeInvoke synchronizeInvoke)
        {
            // When there is no delegate, or the callback pointer is already set, it returns false
            // without changing the stored synchronizer.
            if (m_delegate != null && m_pCallback == null)
            {
                m_synchronizeInvoke = synchronizeInvoke;
                return Register();
            }
            return false;
        }


        public String FunctionName
	    {
		    get
		    {
			    return m_name;
		    }
	    }


	    public String FunctionHelp
	    {
		    get
		    {
				return m_help;
		    }
	    }


		public object Context
		{
			get
			{
				return m_context;
			}
		}


        /// <summary>
        /// Umwandlung des Delegaten in IntPtr
        /// </summary>
        internal unsafe IntPtr GetLuaCallbackStdCallPointer()
        {
            // Builds the delegate and pointer on first call only and returns the cached pointer
            // after that; with no managed delegate it returns IntPtr.Zero.
            if (m_FunctionPointerStdCall == IntPtr.Zero && m_delegate != null)
            {
                if (m_luaCallbackStdCall == null)
                {
                    m_luaCallbackStdCall = new LuaCallbackStdCall(LuaCallbackFunc);
                }
                m_FunctionPointerStdCall = Marshal.GetFunctionPointerForDelegate(m_luaCallbackStdCall);
            }
            return m_FunctionPointerStdCall;
        }


        /// <summary>
        /// Umwandlung des Delegaten in IntPtr
        /// </summary>
        internal unsafe IntPtr GetLuaCallbackCDeclPointer()
        {
            // The magic-function constructor sets m_luaCallbackCDecl without a delegate.
            if (m_FunctionPointerCDecl == IntPtr.Zero && (m_delegate != null || m_luaCallbackCDecl != null))
            {
                if (m_luaCallbackCDecl == null)
                {
                    m_luaCallbackCDecl = new LuaCallbackCDecl(LuaCallbackFunc);
                }
                m_FunctionPointerCDecl = Marshal.GetFunctionPointerForDelegate(m_luaCallbackCDecl);
            }
            return m_FunctionPointerCDecl;
        }


        /// <summary>
        /// Liefert den einmalig angelegten LuaGcHandler
        /// </summary>
        internal static unsafe ZenviNiaLuaHandler LuaGcHandler
        {
            get
            {
                if (m_luaGcHandler == null)
                {
                    // The shared handler is built once with the CDecl constructor, so its pointer
                    // comes from the given static callback and not from a managed delegate.
                    m_luaGcHandler = new ZenviNiaLuaHandler("__gc", new LuaCallbackCDecl(LuaGcCallbackFunc));
                }
                return m_luaGcHandler;
            }
        }


        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
        }


        public void Dispose()
        {
            // Standard dispose pattern: the virtual Dispose(bool) does the work and finalization
            // is then suppressed.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion


    }


    /// <summary>
    /// Base class for typed message handlers. Subscribing through the MessageArrived event drives
    /// registration with the runtime through RegisterImpl and UnregisterImpl.
    /// </summary>
    public abstract class ZenviNiaMessageHandler<TData> : ZenviNiaMessageHandlerBase
    {
        #region Public Classes

        public delegate void MsgDelegate(TData data);
        #endregion
        #region Fields
        private MsgDelegate messageArrived;
        #endregion
        #region Public Members
        public event MsgDelegate MessageArrived
        {
            add
            {
                // After combining, the list is non-null unless a null handler was added to an
                // empty list, so RegisterImpl runs on every non-null add, not only the first, and
                // a failure throws after the handler is already combined.
                messageArrived += value;
                if (messageArrived != null)
                {
                    if (!RegisterImpl()) throw new InvalidOperationException("Register to RT failed");
                }
            }
            remove
            {
                messageArrived -= value;
                // UnregisterImpl runs only once the last subscriber is removed.
                if (messageArrived == null) UnregisterImpl();
            }
        }
        #endregion
        #region Protected Members
        #region Methods
        protected void raise_MessageArrived(TData data)
        {
            // The multicast delegate is copied to a local so that a concurrent unsubscribe between
            // the null check and the call cannot cause a null invocation.
            MsgDelegate h = messageArrived;
            if (h != null)
            {
                h(data);
            }
        }
        #endregion
        #endregion
        #region Public Methods
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Register(Delegate theDelegate)
        {
            // The cast throws InvalidCastException if the delegate is not a MsgDelegate for this
            // TData; it returns true whenever the add does not throw.
            MessageArrived += (MsgDelegate)theDelegate;
            return true;
        }


        public override void Unregister(Delegate theDelegate)
        {
            MessageArrived -= (MsgDelegate)theDelegate;
        }


        public override void UnregisterAll()
        {
            // Clears every subscriber at once and calls UnregisterImpl even if there were none.
            messageArrived = null;
            UnregisterImpl();
        }


        public override Delegate GetDelegate()
        {
            return messageArrived;
        }
        #endregion
    } // ZenviNiaMessageHandler


    /// <summary>
    /// Base for glue classes. It keeps a lazily created list of handlers, which AddLuaFunctions
    /// fills from attributed methods, and leaves registering and unregistering them to subclasses.
    /// </summary>
    public abstract class SiCLuaGlueBase : SiILuaGlue
	{
		#region Properties
		public bool HasHandlers
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// True only when the list exists and holds at least one handler.
				if (handlerList == null || handlerList.Count <= 0) {
					return false;
				}
				return true;
			}
		}
		#endregion
		#region Fields
		private List<ZenviNiaLuaHandler> handlerList;
		#endregion

		#region SiILuaGlue Members
		public abstract void RegisterLuaFunctions(ComponentModel.ISynchronizeInvoke synchronizeInvoke);
		public abstract void UnregisterLuaFunctions();
		#endregion


		#region Methods
		/// <summary>
		///     Returns the LuaHandler corresponding to the given LuaFunction, null if not found
		/// </summary>
		protected ZenviNiaLuaHandler GetHandler(String function)
		{
			if (handlerList == null)
			{
				return null;
			}

			// Linear search by exact, case-sensitive FunctionName; the first match wins.
			foreach (ZenviNiaLuaHandler handler in handlerList)
				if (handler.FunctionName == function)
					return handler;
			return null; // not found
		}


        /// <summary>
        /// Registriert alle mit SiCLuaFunctionAttribute markierten Methoden als Luafunktionen.
        /// Die Methoden müssen void liefern und die Parameter (Object, ZenviNiaLuaEventArgs) haben.
        /// </summary>
		protected int AddLuaFunctions(Type type, string nameSpace, [MarshalAs(UnmanagedType.U1)] bool forStatic)
		{
            int addedCount = 0;
			// Type.GetMethods() with no binding flags returns only public methods, so non-public
			// attributed methods are never seen.
			Reflection.MethodInfo[] methodInfos = type.GetMethods();
                     
			for (int i = 0; i < methodInfos.Length; i++)
			{
                Reflection.MethodInfo methodInfo = methodInfos[i];
                // The same type can be scanned twice, once for statics and once for instance
                // methods, and each pass takes only its own kind.
                if (forStatic == methodInfo.IsStatic)
                {
                    object[] attributes = methodInfo.GetCustomAttributes(typeof(SiCLuaFunctionAttribute), true);
                    if (attributes.Length > 0)
                    {
                        // Each failed signature check writes a debug line and skips the method, so
                        // one bad method does not stop the scan.
                        if (methodInfo.ReturnType != typeof(void))
                        {
                            Debug.WriteLine("VelleVan.SiCLuaGlueRegister: " + "Der Return-Typ muss void sein.");
                            continue;
                        }
                        Reflection.ParameterInfo[] pi = methodInfo.GetParameters();
                        if (pi.Length != 2)
                        {
                            Debug.WriteLine("VelleVan.SiCLuaGlueRegister: " + "Die Funktionsparameter-Anzahl muss 2 sein.");
                            continue;
                        }
                        if (pi[0].ParameterType != typeof(object))
                        {
                            Debug.WriteLine("VelleVan.SiCLuaGlueRegister: " + "Der erste Parameter muss ein Object sein.");
                            continue;
                        }
                        if (pi[1].ParameterType != typeof(ZenviNiaLuaEventArgs))
                        {
                            Debug.WriteLine("VelleVan.SiCLuaGlueRegister: " + "Der zweite Parameter muss ein ZenviNiaLuaEventArgs sein.");
                            continue;
                        }
                        string funcName = methodInfo.Name;
                        SiCLuaFunctionAttribute luaFunc = (SiCLuaFunctionAttribute)attributes[0];
                        // The attribute's Function name replaces the method name only when
                        // CheckName returns a negative value; for example "Math.Add2" passes,
                        // while "2Add" returns 0 and the method is skipped.
                        if (!String.IsNullOrEmpty(luaFunc.Function))
                        {
                            int errorCode = CheckName(luaFunc.Function);
                            if (errorCode < 0)
                            {
                                funcName = luaFunc.Function;
                            }
                            else
                            {
                                Debug.WriteLine("VelleVan.SiCLuaGlueRegister: " + String.Format("Der Funktionsname im SiCLuaFunctionAttribute ist in {0}.{1} [{2}] nicht gültig.", type.FullName, funcName, errorCode));
                                continue;
                            }
                        }
                        string realName = nameSpace;
                        // Joins namespace and name with exactly one dot unless one side already
                        // has it: "math"+"add" gives "math.add", "math."+"add" gives "math.add",
                        // and an empty namespace gives "add". nameSpace must not be null, because
                        // its Length is read.
                        if (nameSpace.Length > 0 && !nameSpace.EndsWith(".") && !funcName.StartsWith("."))
                        {
                            realName = nameSpace + ".";
                        }
                        realName += funcName;
                        ZenviNiaLuaHandler luaHandler = GetHandler(realName);
                        // A name that is already present is skipped without replacing the existing
                        // handler, and only new handlers are counted in the result.
                        if (luaHandler == null)
                        {
                            if (forStatic)
                            {
                                luaHandler = new ZenviNiaLuaHandler(realName, (ZenviNiaLuaHandler.GlueFunctionDelegate)Delegate.CreateDelegate(typeof(ZenviNiaLuaHandler.GlueFunctionDelegate), methodInfo), luaFunc.Help);
                            }
                            else
                            {
                                // For instance methods the delegate is bound to this object, so
                                // the method's declaring type must be this glue's type or one of
                                // its bases; the glue is also stored as the handler's context.
                                luaHandler = new ZenviNiaLuaHandler(realName, (ZenviNiaLuaHandler.GlueFunctionDelegate)Delegate.CreateDelegate(typeof(ZenviNiaLuaHandler.GlueFunctionDelegate), this, methodInfo), luaFunc.Help, this);
                            }
                            HandlerList.Add(luaHandler);
                            addedCount += 1;
                        }
                    }
                }
			}
			return addedCount;
		}
		#endregion

		#region Internal
        #region Properties
        /// <summary>
        /// Creates the list on first access, unlike the handlerList field, which GetHandler and
        /// HasHandlers treat as possibly null.
        /// </summary>
        protected List<ZenviNiaLuaHandler> HandlerList
        {
            get
            {
                if (handlerList == null)
                {
                    handlerList = new List<ZenviNiaLuaHandler>();
                }
                return handlerList;
            }
        }
        #endregion
        #region Methods


        /// <summary>
        /// Returns -1 for a valid dotted identifier, otherwise a non-negative error position. Each
        /// dot-separated part must start with a letter or underscore, and later characters may also
        /// be digits. Examples: "a.b1" gives -1, "1a" gives 0, "a.1" gives 2, and "a-b" gives 1.
        /// </summary>
        protected static int CheckName(string name)
		{
			if (String.IsNullOrEmpty(name))
			{
				// An empty name also returns 0, the same as a digit at position 0, so callers can
				// only test for a negative result.
				return 0; //{leer}
			}

            bool firstChar = true;
			for (int index = 0; index < name.Length; index++)
			{
                char c = name[index];
				if (Char.IsDigit(c))
				{
					if (firstChar)
					{
						return index; //{Ziffer}
					}
				}
				else
					if (Char.IsLetter(c) || c == '_')
					{
						firstChar = false;
					}
					else
					{
						if (c == '.')
						{
							// A dot starts a new part, so the next character may not be a digit;
							// dots are not checked for emptiness, so "a..b" passes.
							firstChar = true;
						}
						else
						{
							return index; //{ungültig}
						}
					}
			}
			return -1; //{okay}
		}
        #endregion
        #endregion
    }


	internal partial class SiCLuaGlueForStatics : SiCLuaGlueBase
	{
	    #region Methods
		/// <summary>
		/// Passes the synchronizer to each handler; handlers without a delegate or already holding
		/// a callback pointer are skipped by Register(ISynchronizeInvoke), and its result is
		/// ignored.
		/// </summary>
		public override void RegisterLuaFunctions(ComponentModel.ISynchronizeInvoke synchronizeInvoke)
		{
			foreach (ZenviNiaLuaHandler handler in HandlerList)
			{
				handler.Register(synchronizeInvoke);
			}
		}


		public override void UnregisterLuaFunctions()
		{
		    foreach (ZenviNiaLuaHandler handler in HandlerList)
            {
				handler.Unregister();
			}
		}
        #endregion


	} //SiCLuaGlueForStatics


	/// <summary>
	/// Owns a list of glue objects and the synchronizer used when they are registered. Handlers
	/// added one at a time go into a lazily created SiCLuaHandlerCollection, which is itself added
	/// as a glue.
	/// </summary>
	public class SiCLuaGlueCollection : IDisposable
	{
		#region Fields
		private List<SiILuaGlue> glueList;
		private ComponentModel.ISynchronizeInvoke synchronizeInvoke;
		private SiCLuaHandlerCollection singleHandlers;
		#endregion


		#region Constructors
		public SiCLuaGlueCollection(ComponentModel.ISynchronizeInvoke synchronizeInvoke)
		{
		    this.synchronizeInvoke = synchronizeInvoke;
		}
		public SiCLuaGlueCollection()
		{
		}
		#endregion
		#region Methods
		public void Add(SiILuaGlue glue)
		{
			if (glueList == null)
			{
				glueList = new List<SiILuaGlue>();
			}
            // Registration happens before the glue is stored, so a glue whose registration throws
            // is not kept in the list.
            glue.RegisterLuaFunctions(this.synchronizeInvoke);
			glueList.Add(glue);
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public bool Remove(SiILuaGlue glue)
		{
			List<SiILuaGlue> glueListTmp = glueList;
			if (glueListTmp == null)
			{
				return false;
			}

			// Unregisters only a glue that was actually in the list, so removing an unknown or
			// already removed glue returns false and has no effect.
			if (glueListTmp.Remove(glue))
			{
				glue.UnregisterLuaFunctions();
				return true;
			}
			return false;
		}


		public void AddAll(Reflection.Assembly assembly)
		{
			// The glue is added, and so registered, only when it found at least one handler.
			SiCLuaGlueForStatics glue = new SiCLuaGlueForStatics(assembly);
			if (glue.HasHandlers)
			{
				Add(glue);
			}
		}


		public void RemoveAll()
		{
            List<SiILuaGlue> glueListTmp = glueList;
            if (glueListTmp != null)
            {
                // Walks backwards so that each removal does not shift the glues still to be
                // visited.
                for (int i = glueListTmp.Count - 1; i >= 0; i--)
                {
                    SiILuaGlue glue = glueList[i];
                    glueListTmp = glueList;
                    if (glueListTmp != null && glueListTmp.Remove(glue))
                    {
                        glue.UnregisterLuaFunctions();
                    }
                }
			}
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public bool AddHandler(ZenviNiaLuaHandler handler)
		{
			// The first single handler creates the shared handler collection and adds it as a
			// glue, so it is registered with the same synchronizer.
			if (this.singleHandlers == null)
			{
				this.singleHandlers = new SiCLuaHandlerCollection();
				Add(this.singleHandlers);
			}
		    bool added = this.singleHandlers.AddHandler(handler);
			if (added)
			{
				// The handler is registered only if the collection accepted it; the result of
				// Register is not checked.
				handler.Register(this.synchronizeInvoke);
			}
			return added;
		}

		public ZenviNiaLuaHandler AddHandler(String theGlueName, ZenviNiaLuaHandler.GlueFunctionDelegate theGlueFunction, String theGlueHelp)
		{
			ZenviNiaLuaHandler glueHandler = new ZenviNiaLuaHandler(theGlueName, theGlueFunction, theGlueHelp);
            // Returns null when the collection does not accept the new handler.
            return AddHandler(glueHandler) ? glueHandler : null;
		}


		[return: MarshalAs(UnmanagedType.U1)]
		public bool RemoveHandler(string functionName)
		{
		    SiCLuaHandlerCollection tmpSingleHandler = this.singleHandlers;
            // Returns false when no single handler was ever added, so the collection is never
            // created just to be searched.
            if (tmpSingleHandler == null)
            {
                return false;
            }
		    return tmpSingleHandler.RemoveHandler(functionName);
		}


		[return: MarshalAs(UnmanagedType.U1)]
        public bool RemoveHandler(ZenviNiaLuaHandler handler)
		{
            SiCLuaHandlerCollection tmpSingleHandler = this.singleHandlers;
		    if (tmpSingleHandler == null)
		    {
		        return false;
		    }
		    return tmpSingleHandler.RemoveHandler(handler);
		}


		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Both branches call RemoveAll, so every glue is unregistered in either case.
				RemoveAll();
			}
			else
			{
                RemoveAll();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		#endregion

		#region Internal Members
		/// <summary>
		/// Returns the live list, or null before the first Add.
		/// </summary>
		internal List<SiILuaGlue> GlueList
		{
			get
			{
				return this.glueList;
			}
		}
		#endregion
	} //SiCLuaGlueCollection
} //VelleVan
