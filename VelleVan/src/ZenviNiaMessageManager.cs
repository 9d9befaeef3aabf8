/*
 * Process-wide registry that owns one handler object per handler type and forwards messages to
 * their Post and Send methods. The single instance is created when the type is first used, and
 * InitInstance only sets a flag and reports whether it was already set. GetHandler creates
 * handlers on demand, so the first request for a type builds the handler and later requests get
 * the same object. ExitInstance asks every stored handler to unregister all its callbacks but
 * keeps the handlers in the dictionary.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;


namespace VelleVan
{
    /// <summary>
    /// ZenviNiaMessageManager class
    /// </summary>
    public sealed class ZenviNiaMessageManager : IDisposable
    {
        ///-------------------------------
        ///    singleton pattern
        ///-------------------------------
        static readonly ZenviNiaMessageManager instance = new ZenviNiaMessageManager();

        ///-------------
        /// attributes
        ///-------------
        public static ZenviNiaMessageManager Instance 
        { get { return instance; } }

        ///---------
        /// members
        ///---------
        //// initialized ?
        protected Boolean m_bInited;

        /// <summary>
        /// Keyed by the handler's concrete Type, and each key maps to the instance AddHandler
        /// created for it.
        /// </summary>
        protected readonly Dictionary<Type, ZenviNiaMessageHandlerBase> m_dictHandlers;
        ///---------------
        /// constructor
        ///---------------
        private ZenviNiaMessageManager()
            : base()
        {
            m_bInited = false;

            m_dictHandlers = new Dictionary<Type, ZenviNiaMessageHandlerBase>();
        }

        ///-------------------------------
        /// Dispose pattern implementation
        ///-------------------------------
        ~ZenviNiaMessageManager()
        {
            Dispose(false);
        }

        private void DisposeManaged()
        { 
        }

        /// <summary>
        /// Returns true only on the first call; every later call returns false and changes nothing.
        /// </summary>
        public Boolean InitInstance()
        {
            // singleton pattern, already initialized ?
            if (m_bInited)
            {
                return false;
            }

            // initialized successfully
            m_bInited = true;

            return true;
        }

        public void ExitInstance()
        {
            UnregisterHandlers();
        }

        public Boolean IsInited()
        {
            return m_bInited;
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Post(ZenviNiaMessageBase msg) 
        {
            if (msg != null)
            {
                msg.Post();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Send(ZenviNiaMessageBase msg)
        {
            if (msg != null)
            {
                msg.Send();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        public void Send(object actionObject)
        {
            // IsSubclassOf excludes ZenviNiaMessageBase itself; because it is abstract, every real
            // message still passes.
            if ((actionObject != null) && (actionObject.GetType().IsSubclassOf(typeof(ZenviNiaMessageBase))))
            {
                ZenviNiaMessageBase msg = (ZenviNiaMessageBase)actionObject;
                if (msg != null)
                {
                    msg.Send();
                }
            }
        }

        /// <summary>
        /// Throws ArgumentException for a type already present. The type needs a public
        /// parameterless constructor, and the cast throws InvalidCastException if the created
        /// object is not a ZenviNiaMessageHandlerBase.
        /// </summary>
        public Boolean AddHandler(Type type)
        {
            if (m_dictHandlers.ContainsKey(type))
            {
                throw new ArgumentException("ZenviNiaMessageManager::AddHandler() Handler already added !", type.ToString());
            }

            ZenviNiaMessageHandlerBase handler = (ZenviNiaMessageHandlerBase)System.Activator.CreateInstance(type);
            m_dictHandlers.Add(type, handler);

            return true;
        }

        public ZenviNiaMessageHandlerBase GetHandler(Type type)
        {
            ZenviNiaMessageHandlerBase msgHandler = null;
            // IsSubclassOf rejects ZenviNiaMessageHandlerBase itself and any unrelated type before
            // anything is created.
            if (!type.IsSubclassOf(typeof(ZenviNiaMessageHandlerBase)))
            {
                throw new ArgumentException("ZenviNiaMessageManager::GetHandler() Invalid type !", type.ToString());
            }
            // Example: the first GetHandler(typeof(H)) finds no key, so AddHandler constructs H
            // and stores it, and TryGetValue then returns that instance. A second call skips
            // AddHandler and returns the same object.
            if (!m_dictHandlers.ContainsKey(type))
            {
                AddHandler(type);
            }
            msgHandler = null;
            if (m_dictHandlers.TryGetValue(type, out msgHandler))
            {
                return msgHandler;
            }
            throw new ArgumentException("ZenviNiaMessageManager::GetHandler() Handler not found !", type.ToString());
        }

        protected void UnregisterHandlers()
        {
            // Handlers stay in the dictionary after UnregisterAll, so a later GetHandler returns
            // the unregistered instance rather than a new one.
            foreach (var RegisteredHandler in m_dictHandlers)
            {
                RegisteredHandler.Value.UnregisterAll();
            }
        }
        // IDisposable implementation
        [SuppressMessage("Microsoft.Performance", "CA1805:DoNotInitializeUnnecessarily", MessageId = "bDisposed"), SuppressMessage("Microsoft.Design", "CA1001:TypesThatOwnDisposableFieldsShouldBeDisposable", MessageId = "instance")]
        protected void Dispose(Boolean bManaged)
        {
            // DisposeManaged is empty, so disposal only suppresses finalization. Handlers are not
            // unregistered here; that happens in ExitInstance.
            if (bManaged)
            {
                DisposeManaged();
            }
            else
            {
                DisposeManaged();
            }
        }

        #region IDisposable Members

        [SuppressMessage("Microsoft.Performance", "CA1816:CallGCSuppressFinalizeCorrectly"), SuppressMessage("Reliability", "CA2004:RemoveCallsToGCKeepAlive", MessageId = "instance")]
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion //IDisposable Members
    }
}//ns
