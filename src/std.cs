// The C++ library's types that Module1 uses: the native side owns their layout, so a type that
// the module only points at is empty, and a holder that it reads or writes has that size.
using System.Runtime.InteropServices;

namespace std
{
	internal struct _Container_base0 { }
	/// <summary>
	/// One pointer wide. AdoptIteratorParent copies this value into an _Iterator_base12, or writes
	/// zero there when the parent is null.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Container_base12 { }
	internal struct _Fake_allocator { }
	internal struct _Fake_proxy_ptr_impl { }
	internal struct _Iterator_base0 { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct _Iterator_base12 { }
	internal struct _One_then_variadic_args_t { }
	internal struct _Zero_then_variadic_args_t { }
	internal struct PartList { }
	internal struct CameraIteratorBase { }
	/// <summary>
	/// Sixteen bytes, twice the size of the single-pointer holders.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Size = 16)]
	internal struct exception_ptr { }
	internal struct basic_string { }
	internal struct fj
	{
		internal struct _Sentry_base { }
		internal struct sentry { }
	}
	internal struct fm { }
	internal struct PartIterator { }
	internal struct PartListIterator { }
	internal struct CameraListIterator { }
	internal struct CameraListConstIterator { }
	internal struct CameraVector { }
	internal struct VectorMutableIterator { }
	internal struct VectorConstIterator { }
	internal struct gd { }
	internal struct gl { }
	/// <summary>
	/// The tests keep one in a long; it can be read, moved by an offset and set to a new position.
	/// </summary>
	internal struct StringConstIterator { }
	internal struct hk { }
	internal struct CameraVectorStorage { }
	internal struct hm { }
	internal struct VectorStorage { }
	internal struct StringPair { }
	internal struct StringStorage
	{
		internal struct _Bxty { }
	}
	internal struct VectorIteratorBase { }
	internal struct StringIterator { }
	/// <summary>
	/// In Allocate this tag means 48-byte elements, so 3 elements take 144 bytes.
	/// </summary>
	internal struct ia { }
	internal struct ik { }
	internal struct iw { }
	/// <summary>
	/// In Allocate this tag means 208-byte elements, so 3 elements take 624 bytes.
	/// </summary>
	internal struct ix { }
	internal struct iy { }
	internal struct jh { }
	internal struct ji { }
	internal struct jq { }
	internal struct jw { }
	internal struct jx { }
	internal struct kb { }
	internal struct kc { }
	internal struct ListIteratorWrapper { }
	internal struct ke { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct InternalObjectPtr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct BufferSetPtr { }
	internal struct km { }
	internal struct ListStorage { }
	/// <summary>
	/// In Allocate this tag means 24-byte elements, so 3 elements take 72 bytes.
	/// </summary>
	internal struct kp { }
	internal struct ListIterator { }
	/// <summary>
	/// In Allocate this tag means 40-byte elements, so 3 elements take 120 bytes.
	/// </summary>
	internal struct kr { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct kv { }
	internal struct kw { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct kx { }
	internal struct ky { }
	internal struct CharStorage { }
	internal struct ld { }
	internal struct lg { }
	internal struct lh { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct lm { }
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct lp { }
	internal struct BufferVectorStorage { }
	internal struct lr { }
	internal struct lu { }
	internal struct lx { }
	internal struct lz { }
	internal struct mc { }
}
