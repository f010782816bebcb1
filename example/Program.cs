using System;

// The library's example: its first use of Module1 starts the module, as any caller's does; then
// each job of the module runs once and what came back is printed.
internal static class Program
{
	private static void Main(string[] args)
	{
		Console.WriteLine($"1. module start: initialized={Module1.isInitialized} pending={Module1.HasPendingInitialization()} default domain={Module1.GetDomainFlag()} exit lists={Module1.bbt}/{Module1.__exit_list_size_app_domain}");
		bool created = Module1.CreateLock();
		bool entered = Module1.TryEnterLock();
		bool exited = Module1.TryExitLock();
		Module1.DestroyLock();
		Console.WriteLine($"3. module lock: created={created} entered={entered} exited={exited} references={Module1.lockRefCount}");
		// The stop runs again at process exit, where it does nothing.
		Module1.DomainUnload(null, EventArgs.Empty);
		Console.WriteLine($"2. module stop: pending={Module1.HasPendingInitialization()} lock={(Module1.GetLockHandle() == null ? "released" : "kept")} references={Module1.azm}");
	}
}
