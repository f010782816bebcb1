/*
 * The first test checks the state that the static start leaves in the test domain. The other
 * scenarios run through RunInNewDomain, which makes a fresh domain, runs a callback there, and
 * unloads it. Results come back as strings in a Recorder that lives in the test domain, and Append
 * builds exit-list entries in the module's encoded form so that the stop routines have work to do.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Xunit;

// Module state is static: these tests run one after another, and the ones that stop or fail the
// module do it in an application domain of their own.
public class ModuleTests
{
	/// <summary>
	/// MarshalByRefObject lets code in the new domain call this same instance across the boundary;
	/// the strings are copied back into Seen.
	/// </summary>
	public class Recorder : MarshalByRefObject
	{
		public readonly List<string> Seen = new List<string>();

		public void Record(string text)
		{
			Seen.Add(text);
		}

		internal static Recorder Current => (Recorder)AppDomain.CurrentDomain.GetData("recorder");
	}

	static Recorder RunInNewDomain(CrossAppDomainDelegate callback)
	{
		// The application base is the test assembly's folder, so the new domain can load the tests
		// and Module1.
		AppDomain domain = AppDomain.CreateDomain("module test", null, new AppDomainSetup { ApplicationBase = Path.GetDirectoryName(typeof(ModuleTests).Assembly.Location) });
		Recorder recorder = new Recorder();
		domain.SetData("recorder", recorder);
		domain.DoCallBack(callback);
		// Unloading raises DomainUnload in that domain before returning, so the handlers' records
		// are in place when the recorder is read.
		AppDomain.Unload(domain);
		return recorder;
	}

	[Fact]
	public unsafe void FirstUseStartsTheModule()
	{
		Assert.Equal(1, Module1.isInitialized);
		Assert.True(Module1.__onexitbegin_m != null && Module1.__onexitend_m == Module1.__onexitbegin_m);
		Assert.Equal(32uL, Module1.__exit_list_size_m);
		Assert.True(Module1.__onexitbegin_app_domain != null && Module1.__onexitend_app_domain == Module1.__onexitbegin_app_domain);
		Assert.Equal(32uL, Module1.__exit_list_size_app_domain);
		Assert.NotNull(Module1.GetLockHandle());
		Assert.False(Module1.HasPendingInitialization());
		Assert.True(Module1.GetDomainFlag());
	}

	static unsafe void FailRegistration()
	{
		int references = Module1.domainRefCount;
		// With the uninitializer gone, registering the unload events throws
		// NullReferenceException. Initialize reports it as a ModuleLoadException and leaves
		// domainRefCount unchanged.
		c.ModuleUninitializer._ModuleUninitializer = null;
		c.LanguageSupport languageSupport;
		Module1.ConstructLanguageSupport(&languageSupport);
		try
		{
			Module1.Initialize(&languageSupport);
		}
		catch (c.ModuleLoadException failure)
		{
			Recorder.Current.Record(failure.Message + failure.InnerException.GetType().Name + (Module1.domainRefCount == references));
		}
	}

	[Fact]
	public void StageFailureEndsInModuleLoadException()
	{
		Assert.Equal(new[] { "The C++ module failed to load during registration for the unload events.\nNullReferenceExceptionTrue" }, RunInNewDomain(FailRegistration).Seen);
	}

	static void Throw()
	{
		throw new InvalidOperationException("exit function");
	}

	static unsafe void* Append(void* end, delegate*<void> function)
	{
		void** entry = (void**)Module1.DecodePointer(end);
		*entry = Module1.EncodePointer(function);
		return Module1.EncodePointer(entry + 1);
	}

	static unsafe void FailCleanup()
	{
		Module1.__onexitend_app_domain = Append(Module1.__onexitend_app_domain, &Throw);
		c.LanguageSupport languageSupport;
		Module1.ConstructLanguageSupport(&languageSupport);
		Exception load = new Exception("load");
		try
		{
			Module1.Cleanup(&languageSupport, load);
		}
		catch (c.ModuleLoadExceptionHandlerException failure)
		{
			Recorder.Current.Record((failure.InnerException == load) + failure.NestedException.Message);
		}
		// Moving the end back removes the throwing entry, so the unload does not run it again.
		Module1.__onexitend_app_domain = Module1.__onexitbegin_app_domain;
	}

	[Fact]
	public void CleanupFailureKeepsBothExceptions()
	{
		Assert.Equal(new[] { "Trueexit function" }, RunInNewDomain(FailCleanup).Seen);
	}

	static void First()
	{
		Recorder.Current.Record("first");
	}

	static void Second()
	{
		Recorder.Current.Record("second");
	}

	static void Process()
	{
		Recorder.Current.Record("process");
	}

	static unsafe void StartWithExitFunctions()
	{
		// This module starts the native runtime, as it does in the default domain.
		Module1.InitializeNativeRuntime();
		Module1.__onexitend_app_domain = Append(Module1.__onexitend_app_domain, &First);
		Module1.__onexitend_app_domain = Append(Module1.__onexitend_app_domain, &Second);
		Module1.__onexitend_m = Append(Module1.__onexitend_m, &Process);
		// This handler is subscribed after the start's own registration, so it runs later in the
		// same unload. Its second DomainUnload checks that a stop that has already run does
		// nothing more.
		AppDomain.CurrentDomain.DomainUnload += (sender, e) =>
		{
			Module1.DomainUnload(null, EventArgs.Empty);
			Recorder.Current.Record($"{Module1.domainRefCount} {Module1.HasPendingInitialization()} {Module1.__scrt_current_native_startup_state} {Module1.__onexitbegin_m == null && Module1.__onexitbegin_app_domain == null} {Module1.GetLockHandle() == null} {Module1.TryEnterLock()} {Module1.TryExitLock()}");
		};
	}

	[Fact]
	public void UnloadStopsTheModuleOnce()
	{
		// The domain list runs newest first, then the process list; afterwards both lists are
		// null, the lock is gone, and entering or leaving it fails.
		Assert.Equal(new[] { "second", "first", "process", "0 True uninitialized True True False False" }, RunInNewDomain(StartWithExitFunctions).Seen);
	}

	[Fact]
	public void LockCountsItsReferences()
	{
		// The expected counts are relative to the starting value, so references held by the module
		// do not matter.
		int references = Module1.lockRefCount;
		Assert.True(Module1.CreateLock());
		Assert.Equal(references + 1, Module1.lockRefCount);
		object lockObject = Module1.GetLockObject();
		Assert.True(Module1.TryEnterLock());
		Assert.True(Monitor.IsEntered(lockObject));
		Assert.True(Module1.TryExitLock());
		Assert.False(Monitor.IsEntered(lockObject));
		Module1.DestroyLock();
		Assert.Equal(references, Module1.lockRefCount);
		// A DestroyLock that does not reach zero keeps the lock object.
		Assert.Same(lockObject, Module1.GetLockObject());
	}
}
