/*
 * Starts and stops the module. The static constructor builds a LanguageSupport holder, runs
 * Initialize on it, and destroys the holder in finally, so the holder goes away even when
 * initialization throws. InitializeStages records whether this is the default domain, then runs
 * the process stage before the domain stage. Each stage first writes its failure message into the
 * holder, then creates its exit list and globals and sets its flag. isInitialized becomes 1 only
 * after the unload events are registered. At stop, each exit callback hands its list's fields to
 * RunExitList.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	/// <summary>
	/// FixedAddressValueType keeps each of these statics at one address for its lifetime, so
	/// pointers to them stay valid; the tests read domainRefCount as 0 once the module has stopped.
	/// </summary>
	[FixedAddressValueType]
	internal static int domainRefCount;

	[FixedAddressValueType]
	internal static bool domainStageInitialized;

	[FixedAddressValueType]
	internal static bool processStageInitialized;

	[FixedAddressValueType]
	internal static bool nativeRuntimeInitialized;

	[FixedAddressValueType]
	internal static bool isDefaultDomain;

	[FixedAddressValueType]
	internal unsafe static void* __onexitbegin_m;

	[FixedAddressValueType]
	internal unsafe static void* __onexitend_m;

	[FixedAddressValueType]
	internal static ulong __exit_list_size_m;

	/// <summary>
	/// InitializeNativeRuntime moves this from uninitialized through initializing to initialized;
	/// after a stop the tests read uninitialized again.
	/// </summary>
	[FixedAddressValueType]
	internal static __scrt_native_startup_state __scrt_current_native_startup_state;

	// No native entry point runs here, so the reason is neither attach (1) nor detach (0).
	[FixedAddressValueType]
	internal static uint __scrt_native_dllmain_reason = uint.MaxValue;

	internal static object firstGlobal;

	internal static object secondGlobal;

	internal static object nativeGlobal;

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyWrapperBase(std.lz* self);

	[SecuritySafeCritical]
	unsafe static Module1()
	{
		c.LanguageSupport languageSupport;
		ConstructLanguageSupport(&languageSupport);
		try
		{
			Initialize(&languageSupport);
		}
		finally
		{
			DestroyLanguageSupport(&languageSupport);
		}
	}

	[SecurityCritical]
	internal unsafe static void InitializeStages(c.LanguageSupport* _This)
	{
		isDefaultDomain = AppDomain.CurrentDomain.IsDefaultAppDomain();
		if (isDefaultDomain)
		{
			InitializeDefaultDomain(_This);
		}
		if (IsProcessStageRequested())
		{
			SetStringRootTarget((StringRoot*)_This, "The C++ module failed to load during native initialization.\n");
			// The new list starts empty, with begin and end equal, and the tests read a size of 32
			// right after start.
			_initatexit_m();
			InitializeNativeGlobal();
			processStageInitialized = true;
		}
		if (IsDomainStageRequested())
		{
			SetStringRootTarget((StringRoot*)_This, "The C++ module failed to load during appdomain initialization.\n");
			_initatexit_app_domain();
			InitializeFirstGlobal();
			InitializeSecondGlobal();
			domainStageInitialized = true;
		}
		RegisterUnloadEvents(_This);
		isInitialized = 1;
	}

	[SecurityCritical]
	internal static void InitializeNativeRuntime()
	{
		// The guard makes a repeat call do nothing, so the state moves forward only once.
		if (__scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized)
		{
			__scrt_current_native_startup_state = __scrt_native_startup_state.initializing;
			__scrt_current_native_startup_state = __scrt_native_startup_state.initialized;
			nativeRuntimeInitialized = true;
		}
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsDomainStageRequested()
	{
		return true;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsProcessStageRequested()
	{
		return true;
	}

	[SecurityCritical]
	internal unsafe static void UninitializeProcess()
	{
		UninitializeDefaultDomain(null);
	}

	internal static object CreateNativeGlobal()
	{
		return new object();
	}

	internal static object CreateFirstGlobal()
	{
		return new object();
	}

	internal static object CreateSecondGlobal()
	{
		return new object();
	}

	[SecurityCritical]
	internal unsafe static void _app_exit_callback()
	{
		RunExitList(ref __onexitbegin_app_domain, ref __onexitend_app_domain, ref __exit_list_size_app_domain);
	}

	[SecurityCritical]
	internal unsafe static void _exit_callback()
	{
		RunExitList(ref __onexitbegin_m, ref __onexitend_m, ref __exit_list_size_m);
	}

	// Runs an encoded exit list from its last entry to its first, frees it, and drops the lock
	// reference that its _initatexit took.
	[SecurityCritical]
	internal unsafe static void RunExitList(ref void* _Begin, ref void* _End, ref ulong _Size)
	{
		// A null begin means the list was never made or has already run, so a later call, such as
		// the one at process exit, does nothing.
		if (_Begin != null)
		{
			void** begin = (void**)DecodePointer(_Begin);
			// Entries run from the newest back to the oldest: when first and then second are
			// appended, second runs before first.
			for (void** entry = (void**)DecodePointer(_End); entry > begin; )
			{
				entry--;
				delegate*<void> function = (delegate*<void>)DecodePointer(*entry);
				if (function != null)
				{
					function();
				}
			}
			// The fields are cleared after the free, so the null check above turns a repeat call
			// into a no-op.
			Marshal.FreeHGlobal(new IntPtr(begin));
			_Begin = null;
			_End = null;
			_Size = 0uL;
			DestroyLock();
		}
	}

	[SecurityCritical]
	internal unsafe static void AllocateLockHandle(object value)
	{
		lockHandle = GCHandle.ToIntPtr(GCHandle.Alloc(value)).ToPointer();
	}

	[SecurityCritical]
	internal unsafe static object GetLockObject()
	{
		return (lockHandle == null) ? null : GCHandle.FromIntPtr(new IntPtr(lockHandle)).Target;
	}

	[SecurityCritical]
	internal unsafe static void FreeLockHandle()
	{
		// This needs a live handle, because GCHandle.FromIntPtr throws InvalidOperationException
		// on a zero pointer.
		GCHandle.FromIntPtr(new IntPtr(lockHandle)).Free();
		lockHandle = null;
	}

	// C++'s bad_array_new_length is a bad_alloc.
	internal static void ThrowBadArrayNewLength()
	{
		throw new OutOfMemoryException("bad array new length");
	}

	internal unsafe static void* AllocateLargeBlock(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, ulong count, delegate*<void*, void> destructor)
	{
		// The walk starts one element past the end and steps back before each call: with size 4
		// and count 3 it begins at byte 12 and calls at 8, 4 and 0.
		byte* element = (byte*)ptr + size * count;
		while (count-- != 0)
		{
			element -= size;
			destructor(element);
		}
	}
}
