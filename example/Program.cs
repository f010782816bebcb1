/*
 * Reading Module1.isInitialized is the first touch of Module1, so its static constructor has
 * already started the module when that line prints. Each later block builds what it needs on the
 * stack or with @new, uses it, and hands it back before the next block. Five arguments are
 * required, and all but the second must be integers, or the indexing or int.Parse throws.
 */
using System;
using System.Text;
using Helper = GenTLConsumerImplHelper;
using HelperInternal = GenTLConsumerImplHelper.Internal;

// The library's example: its first use of Module1 starts the module, as any caller's does; then
// each of its helpers runs once, on the input from the command line where it takes one, and
// what came back is printed.
// Arguments: a native grab status, a text, a number and its radix, and an element count.
internal static unsafe class Program
{
	/// <summary>
	/// __ehvec_dtor passes each element's address, last element first, so the line reads " 3 2 1".
	/// </summary>
	private static void Destroy(void* element)
	{
		Console.Write($" {*(int*)element}");
	}

	private static void Main(string[] args)
	{
		Console.WriteLine($"module start: initialized={Module1.isInitialized} pending={Module1.HasPendingInitialization()} default domain={Module1.GetDomainFlag()} exit lists={Module1.__exit_list_size_m}/{Module1.__exit_list_size_app_domain}");
		// CreateLock adds one to lockRefCount and DestroyLock takes it away, so the printed count
		// is the count from before CreateLock.
		bool created = Module1.CreateLock();
		bool entered = Module1.TryEnterLock();
		bool exited = Module1.TryExitLock();
		Module1.DestroyLock();
		Console.WriteLine($"module lock: created={created} entered={entered} exited={exited} references={Module1.lockRefCount}");

		// The number is cast with no range check; a value outside the four members, such as 4,
		// makes the conversion throw CameraException.
		Console.WriteLine($"grab status {args[0]}: {Module1.ConvertGrabResultStatus((Helper.GrabResult.GrabResultStatus)int.Parse(args[0]))}");

		ImageGrabbedRoot root;
		Blaze.ImageGrabbedNative callback = () => Console.WriteLine("grab callback root: the delegate came back and was called");
		Module1.ConstructImageGrabbedRoot(&root, callback);
		Module1.GetImageGrabbedTarget(&root)();
		Module1.FreeImageGrabbedRoot(&root);

		fixed (byte* text = Encoding.UTF8.GetBytes(args[1]))
		{
			// GetBytes adds no terminator, so the byte count is passed separately; the result is
			// the UTF-16 count plus one, and invalid UTF-8 throws ArgumentException.
			Console.WriteLine($"text \"{args[1]}\": {Module1.GetWideCharCount((sbyte*)text, (ulong)Encoding.UTF8.GetByteCount(args[1]))} wide characters with the terminator");
			long iterator;
			// The iterator lives in the eight bytes of a long; moving it by 1 yields the address
			// one byte past the start of the text.
			sbyte* position = Module1.SeekIteratorPointer(Module1.ConstructStringConstIterator((std.StringConstIterator*)&iterator, (sbyte*)text, null), 1);
			Console.WriteLine($"string iterator moved by 1: at byte {position - (sbyte*)text} of the text, which is 0x{(byte)*position:x2}");
		}
		sbyte* digits = stackalloc sbyte[9];
		// If the digits and terminator do not fit in the nine bytes, the code is nonzero and the
		// buffer holds an empty string.
		int code = Module1.FormatLong(int.Parse(args[2]), (a.jm*)digits, int.Parse(args[3]));
		Console.WriteLine($"{args[2]} in radix {args[3]}: \"{new string(digits)}\", code {code}");

		ulong count = ulong.Parse(args[4]);
		// count is in 48-byte elements, so 3 gives 144 bytes; zero gives null, and a count above
		// MaxSize throws OutOfMemoryException.
		void* nodes = Module1.Allocate((std.ia*)null, count);
		Console.WriteLine($"{count} nodes: {Module1.GetNodeArrayBytes(count)} bytes at 0x{(ulong)nodes:x}");
		Module1.delete(nodes, 0);

		std.BufferSetPtr holder;
		HelperInternal.BufferSet* bufferSet = (HelperInternal.BufferSet*)Module1.@new(56);
		Module1.ConstructBufferSetPtr(&holder, bufferSet);
		// Release hands the pointer out and leaves the holder null; Reset gives it back so that
		// Destroy frees it.
		bool released = Module1.ReleaseBufferSetPtr(&holder) == bufferSet && Module1.GetBufferSet(&holder) == null;
		Module1.ResetBufferSetPtr(&holder, bufferSet);
		Module1.DestroyBufferSetPtr(&holder);
		Console.WriteLine($"buffer set holder: released={released}, reset and destroyed");

		int token = typeof(Module1).GetMethod("MaxOffset", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).MetadataToken;
		Console.WriteLine($"method 0x{token:x8} called through its pointer: {((delegate*<long>)Module1.ResolveMethodPointer((delegate*<void*>)token))()}");

		Console.Write("array destructor:");
		int* elements = stackalloc int[] { 1, 2, 3 };
		Module1.__ehvec_dtor(elements, sizeof(int), 3, &Destroy);
		Console.WriteLine();

		// The stop runs again at process exit, where it does nothing.
		Module1.DomainUnload(null, EventArgs.Empty);
		Console.WriteLine($"module stop: pending={Module1.HasPendingInitialization()} lock={(Module1.GetLockHandle() == null ? "released" : "kept")} references={Module1.domainRefCount}");
	}
}
