namespace msclr.interop
{
	internal partial class InterfaceDescItemHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSInterfaceDescItem* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class ComPortDescItemHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSComPortDescItem* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class BaudRateDescItemHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSBaudRateDescItem* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class ViewOptionsItemInfoHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSViewOptionsItemInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class ParameterGroupItemInfoHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSParameterGroupItemInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class TiBaseCompanyInfoHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSTiBaseCompanyInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class ThumbnailFilterInfoHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSThumbnailFilterInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class ThumbnailModifyInfoHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSThumbnailModifyInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class ThumbnailOptionsInfoHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSThumbnailOptionsInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class AcqAddAreaInfoHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSAcqAddAreaInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class ThumbnailSelectInfoHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSThumbnailSelectInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal partial class MaterialClassInfoHandle
	{
		/// <summary>
		/// Releases the held block and clears the pointer, as ReleaseOnDispose does for the Native*
		/// handles; the struct owns nothing, so no destructor runs before the delete.
		/// </summary>
		private unsafe void FreeItem()
		{
			SiSMaterialClassInfo* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}

	internal unsafe partial class UnmanagedPointerHolder
	{
		private void context_destroy()
		{
			SiSTiBase* ptr = toPtr;
			if (ptr != null)
			{
				Module1.delete(ptr);
				toPtr = null;
			}
		}
	}
}
