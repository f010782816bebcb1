/*
 * Calls Module1's helpers directly, on stack storage or blocks from @new, and checks the results
 * by reading the raw bytes of holders and buffers. Each block taken from @new or Allocate goes
 * back through delete, FreeMemory or a scalar delete with flag 1. The destroyed list is static, so
 * it is shared by every test that passes Destroy to the array destructor.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Xunit;
using Helper = GenTLConsumerImplHelper;
using HelperInternal = GenTLConsumerImplHelper.Internal;

public unsafe class HelperTests
{
	[Fact]
	public void GrabStatusMapsToItsTwin()
	{
		Assert.Equal(Blaze.GrabResultStatus.Ok, Module1.ConvertGrabResultStatus(Helper.GrabResult.GrabResultStatus.Ok));
		Assert.Equal(Blaze.GrabResultStatus.Failed, Module1.ConvertGrabResultStatus(Helper.GrabResult.GrabResultStatus.Failed));
		Assert.Equal(Blaze.GrabResultStatus.Timeout, Module1.ConvertGrabResultStatus(Helper.GrabResult.GrabResultStatus.Timeout));
		Assert.Equal(Blaze.GrabResultStatus.Stopped, Module1.ConvertGrabResultStatus(Helper.GrabResult.GrabResultStatus.Stopped));
		// 4 is one past the last member, and it reaches the conversion because the cast does no
		// range check.
		Assert.Throws<Blaze.CameraException>(() => Module1.ConvertGrabResultStatus((Helper.GrabResult.GrabResultStatus)4));
	}

	[Fact]
	public void GrabCallbackRootKeepsTheDelegate()
	{
		Blaze.ImageGrabbedNative callback = () => { };
		ImageGrabbedRoot root;
		Module1.ConstructImageGrabbedRoot(&root, callback);
		Assert.Same(callback, Module1.GetImageGrabbedTarget(&root));
		Module1.FreeImageGrabbedRoot(&root);
		// Freeing the root clears all eight of its bytes.
		Assert.Equal(0L, *(long*)&root);
	}

	[Fact]
	public void ScalarDeleteOfTheRootFreesItsStorageOnlyWithBitZero()
	{
		ImageGrabbedRoot root;
		Module1.ConstructImageGrabbedRoot(&root, () => { });
		// With bit zero clear, the scalar delete returns the same pointer and clears the root but
		// leaves the stack storage alone; with 1 it also frees the @new block.
		Assert.True(&root == Module1.ScalarDeleteImageGrabbedRoot(&root, 0));
		Assert.Equal(0L, *(long*)&root);
		ImageGrabbedRoot* owned = (ImageGrabbedRoot*)Module1.@new(8);
		Module1.ConstructImageGrabbedRoot(owned, () => { });
		Module1.ScalarDeleteImageGrabbedRoot(owned, 1);
	}

	[Fact]
	public void WideCharCountIsTheUtf16CountPlusTheTerminator()
	{
		// The six bytes hold one two-byte sequence, so they make five UTF-16 units, and the
		// terminator brings the count to six.
		sbyte* text = stackalloc sbyte[] { 0x68, unchecked((sbyte)0xC3), unchecked((sbyte)0xA9), 0x6C, 0x6C, 0x6F };
		Assert.Equal(6uL, Module1.GetWideCharCount(text, 6));
		// A length above int.MaxValue is out of range before any byte is read.
		Assert.Throws<ArgumentOutOfRangeException>(() => Module1.GetWideCharCount(text, (ulong)int.MaxValue + 1));
		// 0x28 is not a continuation byte, so the sequence that starts at text[1] becomes invalid.
		text[2] = 0x28;
		Assert.Throws<ArgumentException>(() => Module1.GetWideCharCount(text, 6));
	}

	[Fact]
	public void TextBuffersHoldNativeStorage()
	{
		msclr.interop.details.CharBuffer chars;
		Module1.ConstructCharBuffer(&chars, 4);
		sbyte* storage = Module1.GetCharBuffer(&chars);
		storage[3] = 7;
		// Release hands the storage to the caller and leaves the holder empty, so the caller must
		// free it with FreeMemory.
		Assert.True(storage == Module1.ReleaseCharBuffer(&chars));
		Assert.True(Module1.GetCharBuffer(&chars) == null);
		Module1.FreeMemory(storage);
		msclr.interop.details.WideCharBuffer wide;
		Module1.ConstructWideCharBuffer(&wide, 4);
		Module1.GetWideCharBuffer(&wide)[3] = 'x';
		Module1.DestroyWideCharBuffer(&wide);
		// 2^63 wide characters cannot be allocated; the buffer stays null and nothing is thrown.
		Module1.ConstructWideCharBuffer(&wide, (ulong)long.MaxValue + 1);
		Assert.True(Module1.GetWideCharBuffer(&wide) == null);
	}

	[Fact]
	public void FormatLongWritesTheDigitsThatFit()
	{
		sbyte* buffer = stackalloc sbyte[9];
		// "-255" with its terminator takes 5 bytes and fits in 9, but the 11 characters of
		// int.MinValue plus the terminator do not.
		Assert.Equal(0, Module1.FormatLong(-255, (a.jm*)buffer, 10));
		Assert.Equal("-255", new string(buffer));
		Assert.NotEqual(0, Module1.FormatLong(int.MinValue, (a.jm*)buffer, 10));
		Assert.Equal("", new string(buffer));
	}

	[Fact]
	public void AllocationSplitsAt4096Bytes()
	{
		Assert.True(Module1.AllocateBlock(0) == null && Module1.Allocate((std.ik*)null, 0) == null);
		Assert.True(Module1.Allocate((std.ia*)null, 0) == null && Module1.Allocate((std.ix*)null, 0) == null);
		Assert.True(Module1.Allocate((std.kp*)null, 0) == null && Module1.Allocate((std.kr*)null, 0) == null);
		// With 100, the blocks range from 4000 to 20800 bytes, so some fall on each side of 4096.
		// The smallest block is count * 40 bytes, which makes the last byte written valid for
		// every block.
		foreach (ulong count in new ulong[] { 1, 100 })
		{
			byte*[] blocks =
			{
				(byte*)Module1.AllocateBytes(count * 40), (byte*)Module1.AllocateBlock(count * 48), (byte*)Module1.Allocate((std.ik*)null, count * 48),
				(byte*)Module1.Allocate((std.ia*)null, count), (byte*)Module1.Allocate((std.ix*)null, count),
				(byte*)Module1.Allocate((std.kp*)null, count * 2), (byte*)Module1.Allocate((std.kr*)null, count)
			};
			foreach (byte* block in blocks)
			{
				block[count * 40 - 1] = 1;
				Module1.delete(block, 0);
			}
		}
	}

	[Fact]
	public void ArraySizesStopAtMaxSize()
	{
		// Three elements at 48, 208, 24 and 40 bytes each.
		Assert.Equal(new ulong[] { 144, 624, 72, 120 }, new[] { Module1.GetNodeArrayBytes(3), Module1.GetCameraArrayBytes(3), Module1.GetBufferArrayBytes(3), Module1.GetListNodeArrayBytes(3) });
		Assert.Throws<OutOfMemoryException>(() => Module1.GetNodeArrayBytes(Module1.MaxSize((std.ia*)null) + 1));
		Assert.Throws<OutOfMemoryException>(() => Module1.GetCameraArrayBytes(Module1.MaxSize((std.ix*)null) + 1));
		Assert.Throws<OutOfMemoryException>(() => Module1.GetBufferArrayBytes(Module1.MaxSize((std.kp*)null) + 1));
		Assert.Throws<OutOfMemoryException>(() => Module1.GetListNodeArrayBytes(Module1.MaxSize((std.kr*)null) + 1));
		// The cast gives the lambda a value to return, since a pointer cannot be boxed for
		// Assert.Throws.
		Assert.Throws<OutOfMemoryException>(() => (IntPtr)Module1.Allocate((std.ia*)null, Module1.MaxSize((std.ia*)null) + 1));
		Assert.Throws<OutOfMemoryException>(() => (IntPtr)Module1.Allocate((std.ix*)null, Module1.MaxSize((std.ix*)null) + 1));
		Assert.Throws<OutOfMemoryException>(() => (IntPtr)Module1.Allocate((std.kp*)null, Module1.MaxSize((std.kp*)null) + 1));
		Assert.Throws<OutOfMemoryException>(() => (IntPtr)Module1.Allocate((std.kr*)null, Module1.MaxSize((std.kr*)null) + 1));
	}

	[Fact]
	public void HoldersOwnTheirObject()
	{
		std.InternalObjectPtr objectHolder;
		Module1.ConstructInternalObjectPtr(&objectHolder);
		HelperInternal.InternalObject* internalObject = (HelperInternal.InternalObject*)Module1.@new(16);
		Module1.ResetInternalObject(&objectHolder, internalObject);
		Module1.ResetInternalObject(&objectHolder, (HelperInternal.InternalObject*)Module1.@new(16));
		// The second reset replaced the first object, so the holder is neither empty nor pointing
		// at it.
		Assert.False(*(long*)&objectHolder == 0 || *(HelperInternal.InternalObject**)&objectHolder == internalObject);
		Module1.DestroyInternalObjectPtr(&objectHolder);
		Module1.DeleteInternalObject(null, (HelperInternal.InternalObject*)Module1.@new(16));
		Module1.ScalarDeleteInternalObject((HelperInternal.InternalObject*)Module1.@new(16), 1);

		std.BufferSetPtr source, target;
		HelperInternal.BufferSet* bufferSet = (HelperInternal.BufferSet*)Module1.@new(56);
		Module1.ConstructBufferSetPtr(&source, bufferSet);
		Module1.ConstructBufferSetPtr(&target, (HelperInternal.BufferSet*)Module1.@new(56));
		// A self-move keeps the pointer in place.
		Module1.MoveAssignBufferSetPtr(&source, &source);
		Assert.True(Module1.GetBufferSet(&source) == bufferSet);
		// The move leaves the source null and gives the target the source's object.
		Module1.MoveAssignBufferSetPtr(&target, &source);
		Assert.True(Module1.GetBufferSetPointer(&source) == null && Module1.GetBufferSet(&target) == bufferSet);
		Assert.True(Module1.ReleaseBufferSetPtr(&target) == bufferSet);
		Assert.True(Module1.GetBufferSet(&target) == null);
		Module1.ResetBufferSetPtr(&target, bufferSet);
		Module1.DestroyBufferSetPtr(&target);
		Module1.DeleteBufferSet(null, (HelperInternal.BufferSet*)Module1.@new(56));
		Module1.ScalarDeleteBufferSet((HelperInternal.BufferSet*)Module1.@new(56), 1);
		Module1.ScalarDeleteDynamicLib((HelperInternal.CDynamicLib*)Module1.@new(40), 1);
		Module1.ScalarDeleteCameraInfo((Helper.CameraInfo*)Module1.@new(192), 1);
		std.StringPair* text = (std.StringPair*)Module1.@new(32);
		Module1.ConstructPair(text, default(std._Zero_then_variadic_args_t));
		// The pair is built in place and then deleted through the string type.
		Module1.ScalarDeleteString((std.basic_string*)text, 1);
	}

	[Fact]
	public void MethodTokenResolvesToACallablePointer()
	{
		int token = typeof(Module1).GetMethod("MaxOffset", BindingFlags.Static | BindingFlags.NonPublic).MetadataToken;
		// The metadata token of a private static method becomes a function pointer that can be
		// called directly.
		delegate*<long> maxOffset = (delegate*<long>)Module1.ResolveMethodPointer((delegate*<void*>)token);
		Assert.Equal(long.MaxValue, maxOffset());
	}

	static readonly List<int> destroyed = new List<int>();

	static void Destroy(void* element)
	{
		destroyed.Add(*(int*)element);
	}

	[Fact]
	public void ArrayDestructorRunsLastElementFirst()
	{
		int* elements = stackalloc int[] { 1, 2, 3 };
		// Elements are passed last first, so the list fills as 3, 2, 1.
		Module1.__ehvec_dtor(elements, sizeof(int), 3, &Destroy);
		Assert.Equal(new[] { 3, 2, 1 }, destroyed);
	}
}
