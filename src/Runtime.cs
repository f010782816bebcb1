// The runtime support types that Module1 uses: the module's start and stop, and the holders and
// markers of the C++ runtime. A holder that the module reads or writes has that size.
using System;
using System.Runtime.InteropServices;

namespace c
{
	internal enum Progress
	{
		None
	}

	internal class ModuleLoadException : Exception
	{
		internal ModuleLoadException(string message)
			: base(message)
		{
		}

		internal ModuleLoadException(string message, Exception innerException)
			: base(message, innerException)
		{
		}
	}

	// Keeps both the load failure and the failure of its cleanup, so neither exception is lost.
	internal class ModuleLoadExceptionHandlerException : ModuleLoadException
	{
		internal Exception NestedException { get; }

		internal ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
			: base(message, innerException)
		{
			NestedException = nestedException;
		}
	}

	internal class ModuleUninitializer
	{
		internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

		internal void AddHandler(EventHandler handler)
		{
			AppDomain.CurrentDomain.DomainUnload += handler;
			AppDomain.CurrentDomain.ProcessExit += handler;
		}
	}

	internal class ThisModule
	{
	}

	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport { }
}

namespace msclr.interop.details
{
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct CharBuffer { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct WideCharBuffer { }
}

namespace a
{
	internal struct jm { }
}

namespace d
{
	internal struct __clr_placement_new_t { }
}

namespace j
{
	internal struct __clr_placement_new_t { }
}

namespace h
{
	internal struct __clr_placement_new_t { }
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct StringRoot { }

[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct ImageGrabbedRoot { }

internal struct __std_exception_data { }

internal struct _s__ThrowInfo { }

internal struct _EXCEPTION_POINTERS { }

internal enum __scrt_native_startup_state
{
	uninitialized,
	initializing,
	initialized
}
