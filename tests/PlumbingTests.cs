/*
 * Exercises the small container and pointer helpers on stack values and Allocate blocks, and
 * checks each result against plain pointer arithmetic or raw bytes.
 */
using Xunit;
using Helper = GenTLConsumerImplHelper;

public unsafe class PlumbingTests
{
	[Fact]
	public void StringIteratorReadsMovesAndSetsItsPosition()
	{
		sbyte* text = stackalloc sbyte[8];
		long storage;
		// The iterator lives in the eight bytes of a long, and its position starts at text.
		std.StringConstIterator* iterator = Module1.ConstructStringConstIterator((std.StringConstIterator*)&storage, text, null);
		Assert.True(Module1.GetIteratorPointer(iterator) == text);
		Assert.True(Module1.SeekIteratorPointer(iterator, 3) == text + 3);
		sbyte* position = text + 5;
		Module1.SetStringIterator(iterator, &position);
		Assert.True(Module1.GetIteratorPointer(iterator) == text + 5);
	}

	[Fact]
	public void ContainersAreBuiltAndTornDownOnTheNativeSide()
	{
		// A string element is constructed from another in raw storage that still holds garbage.
		std.hm* storage = Module1.Allocate((std.ia*)null, 2);
		// The 96 bytes, two 48-byte elements, are filled with 0xAB so that the copy cannot rely on
		// zeroed memory.
		for (int i = 0; i < 96; i++)
		{
			((byte*)storage)[i] = 0xAB;
		}
		std.StringPair* source = (std.StringPair*)storage;
		Module1.ConstructPair(source, default(std._Zero_then_variadic_args_t));
		std.basic_string* element = (std.basic_string*)((byte*)storage + 48);
		Module1.ConstructElement((std.ia*)null, element, (std.basic_string*)source);
		// The copy matches its source in the first two longs.
		Assert.Equal(((long*)source)[0], ((long*)element)[0]);
		Assert.Equal(((long*)source)[1], ((long*)element)[1]);
		Module1.DestroyElement((std.ia*)null, element);
		Module1.DestroyStringData((std.StringStorage*)source);
		Module1.delete(storage, 96);

		Helper.CameraList* lists = (Helper.CameraList*)Module1.Allocate((std.ix*)null, 1);
		// One 208-byte element has room for a second list at offset 64.
		Helper.CameraList* copy = (Helper.CameraList*)((byte*)lists + 64);
		Assert.True(Module1.ConstructCameraList(lists) == lists);
		Assert.True(Module1.ConstructCameraList(copy, lists) == copy);
		Module1.DestroyCameraList(copy);
		Module1.DestroyCameraList(lists);
		Module1.delete(lists, 208);
	}

	[Fact]
	public void PointerHelpersComputeFromTheirArguments()
	{
		ulong low = 1, high = 0x8000000000000000;
		Assert.True(Module1.Max(&low, &high) == &high && Module1.Max(&high, &low) == &high);
		Assert.True(Module1.Min(&low, &high) == &low && Module1.Min(&high, &low) == &low);
		Assert.True(Module1.Less(null, (Helper.ft**)&low, (Helper.ft**)&high));
		Assert.False(Module1.Less(null, (Helper.ft**)&high, (Helper.ft**)&low));
		Module1.Swap(&low, &high);
		Assert.True(low == 0x8000000000000000 && high == 1);
		sbyte* first = (sbyte*)16, last = (sbyte*)40;
		// 40 - 16 gives 24.
		Assert.Equal(24L, Module1.Distance(&first, &last));
		Assert.True(Module1.Dereference(&last) == last);
		std.km* old = (std.km*)1, replacement = (std.km*)2;
		Assert.True(Module1.Exchange(&old, &replacement) == (std.km*)1 && old == replacement);
		long iterator = 5, parent = 9;
		// The iterator takes the parent's value, 9, and a null parent writes 0.
		Module1.AdoptIteratorParent((std._Iterator_base12*)&iterator, (std._Container_base12*)&parent);
		Assert.Equal(9L, iterator);
		Module1.AdoptIteratorParent((std._Iterator_base12*)&iterator, null);
		Assert.Equal(0L, iterator);
	}
}
