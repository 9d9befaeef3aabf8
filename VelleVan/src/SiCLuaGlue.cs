#region Using Directives


#endregion

namespace VelleVan
{
	public class SiCLuaGlue : SiCLuaGlueBase
	{
		#region Data

		private string nameSpace;

		#endregion


		#region Constructors

		/// <summary>
		/// nameSpace prefixes the Lua names of the functions; an empty one means none.
		/// </summary>
		protected SiCLuaGlue(string nameSpace)
		{
			this.nameSpace = nameSpace ?? string.Empty;
		}

		#endregion


		#region Methods

		public override void RegisterLuaFunctions(System.ComponentModel.ISynchronizeInvoke synchronizeInvoke)
		{
			AddLuaFunctions(GetType(), nameSpace, false);

			foreach (ZenviNiaLuaHandler handler in HandlerList)
			{
				handler.Register(synchronizeInvoke);
			}
		}

		public override void UnregisterLuaFunctions()
		{
			// Unregister custom functions.
			if (HasHandlers)
			{
				int count = HandlerList.Count;

				// Works from the end so RemoveAt shifts no remaining entries. The count is reread
				// after each removal, and the loop ends with the list empty.
				while (count > 0)
				{
					int index = count - 1;
					ZenviNiaLuaHandler handler = HandlerList[index];

					handler.Unregister();
					HandlerList.RemoveAt(index);

					// Update the count.
					count = HandlerList.Count;
				}
			}
		}

		#endregion
	}
}
