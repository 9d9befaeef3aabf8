#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;

#endregion

namespace VelleVan
{
	internal class SiCLuaHandlerCollection : SiCLuaGlueBase
	{
		#region Methods

		#region Lua Registration

		public override void RegisterLuaFunctions(ISynchronizeInvoke synchronizeInvoke)
		{
			foreach (ZenviNiaLuaHandler handler in HandlerList)
			{
				handler.Register(synchronizeInvoke);
			}
		}

		/// <summary>
		/// Only unregisters; handlers stay in the list, so a later RegisterLuaFunctions registers
		/// them again.
		/// </summary>
		public override void UnregisterLuaFunctions()
		{
			foreach (ZenviNiaLuaHandler handler in HandlerList)
			{
				handler.Unregister();
			}
		}
		#endregion


		/**
		 * Adds a handler unless another handler with the same function name is already present. Returns true if the handler is (already) in the collection.
		 */
		public bool AddHandler(ZenviNiaLuaHandler handler)
		{
			// Check if the function is already added.
			ZenviNiaLuaHandler p_handler = GetHandler(handler.FunctionName);

			// The same instance counts as added; a different handler under that name is refused,
			// keeping one handler per function name.
			if (handler == p_handler)
			{
				return true;				// No need to add.
			}
			else if (p_handler != null)
			{
				return false;				// Prevent overloads.
			}

			// Add the handler.
			HandlerList.Add(handler);

			return true;
		}

		/**	
		 * Removes a handler based on function name.
		 */
		public bool RemoveHandler(string functionName)
		{
			ZenviNiaLuaHandler handler = GetHandler(functionName);

			if (handler != null)
			{
				// Unregister the handler before removing it.
				handler.Unregister();

				return HandlerList.Remove(handler);
			}

			return false;
		}

		/**	
		 * Removes a handler.
		 */
		public bool RemoveHandler(ZenviNiaLuaHandler handler)
		{
			if (this.HasHandlers && HandlerList.Contains(handler))
			{
				// Unregister the handler before removing it.
				handler.Unregister();
			}

			// Runs even for an absent handler and then returns false without unregistering
			// anything.
			return HandlerList.Remove(handler);
		}

		#endregion
	}
}
