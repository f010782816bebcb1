using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Resources;
using System.Threading;
using GenApiLib = GenApi_3_1_Basler_pylon_v5_1;
using GenICamLib = GenICam_3_1_Basler_pylon_v5_1;
using Helper = GenTLConsumerImplHelper;
using HelperInternal = GenTLConsumerImplHelper.Internal;

internal partial class Module1
{
	/// <summary>
	/// DomainUnload sets this to 1 with Interlocked.Exchange, so only the first unload event after
	/// a reset does any teardown. ResetUninitializedFlag puts it back to 0. FixedAddressValueType
	/// keeps each of these statics at one fixed address.
	/// </summary>
	[FixedAddressValueType]
	internal static int isUninitialized;

	/// <summary>
	/// One of four stage progress markers of type c.Progress (first to fourth). Each is set back to
	/// c.Progress.None by its own Reset method.
	/// </summary>
	[FixedAddressValueType]
	internal static c.Progress secondStageProgress;

	[FixedAddressValueType]
	internal static c.Progress fourthStageProgress;

	/// <summary>
	/// DomainUnload ignores unload events while this is 0. ResetInitializedFlag clears it.
	/// </summary>
	[FixedAddressValueType]
	internal static int isInitialized;

	/// <summary>
	/// Set back to false by ResetNativeFlag.
	/// </summary>
	[FixedAddressValueType]
	internal static bool nativeInitializedFlag;

	[FixedAddressValueType]
	internal static c.Progress firstStageProgress;

	[FixedAddressValueType]
	internal static c.Progress thirdStageProgress;

	// This field and __onexitbegin_app_domain are void*: Mono aborts on a pointer to a function pointer.
	[FixedAddressValueType]
	internal unsafe static void* __onexitend_app_domain;

	/// <summary>
	/// Holds the IntPtr of the lock object's GCHandle as a raw pointer, and null means no lock
	/// exists. GetLockHandle rebuilds a GCHandle from it, and SetLockObject nulls it before
	/// AllocateLockHandle stores a new one.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* lockHandle;

	/// <summary>
	/// Counts CreateLock calls not yet matched by DestroyLock. AddLockReference restarts it at 0
	/// whenever it has to create the lock object, and RemoveLockReference frees the handle when it
	/// falls to 0.
	/// </summary>
	[FixedAddressValueType]
	internal static int lockRefCount;

	/// <summary>
	/// Capacity of the app-domain exit list in entries. _initatexit_app_domain sets it to 32 for a
	/// 256-byte block, which is 8 bytes per entry.
	/// </summary>
	[FixedAddressValueType]
	internal static ulong __exit_list_size_app_domain;

	/// <summary>
	/// Start of the app-domain exit list, kept in EncodePointer form. _initatexit_app_domain sets
	/// the begin and end fields to the same encoded value.
	/// </summary>
	[FixedAddressValueType]
	internal unsafe static void* __onexitbegin_app_domain;

	/// <summary>
	/// Kernel32 inverse of EncodePointer. Values stored in the exit-list begin and end fields must
	/// pass through it before they are used as addresses.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DllImport("KERNEL32.dll", EntryPoint = "DecodePointer")]
	public unsafe static extern void* DecodePointer(void* _Ptr);

	/// <summary>
	/// Kernel32 call that returns an encoded form of a pointer instead of the raw address.
	/// _initatexit_m and _initatexit_app_domain store their list pointers only in this form.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[DllImport("KERNEL32.dll", EntryPoint = "EncodePointer")]
	public unsafe static extern void* EncodePointer(void* _Ptr);

	/// <summary>
	/// Native destructor for HelperInternal.CDynamicLib. ScalarDeleteDynamicLib calls it before it
	/// optionally frees the 40-byte object.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyDynamicLib(HelperInternal.CDynamicLib* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyBase(GenApiLib.IBase* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CheckBase(GenApiLib.IBase* self);

	/// <summary>
	/// Builds a GenApi float pointer from node inside the caller's storage at self and returns
	/// self. DestroyFloatPtr is the matching teardown for the same storage.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.CFloatPtr* ConstructFloatPtr(GenApiLib.CFloatPtr* self, GenApiLib.IBase* node);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyFloatPtr(GenApiLib.CFloatPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyGenICamItem(GenICamLib.fl* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyStdItem(std.fm* self);

	/// <summary>
	/// Also reached through DestroyHeapAllocator, which passes a HeapAllocator pointer retyped as
	/// BufferAllocator at the same address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyBufferAllocator(Helper.BufferAllocator* self);

	/// <summary>
	/// Default-construct overload for a CameraInfo in caller storage. The two-pointer overload
	/// further down copies from another instance instead.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.CameraInfo* ConstructCameraInfo(Helper.CameraInfo* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyMatch(Helper.aa.__l2.Match* self);

	/// <summary>
	/// Called by ScalarDeleteCameraInfo and by the std.ix DestroyElement overload. Both pass the
	/// element's own address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyCameraInfo(Helper.CameraInfo* self);

	/// <summary>
	/// Copy-construct overload that initialises self from other. The std.ix ConstructElement
	/// overload forwards to it when filling camera-info storage.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.CameraInfo* ConstructCameraInfo(Helper.CameraInfo* self, Helper.CameraInfo* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.CameraInfo* AssignCameraInfo(Helper.CameraInfo* self, Helper.CameraInfo* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.aa.__l2.Match* AssignMatch(Helper.aa.__l2.Match* self, Helper.aa.__l2.Match* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.CBlazeCamera* ConstructBlazeCamera(Helper.CBlazeCamera* self);

	/// <summary>
	/// DestroyBlazeCameraEx also ends here, after retyping a Native.CBlazeCameraEx pointer as its
	/// CBlazeCamera base at the same address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyBlazeCamera(Helper.CBlazeCamera* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool EnumerationPtrIsValid(GenApiLib.CEnumerationPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.IEnumeration* EnumerationPtrGet(GenApiLib.CEnumerationPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyEnumerationPtr(GenApiLib.CEnumerationPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.CEnumerationPtr* ConstructEnumerationPtr(GenApiLib.CEnumerationPtr* self, GenApiLib.IBase* node);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.IBoolean* BooleanPtrGet(GenApiLib.CBooleanPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyBooleanPtr(GenApiLib.CBooleanPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.CBooleanPtr* ConstructBooleanPtr(GenApiLib.CBooleanPtr* self, GenApiLib.IBase* node);

	/// <summary>
	/// The part-iterator externs each work on a std.PartIterator in place: compare two, advance one
	/// and get back the same pointer, or dereference one to a Helper.PartInfo pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ComparePartIterators(std.PartIterator* self, std.PartIterator* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.PartIterator* AdvancePartIterator(std.PartIterator* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.PartInfo* DereferencePartIterator(std.PartIterator* self);

	/// <summary>
	/// PartListBegin and PartListEnd write their iterator into the caller-supplied result and
	/// return that same pointer, so the caller provides the iterator storage.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.PartListIterator* PartListBegin(std.PartList* self, std.PartListIterator* result);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.PartListIterator* PartListEnd(std.PartList* self, std.PartListIterator* result);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ClearPartList(std.PartList* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static extern bool QueryNativeState();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.CameraListIterator* AdvanceCameraIterator(std.CameraListIterator* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.CameraInfo* DereferenceCameraIterator(std.CameraListIterator* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CompareCameraIterators(std.CameraListConstIterator* self, std.CameraListConstIterator* other);

	/// <summary>
	/// Reports the element count of a std.CameraVector as a ulong.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern ulong CameraListSize(std.CameraVector* self);

	/// <summary>
	/// Like the part-list calls, CameraListBegin and CameraListEnd fill the caller's result
	/// iterator and return it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.CameraListIterator* CameraListBegin(std.CameraVector* self, std.CameraListIterator* result);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.CameraListIterator* CameraListEnd(std.CameraVector* self, std.CameraListIterator* result);

	/// <summary>
	/// DestroyCameraList forwards here after retyping Helper.CameraList* as std.CameraVector*, so
	/// both views share one address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyCameraVector(std.CameraVector* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CommandPtrIsValid(GenApiLib.CCommandPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.ICommand* CommandPtrGet(GenApiLib.CCommandPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyCommandPtr(GenApiLib.CCommandPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.CCommandPtr* ConstructCommandPtr(GenApiLib.CCommandPtr* self, GenApiLib.IBase* node);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.IInteger* IntegerPtrGet(GenApiLib.CIntegerPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyIntegerPtr(GenApiLib.CIntegerPtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.CIntegerPtr* ConstructIntegerPtr(GenApiLib.CIntegerPtr* self, GenApiLib.IBase* node);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool ValuePtrIsValid(GenApiLib.CValuePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.IValue* ValuePtrGet(GenApiLib.CValuePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyValuePtr(GenApiLib.CValuePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.CValuePtr* ConstructValuePtr(GenApiLib.CValuePtr* self, GenApiLib.IBase* node);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyStdContainer(std.gd* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenICamLib.fl* ConstructGenICamItem(GenICamLib.fl* self, sbyte* text, int number, sbyte* source);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool NodePtrIsValid(GenApiLib.CNodePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.INode* NodePtrGet(GenApiLib.CNodePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.INode* NodePtrDereference(GenApiLib.CNodePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void AssignNodePtr(GenApiLib.CNodePtr* self, GenApiLib.IBase* node);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyNodePtr(GenApiLib.CNodePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.CNodePtr* ConstructNodePtr(GenApiLib.CNodePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenApiLib.IFloat* FloatPtrGet(GenApiLib.gf* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ReleaseFloatPtr(GenApiLib.gf* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyStdResource(std.gl* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* StringCStr(std.basic_string* self);

	/// <summary>
	/// Builds a string in self from a C string. The two-pointer overload that follows copies
	/// another string instead.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.basic_string* ConstructString(std.basic_string* self, sbyte* text);

	/// <summary>
	/// Copy-construct overload. The std.ia ConstructElement overload forwards to it for each string
	/// element.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.basic_string* ConstructString(std.basic_string* self, std.basic_string* other);

	/// <summary>
	/// Called by the std.ia DestroyElement overload and by ScalarDeleteString. The latter may then
	/// free the 32-byte object.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyString(std.basic_string* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.basic_string* AssignString(std.basic_string* self, std.basic_string* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.basic_string* AssignString(std.basic_string* self, sbyte* text);

	/// <summary>
	/// DestroySentry forwards here, treating the sentry as its _Sentry_base at the same address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroySentryBase(std.fj._Sentry_base* self);

	/// <summary>
	/// ConstructPartListIterator builds its iterator through this call at the same address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.PartIterator* ConstructPartIterator(std.PartIterator* self, Helper.PartInfo* part, std._Container_base0* container);

	/// <summary>
	/// Both ConstructCameraListIterator and ConstructCameraListConstIterator build their iterators
	/// through this one base constructor.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.CameraIteratorBase* ConstructCameraIteratorBase(std.CameraIteratorBase* self, std.hk* element, std.CameraVectorStorage* container);

	/// <summary>
	/// Shared by ConstructVectorConstIterator and ConstructVectorMutableIterator, so const and
	/// mutable iterators are built identically.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.VectorIteratorBase* ConstructVectorIteratorBase(std.VectorIteratorBase* self, std.hm* element, std.VectorStorage* container);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.StringConstIterator* AdvanceStringIterator(std.StringConstIterator* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* DereferenceStringIterator(std.StringConstIterator* self);

	/// <summary>
	/// ConstructStringConstIterator builds a const string iterator through this non-const
	/// constructor at the same address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.StringIterator* ConstructStringIterator(std.StringIterator* self, sbyte* position, std._Container_base0* container);

	/// <summary>
	/// Both DestroyStringPair and DestroyStringData end here, each retyping its argument as the
	/// buffer at the same address.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyStringBuffer(std.StringStorage._Bxty* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyGenApiItem(GenApiLib.jn* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern void NativeInitialize();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern void NativeTerminate();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.CameraList* InitializeCameraList(Helper.CameraList* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraOpen(Helper.ft* self, Helper.CameraInfo* info);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraClose(Helper.ft* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CameraIsOpen(Helper.ft* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CameraIsGrabbing(Helper.ft* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraStartGrab(Helper.ft* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraStopGrab(Helper.ft* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraAllocBuffers(Helper.ft* self, ulong count);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraReset(Helper.ft* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool NodeIsReadable(GenApiLib.CNodePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool NodeIsWritable(GenApiLib.CNodePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool NodeIsAvailable(GenApiLib.CNodePtr* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyStdHolder(std.jx* self);

	/// <summary>
	/// DestroyTree forwards here after retyping a std.jw pointer as std.ke.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyStdTree(std.ke* self);

	/// <summary>
	/// The entry point is ConstructCameraVectorCopy. This overload copies other into self and backs
	/// the copying ConstructCameraList.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", EntryPoint = "ConstructCameraVectorCopy")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.CameraVector* ConstructCameraVector(std.CameraVector* self, std.CameraVector* other);

	/// <summary>
	/// Default-construct overload. ConstructCameraList with a single argument builds its list
	/// through it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.CameraVector* ConstructCameraVector(std.CameraVector* self);

	/// <summary>
	/// Returns the raw character pointer behind a const string iterator. GetIteratorPointer and
	/// SeekIteratorPointer both read through it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern sbyte* StringIteratorUnwrap(std.StringConstIterator* self);

	/// <summary>
	/// Moves the iterator in place by a signed offset, so negative values step backward.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void StringIteratorSeek(std.StringIterator* self, long offset);

	/// <summary>
	/// The ConstructPair overloads build their pairs through these storage constructors:
	/// VectorStorage for std.iy, StringStorage for std.StringPair, CharStorage for std.lg,
	/// CameraVectorStorage for std.ji, BufferVectorStorage for std.lh, and ListStorage for std.lu
	/// and std.ld.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.VectorStorage* ConstructVectorStorage(std.VectorStorage* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.StringStorage* ConstructStringStorage(std.StringStorage* self);

	/// <summary>
	/// ReleaseHandle for std.lp calls this only when the stored pointer is nonzero.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ReleaseStdHandle(std.kc* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ListIterator* AdvanceListIterator(std.ListIterator* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ListIterator* ConstructListIterator(std.ListIterator* self, std.km* node, std.ListStorage* container);

	/// <summary>
	/// Every managed path that frees a HelperInternal.InternalObject calls this first and then
	/// frees 16 bytes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyInternalObject(HelperInternal.InternalObject* self);

	/// <summary>
	/// ReleaseHandle for std.lm calls this only for a nonzero stored pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void ReleaseStdObject(std.kb* self);

	/// <summary>
	/// Every managed delete path for HelperInternal.BufferSet runs this destructor and then frees
	/// 56 bytes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyBufferSet(HelperInternal.BufferSet* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CompareListIterators(std.ListIterator* self, std.ListIterator* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.hx* ConstructHelperObject(Helper.hx* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyHelperObject(Helper.hx* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.BufferVectorStorage* ConstructBufferVectorStorage(std.BufferVectorStorage* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.CharStorage* ConstructCharStorage(std.CharStorage* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.jw* ConstructStdTree(std.jw* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.CameraVectorStorage* ConstructCameraVectorStorage(std.CameraVectorStorage* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void StringIteratorSet(std.StringIterator* self, sbyte* position);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.ListStorage* ConstructListStorage(std.ListStorage* self);

	/// <summary>
	/// Returns a Buffer pointer that the std.kp DestroyElement overload discards.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern HelperInternal.BufferSet.Buffer* DestroyBuffer(HelperInternal.BufferSet.Buffer* self);

	/// <summary>
	/// FormatLong always passes 9 as the buffer size, so callers must supply at least 9 bytes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int _ltoa_s(int value, sbyte* buffer, ulong size, int radix);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenICamLib.gcstring* GcStringVectorIteratorDereference(GenICamLib.gcstring_vector.iterator* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenICamLib.gcstring_vector.iterator* GcStringVectorIteratorAdvance(GenICamLib.gcstring_vector.iterator* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyGcStringVector(GenICamLib.gcstring_vector* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenICamLib.gcstring_vector* ConstructGcStringVector(GenICamLib.gcstring_vector* self);

	/// <summary>
	/// Bound to libc malloc. ConstructCharBuffer and ConstructWideCharBuffer get their memory from
	/// it.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("libc", EntryPoint = "malloc")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* AllocateMemory(ulong size);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static extern bool CompareGcStringVectorIterators(GenICamLib.gcstring_vector.const_iterator* self, GenICamLib.gcstring_vector.const_iterator* other);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyGcString(GenICamLib.gcstring* self);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern GenICamLib.gcstring* ConstructGcString(GenICamLib.gcstring* self, sbyte* text);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __CxxUnregisterExceptionObject(void* exceptionObject, int rethrow);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern int __CxxQueryExceptionSize();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxDetectRethrow(void* exceptionPointers);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxRegisterExceptionObject(void* exceptionPointers, void* storage);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __CxxExceptionFilter(void* exceptionPointers, void* type, int adjectives, void* buildObject);

	/// <summary>
	/// Bound to libc free. Since free of a null pointer does nothing, destroying a CharBuffer after
	/// ReleaseCharBuffer zeroed it frees nothing.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("libc", EntryPoint = "free")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void FreeMemory(void* pointer);

	/// <summary>
	/// GetWideCharCount calls it with a null destination and a zero destination length, and treats
	/// the return value as the converted character count.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int MultiByteToWideChar(uint codePage, uint flags, sbyte* source, int sourceLength, char* destination, int destinationLength);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int WideCharToMultiByte(uint codePage, uint flags, char* source, int sourceLength, sbyte* destination, int destinationLength, sbyte* defaultChar, int* usedDefaultChar);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _invalid_parameter_noinfo_noreturn();

	/// <summary>
	/// Also bound to libc malloc. AllocateBytes, AllocateBlock and the typed Allocate overloads use
	/// it for nonzero requests below 4096 bytes.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("libc", EntryPoint = "malloc")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* @new(ulong size);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void _CxxThrowException(void* exceptionObject, _s__ThrowInfo* throwInfo);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrCopy(void* destination, void* source);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __ExceptionPtrDestroy(void* pointer);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void FreeMemory(void* pointer, ulong size);

	/// <summary>
	/// Bound to libc free. The scalar-deleting helpers and the smart-pointer helpers release
	/// objects through it and pass each object's byte size alongside the pointer.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("libc", EntryPoint = "free")]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void delete(void* pointer, ulong size);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_destroy(__std_exception_data* data);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void __std_exception_copy(__std_exception_data* source, __std_exception_data* destination);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* memmove(void* destination, void* source, ulong count);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern Helper.GrabResult* ConstructGrabResult(Helper.GrabResult* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void DestroyPartList(std.PartList* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.PartList* ConstructPartList(std.PartList* self, std.PartList* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.PartList* AssignPartList(std.PartList* self, std.PartList* other);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern std.PartList* ConstructPartList(std.PartList* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern HelperInternal.InternalObject* ConstructInternalObject(HelperInternal.InternalObject* self, Helper.ft* camera);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraConfigure(Helper.ft* self, void* data);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraConfigure(Helper.ft* self, ulong value);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraPrepare(Helper.ft* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraRelease(Helper.ft* self);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraGrabOne(Helper.ft* self, Helper.GrabResult* result, uint timeout);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void CameraGrabParts(Helper.ft* self, Helper.GrabResult* result, std.PartList* parts);

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal unsafe static extern void* _getFiberPtrId();

	/// <summary>
	/// UninitializeDefaultDomain calls this only while nativeRuntimeInitialized is true.
	/// </summary>
	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void _cexit();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void Sleep(uint milliseconds);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void abort();

	[SuppressUnmanagedCodeSecurity]
	[MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.Unmanaged)]
	internal static extern void __security_init_cookie();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern int __FrameUnwindFilter(_EXCEPTION_POINTERS* exceptionPointers);

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception_context();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal static extern void terminate();

	[SuppressUnmanagedCodeSecurity]
	[DllImport("Module1Native", CallingConvention = CallingConvention.Cdecl, SetLastError = true)]
	[MethodImpl(MethodImplOptions.Unmanaged)]
	internal unsafe static extern void** __current_exception();

	/// <summary>
	/// Placement form: it ignores _Size and returns _Where, so construction happens in memory the
	/// caller already owns.
	/// </summary>
	internal unsafe static void* @new(ulong _Size, void* _Where)
	{
		return _Where;
	}

	/// <summary>
	/// Passes the exception_ptr storage to the native runtime as an opaque block for release.
	/// </summary>
	internal unsafe static void DestroyExceptionPtr(std.exception_ptr* _This)
	{
		__ExceptionPtrDestroy((void*)_This);
	}

	/// <summary>
	/// Copy-assignment: the native copy writes _Rhs into _This, and returning _This lets calls
	/// chain.
	/// </summary>
	[SpecialName]
	internal unsafe static std.exception_ptr* AssignExceptionPtr(std.exception_ptr* _This, std.exception_ptr* _Rhs)
	{
		__ExceptionPtrCopy((void*)_This, (void*)_Rhs);
		return _This;
	}

	/// <summary>
	/// Upper bound for iterator offsets, always long.MaxValue.
	/// </summary>
	internal static long MaxOffset()
	{
		return long.MaxValue;
	}

	internal unsafe static void* AllocateBytes(ulong _Bytes)
	{
		return @new(_Bytes);
	}

	internal static ulong IdentityLength(ulong _Len)
	{
		return _Len;
	}

	/// <summary>
	/// The _Container_base0 and _Iterator_base0 hooks here have empty bodies, so orphaning,
	/// swapping and adopting iterators cost nothing for these containers.
	/// </summary>
	internal unsafe static void ContainerNoOp(std._Container_base0* _This)
	{
	}

	internal unsafe static void ContainerSwapNoOp(std._Container_base0* _This, std._Container_base0* other)
	{
	}

	internal unsafe static void AllocateContainerProxy(std._Container_base0* _This, std._Fake_allocator* allocator)
	{
	}

	internal unsafe static void AdoptIterator(std._Iterator_base0* _This, void* parent)
	{
	}

	/// <summary>
	/// Copies the first 8 bytes of the parent container into the iterator's first slot, or 0 when
	/// _Parent is null, which leaves the iterator with no parent.
	/// </summary>
	internal unsafe static void AdoptIteratorParent(std._Iterator_base12* _This, std._Container_base12* _Parent)
	{
		*(long*)_This = ((_Parent == null) ? 0L : (*(long*)_Parent));
	}

	/// <summary>
	/// Returns _This untouched, and the matching DestroyFakeProxy has an empty body.
	/// </summary>
	internal unsafe static std._Fake_proxy_ptr_impl* ConstructFakeProxy(std._Fake_proxy_ptr_impl* _This, std._Fake_allocator* allocator, std._Container_base0* container)
	{
		return _This;
	}

	internal unsafe static void DestroyFakeProxy(std._Fake_proxy_ptr_impl* _This)
	{
	}

	/// <summary>
	/// Returns how many wide characters a multibyte string of _count bytes needs, plus one extra
	/// slot. It throws on counts above int.MaxValue and on a failed conversion.
	/// </summary>
	internal unsafe static ulong GetWideCharCount(sbyte* _str, ulong _count)
	{
		// The count is narrowed to int for the native call. Without this check, _count =
		// 2147483648 would turn negative in that cast.
		if (_count > int.MaxValue)
		{
			throw new ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");
		}
		ulong wideCount = (ulong)MultiByteToWideChar(3u, 0u, _str, (int)_count, null, 0);
		// A zero result for a non-empty input means the conversion failed. An empty input
		// legitimately yields 0 and falls through, so the method returns 1.
		if (wideCount == 0L && _count != 0L)
		{
			throw new ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");
		}
		// Example: 5 bytes that convert to 5 wide characters return 6.
		return wideCount + 1;
	}

	/// <summary>
	/// Caches the result of CreateNativeGlobal in nativeGlobal. InitializeFirstGlobal and
	/// InitializeSecondGlobal follow the same pattern for their own globals.
	/// </summary>
	internal unsafe static void InitializeNativeGlobal()
	{
		nativeGlobal = CreateNativeGlobal();
	}

	/// <summary>
	/// Maps the helper's grab status to the Blaze enum one to one by name: Ok, Failed, Timeout and
	/// Stopped.
	/// </summary>
	internal static Blaze.GrabResultStatus ConvertGrabResultStatus(Helper.GrabResult.GrabResultStatus status)
	{
		switch (status)
		{
			case Helper.GrabResult.GrabResultStatus.Ok:
				return Blaze.GrabResultStatus.Ok;
			
			case Helper.GrabResult.GrabResultStatus.Failed:
				return Blaze.GrabResultStatus.Failed;
			
			case Helper.GrabResult.GrabResultStatus.Timeout:
				return Blaze.GrabResultStatus.Timeout;
			
			case Helper.GrabResult.GrabResultStatus.Stopped:
				return Blaze.GrabResultStatus.Stopped;
		}
		// Any numeric status outside the four handled cases ends here as a CameraException instead
		// of being cast through.
		throw new Blaze.CameraException("Cannot map unknown native GrabResult retVal value.");
	}

	/// <summary>
	/// Retypes the extended camera as its CBlazeCamera base at the same address and runs that
	/// destructor.
	/// </summary>
	internal unsafe static void DestroyBlazeCameraEx(Native.CBlazeCameraEx* _This)
	{
		DestroyBlazeCamera((Helper.CBlazeCamera*)_This);
	}

	/// <summary>
	/// Scalar deleting destructor: it always frees the GCHandle, and frees the 8-byte holder as
	/// well only when bit 0 of flags is set. So flags 1 releases both, and flags 0 releases only
	/// the handle.
	/// </summary>
	internal unsafe static void* ScalarDeleteImageGrabbedRoot(ImageGrabbedRoot* _This, uint flags)
	{
		FreeImageGrabbedRoot(_This);
		if ((flags & 1) != 0)
		{
			delete(_This, 8uL);
		}
		return _This;
	}

	internal unsafe static void DestroyCameraList(Helper.CameraList* _This)
	{
		DestroyCameraVector((std.CameraVector*)_This);
	}

	/// <summary>
	/// Reads the 64-bit handle value from the holder's first slot and casts the handle's target.
	/// After FreeImageGrabbedRoot has zeroed the slot, converting zero to a GCHandle throws
	/// InvalidOperationException.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static Blaze.ImageGrabbedNative GetImageGrabbedTarget(ImageGrabbedRoot* _This)
	{
		IntPtr target = new IntPtr(*(long*)_This);
		GCHandle gCHandle = (GCHandle)target;
		return (Blaze.ImageGrabbedNative)gCHandle.Target;
	}

	/// <summary>
	/// Frees the handle and then zeroes the slot, so the holder no longer names a freed handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeImageGrabbedRoot(ImageGrabbedRoot* _This)
	{
		IntPtr target = new IntPtr(*(long*)_This);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		(*(long*)_This) = 0L;
	}

	/// <summary>
	/// GCHandle.Alloc creates a Normal handle, which keeps obj reachable until
	/// FreeImageGrabbedRoot. The handle's IntPtr is stored as a long in the first 8 bytes.
	/// </summary>
	internal unsafe static ImageGrabbedRoot* ConstructImageGrabbedRoot(ImageGrabbedRoot* _This, Blaze.ImageGrabbedNative obj)
	{
		(*(long*)_This) = ((IntPtr)GCHandle.Alloc(obj)).ToInt64();
		return _This;
	}

	/// <summary>
	/// Hands the buffer to the caller and zeroes the slot. Ownership moves out, and a later
	/// DestroyCharBuffer frees nothing.
	/// </summary>
	internal unsafe static sbyte* ReleaseCharBuffer(msclr.interop.details.CharBuffer* _This)
	{
		long result = (*(long*)_This);
		(*(long*)_This) = 0L;
		return (sbyte*)result;
	}

	internal unsafe static sbyte* GetCharBuffer(msclr.interop.details.CharBuffer* _This)
	{
		return (sbyte*)(*(long*)_This);
	}

	/// <summary>
	/// Frees whatever address is in the first slot through libc free. A zero slot is a no-op.
	/// </summary>
	internal unsafe static void DestroyCharBuffer(msclr.interop.details.CharBuffer* _This)
	{
		FreeMemory((void*)(*(long*)_This));
	}

	/// <summary>
	/// Allocates exactly _size bytes with malloc and stores the address in the first slot. The
	/// caller decides whether _size includes a terminator.
	/// </summary>
	internal unsafe static msclr.interop.details.CharBuffer* ConstructCharBuffer(msclr.interop.details.CharBuffer* _This, ulong _size)
	{
		(*(long*)_This) = (long)AllocateMemory(_size);
		return _This;
	}

	internal unsafe static char* GetWideCharBuffer(msclr.interop.details.WideCharBuffer* _This)
	{
		return (char*)(*(long*)_This);
	}

	internal unsafe static void DestroyWideCharBuffer(msclr.interop.details.WideCharBuffer* _This)
	{
		FreeMemory((void*)(*(long*)_This));
	}

	/// <summary>
	/// Sizes the buffer in bytes at two per char.
	/// </summary>
	internal unsafe static msclr.interop.details.WideCharBuffer* ConstructWideCharBuffer(msclr.interop.details.WideCharBuffer* _This, ulong _size)
	{
		// A size above long.MaxValue would wrap when doubled (2^63 * 2 is 0 as a ulong), so such
		// requests are pinned at ulong.MaxValue instead of becoming a tiny block. For example, 10
		// chars become 20 bytes.
		ulong bytes = ((_size > long.MaxValue) ? ulong.MaxValue : (_size * 2));
		(*(long*)_This) = (long)AllocateMemory(bytes);
		return _This;
	}

	/// <summary>
	/// Builds the list iterator by constructing a part iterator at the same address and returns
	/// _This.
	/// </summary>
	internal unsafe static std.PartListIterator* ConstructPartListIterator(std.PartListIterator* _This, Helper.PartInfo* part, std._Container_base0* container)
	{
		ConstructPartIterator((std.PartIterator*)_This, part, container);
		return _This;
	}

	/// <summary>
	/// Mutable camera-list iterator. Its const twin further down uses the same base constructor
	/// with the same arguments.
	/// </summary>
	internal unsafe static std.CameraListIterator* ConstructCameraListIterator(std.CameraListIterator* _This, std.hk* element, std.CameraVectorStorage* container)
	{
		ConstructCameraIteratorBase((std.CameraIteratorBase*)_This, element, container);
		return _This;
	}

	internal unsafe static std.VectorConstIterator* ConstructVectorConstIterator(std.VectorConstIterator* _This, std.hm* element, std.VectorStorage* container)
	{
		ConstructVectorIteratorBase((std.VectorIteratorBase*)_This, element, container);
		return _This;
	}

	/// <summary>
	/// Runs the sentry's base destructor at the same address. The sentry adds no teardown of its
	/// own here.
	/// </summary>
	internal unsafe static void DestroySentry(std.fj.sentry* _This)
	{
		DestroySentryBase((std.fj._Sentry_base*)_This);
	}

	internal unsafe static std.StringConstIterator* ConstructStringConstIterator(std.StringConstIterator* _This, sbyte* position, std._Container_base0* container)
	{
		ConstructStringIterator((std.StringIterator*)_This, position, container);
		return _This;
	}

	/// <summary>
	/// The string pair is destroyed as its string buffer at the same address, and DestroyStringData
	/// does the same for StringStorage.
	/// </summary>
	internal unsafe static void DestroyStringPair(std.StringPair* _This)
	{
		DestroyStringBuffer((std.StringStorage._Bxty*)_This);
	}

	internal unsafe static std.CameraListConstIterator* ConstructCameraListConstIterator(std.CameraListConstIterator* _This, std.hk* element, std.CameraVectorStorage* container)
	{
		ConstructCameraIteratorBase((std.CameraIteratorBase*)_This, element, container);
		return _This;
	}

	internal unsafe static std.VectorMutableIterator* ConstructVectorMutableIterator(std.VectorMutableIterator* _This, std.hm* element, std.VectorStorage* container)
	{
		ConstructVectorIteratorBase((std.VectorIteratorBase*)_This, element, container);
		return _This;
	}

	internal unsafe static void DestroyStringData(std.StringStorage* _This)
	{
		DestroyStringBuffer((std.StringStorage._Bxty*)_This);
	}

	/// <summary>
	/// The Forward, Move, Identity, Pass, Unwrap, Unfancy and AddressOf overloads in this class all
	/// return their argument unchanged, because raw pointers need no conversion.
	/// </summary>
	internal unsafe static sbyte* Forward(sbyte* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Copying this allocator changes nothing: _Al is ignored and _This is returned as is.
	/// </summary>
	internal unsafe static std.ik* CopyAllocator(std.ik* _This, std.ik* _Al)
	{
		return _This;
	}

	internal unsafe static sbyte* Allocate(std.ik* _This, ulong _Count)
	{
		if (_Count >= 4096)
		{
			return (sbyte*)AllocateLargeBlock(_Count);
		}
		if (_Count != 0L)
		{
			return (sbyte*)@new(_Count);
		}
		return null;
	}

	/// <summary>
	/// Returns a pointer to the larger value, not the value itself. On a tie, _Left wins.
	/// </summary>
	internal unsafe static ulong* Max(ulong* _Left, ulong* _Right)
	{
		return (*_Left < *_Right) ? _Right : _Left;
	}

	/// <summary>
	/// The allocator sits at the start of the compound object, so getting it is just a retyping of
	/// the same address.
	/// </summary>
	internal unsafe static std.ia* GetAllocator(std.iy* _This)
	{
		return (std.ia*)_This;
	}

	/// <summary>
	/// Allocates _Count elements of 48 bytes each. The guard rejects counts above
	/// 384307168202282325, the largest count whose product with 48 (18446744073709551600) still
	/// fits in a ulong, so the multiplication cannot wrap.
	/// </summary>
	internal unsafe static std.hm* Allocate(std.ia* _This, ulong _Count)
	{
		if (_Count > 384307168202282325L)
		{
			ThrowBadArrayNewLength();
		}
		// Example: 10 elements give 480 bytes and use @new, and 86 elements give 4128 bytes and go
		// to AllocateLargeBlock.
		ulong bytes = _Count * 48;
		void* result;
		// Blocks of 4096 bytes or more go through AllocateLargeBlock, smaller ones through plain new; a zero
		// count allocates nothing and yields null.
		if (bytes < 4096)
		{
			if (bytes != 0L)
			{
				result = @new(bytes);
			}
			else
			{
				result = null;
			}
		}
		else
		{
			result = AllocateLargeBlock(bytes);
		}
		return (std.hm*)result;
	}

	internal unsafe static std.ik* GetAllocator(std.StringPair* _This)
	{
		return (std.ik*)_This;
	}

	internal unsafe static std.ik* GetConstAllocator(std.StringPair* _This)
	{
		return (std.ik*)_This;
	}

	internal unsafe static std.ik* Forward(std.ik* _This)
	{
		return _This;
	}

	internal unsafe static std.iw* GetAllocator(std.jh* _This)
	{
		return (std.iw*)_This;
	}

	internal unsafe static std.ix* GetAllocator(std.ji* _This)
	{
		return (std.ix*)_This;
	}

	/// <summary>
	/// A byte allocator, so the size limit is the full ulong range.
	/// </summary>
	internal unsafe static ulong MaxSize(std.ik* allocator)
	{
		return ulong.MaxValue;
	}

	/// <summary>
	/// Formats _Value in base _Radix into the caller's buffer with a fixed capacity of 9 bytes and
	/// returns the _ltoa_s status.
	/// </summary>
	internal unsafe static int FormatLong(int _Value, a.jm* _Buffer, int _Radix)
	{
		return _ltoa_s(_Value, (sbyte*)_Buffer, 9uL, _Radix);
	}

	internal unsafe static sbyte* GetIteratorPointer(std.StringConstIterator* _It)
	{
		return StringIteratorUnwrap(_It);
	}

	/// <summary>
	/// Subtracts the two stored addresses. Because the elements are single bytes, the result is a
	/// character count; for example, 0x1010 minus 0x1000 gives 16.
	/// </summary>
	internal unsafe static long Distance(sbyte** _First, sbyte** _Last)
	{
		return (*(long*)_Last) - (*(long*)_First);
	}

	/// <summary>
	/// Moves _It itself by _Off before reading its raw pointer, so the caller's iterator is
	/// changed, not a copy.
	/// </summary>
	internal unsafe static sbyte* SeekIteratorPointer(std.StringConstIterator* _It, long _Off)
	{
		StringIteratorSeek((std.StringIterator*)_It, _Off);
		return StringIteratorUnwrap(_It);
	}

	internal unsafe static std.jq* Forward(std.jq* _Val)
	{
		return _Val;
	}

	internal unsafe static std.CameraVectorStorage* Forward(std.CameraVectorStorage* _Val)
	{
		return _Val;
	}

	internal unsafe static std.VectorStorage* Forward(std.VectorStorage* _Val)
	{
		return _Val;
	}

	internal unsafe static std.basic_string* Move(std.basic_string* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The tag picks no behaviour. The pair is built by constructing VectorStorage at the same
	/// address.
	/// </summary>
	internal unsafe static std.iy* ConstructPair(std.iy* _This, std._Zero_then_variadic_args_t tag)
	{
		ConstructVectorStorage((std.VectorStorage*)_This);
		return _This;
	}

	/// <summary>
	/// Compares the pointed-to addresses and returns the slot holding the later one. On a tie,
	/// _Left wins.
	/// </summary>
	internal unsafe static sbyte** Max(sbyte** _Left, sbyte** _Right)
	{
		return (*_Left < *_Right) ? _Right : _Left;
	}

	internal unsafe static sbyte* Unfancy(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.gd* Forward(std.gd* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Returns _Right only when its value is strictly smaller, so ties return _Left, the same tie
	/// rule as Max.
	/// </summary>
	internal unsafe static ulong* Min(ulong* _Left, ulong* _Right)
	{
		return (*_Right < *_Left) ? _Right : _Left;
	}

	internal unsafe static sbyte* AddressOf(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.StringStorage* Forward(std.StringStorage* _Val)
	{
		return _Val;
	}

	internal unsafe static std.basic_string* Forward(std.basic_string* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ik* Move(std.ik* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The allocator argument is ignored because the allocator carries no state. Only the string
	/// storage is constructed.
	/// </summary>
	internal unsafe static std.StringPair* ConstructPair(std.StringPair* _This, std._One_then_variadic_args_t tag, std.ik* allocator)
	{
		ConstructStringStorage((std.StringStorage*)_This);
		return _This;
	}

	internal unsafe static std.StringPair* ConstructPair(std.StringPair* _This, std._Zero_then_variadic_args_t tag)
	{
		ConstructStringStorage((std.StringStorage*)_This);
		return _This;
	}

	internal unsafe static sbyte* Move(sbyte* _Val)
	{
		return _Val;
	}

	internal unsafe static std.StringConstIterator* Move(std.StringConstIterator* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the 8-byte pointer value from one slot to the other. No ownership changes hands.
	/// </summary>
	internal unsafe static void AssignPointer(std.hm** _Obj, std.hm** _Right)
	{
		(*(long*)_Obj) = (*(long*)_Right);
	}

	internal unsafe static void Swap(ulong* _Left, ulong* _Right)
	{
		ulong result = *_Left;
		*_Left = *_Right;
		*_Right = result;
	}

	/// <summary>
	/// Raw pointers have nothing to tear down, so this body is empty, like the other DestroyPointer
	/// overloads.
	/// </summary>
	internal unsafe static void DestroyPointer(sbyte** _Obj)
	{
	}

	/// <summary>
	/// Empty because the allocators carry no state. PropagateAllocator is empty for the same
	/// reason.
	/// </summary>
	internal unsafe static void SwapAllocators(std.ik* _Left, std.ik* _Right)
	{
	}

	internal unsafe static void AssignPointer(sbyte** _Obj, sbyte** _Right)
	{
		(*(long*)_Obj) = (*(long*)_Right);
	}

	internal unsafe static std.StringPair* ConstructPairCopy(std.StringPair* _This, std._One_then_variadic_args_t tag, std.ik* allocator)
	{
		ConstructStringStorage((std.StringStorage*)_This);
		return _This;
	}

	internal static ulong IdentityCount(ulong _Count)
	{
		return _Count;
	}

	/// <summary>
	/// Byte-count counterpart of the typed Allocate overloads. It has no overflow guard because it
	/// multiplies nothing.
	/// </summary>
	internal unsafe static void* AllocateBlock(ulong _Bytes)
	{
		// Requests of 4096 bytes or more use AllocateLargeBlock; zero bytes returns null rather than a distinct
		// pointer.
		if (_Bytes >= 4096)
		{
			return AllocateLargeBlock(_Bytes);
		}
		if (_Bytes != 0L)
		{
			return @new(_Bytes);
		}
		return null;
	}

	/// <summary>
	/// Empty body: PartInfo elements get no per-element destructor call when a range is released.
	/// </summary>
	internal unsafe static void DestroyRange(Helper.PartInfo* _First, Helper.PartInfo* _Last, std.iw* _Al)
	{
	}

	/// <summary>
	/// Computes the byte size for a 48-byte element count with the same overflow cap as Allocate,
	/// without allocating. For example, 3 gives 144.
	/// </summary>
	internal static ulong GetNodeArrayBytes(ulong _Count)
	{
		if (_Count > 384307168202282325L)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 48;
	}

	internal unsafe static std.StringStorage* AddressOf(std.StringStorage* _Val)
	{
		return _Val;
	}

	internal unsafe static std.basic_string* AddressOf(std.basic_string* _Val)
	{
		return _Val;
	}

	internal unsafe static void PropagateAllocator(std.ik* _Left, std.ik* _Right)
	{
	}

	/// <summary>
	/// Retypes std.jw as std.ke at the same address and destroys it natively.
	/// </summary>
	internal unsafe static void DestroyTree(std.jw* _This)
	{
		DestroyStdTree((std.ke*)_This);
	}

	/// <summary>
	/// CameraList is built as a std.CameraVector at the same address. The copy overload below
	/// copies the vector the same way.
	/// </summary>
	internal unsafe static Helper.CameraList* ConstructCameraList(Helper.CameraList* _This)
	{
		ConstructCameraVector((std.CameraVector*)_This);
		return _This;
	}

	internal unsafe static Helper.CameraList* ConstructCameraList(Helper.CameraList* _This, Helper.CameraList* other)
	{
		ConstructCameraVector((std.CameraVector*)_This, (std.CameraVector*)other);
		return _This;
	}

	/// <summary>
	/// The heap allocator is torn down as its BufferAllocator at the same address.
	/// </summary>
	internal unsafe static void DestroyHeapAllocator(Helper.HeapAllocator* _This)
	{
		DestroyBufferAllocator((Helper.BufferAllocator*)_This);
	}

	internal unsafe static void DestroyInternalState(HelperInternal.jp* _This)
	{
	}

	internal unsafe static void DestroyPort(GenApiLib.IPort* _This)
	{
	}

	/// <summary>
	/// Stores the new pointer first and then destroys and frees the old one (16 bytes), if there
	/// was one. Passing null empties the holder.
	/// </summary>
	internal unsafe static void ResetInternalObject(std.InternalObjectPtr* _This, HelperInternal.InternalObject* _Ptr)
	{
		HelperInternal.InternalObject* old = (HelperInternal.InternalObject*)(*(long*)_This);
		(*(long*)_This) = (long)_Ptr;
		if (old != null)
		{
			DestroyInternalObject(old);
			delete(old, 16uL);
		}
	}

	/// <summary>
	/// Destroys and frees the held object when the slot is nonzero. The slot itself is left as it
	/// was.
	/// </summary>
	internal unsafe static void DestroyInternalObjectPtr(std.InternalObjectPtr* _This)
	{
		ulong pointer = (ulong)(*(long*)_This);
		if (pointer != 0L)
		{
			HelperInternal.InternalObject* _Ptr = (HelperInternal.InternalObject*)pointer;
			DestroyInternalObject(_Ptr);
			delete(_Ptr, 16uL);
		}
	}

	/// <summary>
	/// Both getters read the owned BufferSet pointer from the first slot without taking ownership.
	/// </summary>
	internal unsafe static HelperInternal.BufferSet* GetBufferSet(std.BufferSetPtr* _This)
	{
		return (HelperInternal.BufferSet*)(*(long*)_This);
	}

	internal unsafe static HelperInternal.BufferSet* GetBufferSetPointer(std.BufferSetPtr* _This)
	{
		return (HelperInternal.BufferSet*)(*(long*)_This);
	}

	/// <summary>
	/// Releases the owned BufferSet, running its destructor and then freeing 56 bytes, only when
	/// the slot is nonzero.
	/// </summary>
	internal unsafe static void DestroyBufferSetPtr(std.BufferSetPtr* _This)
	{
		ulong pointer = (ulong)(*(long*)_This);
		if (pointer != 0L)
		{
			HelperInternal.BufferSet* _Ptr = (HelperInternal.BufferSet*)pointer;
			DestroyBufferSet(_Ptr);
			delete(_Ptr, 56uL);
		}
	}

	internal unsafe static std.ia* Forward(std.ia* _This)
	{
		return _This;
	}

	/// <summary>
	/// Builds the wrapper by constructing a list iterator at the same address.
	/// </summary>
	internal unsafe static std.ListIteratorWrapper* ConstructListIteratorWrapper(std.ListIteratorWrapper* _This, std.km* node, std.ListStorage* container)
	{
		ConstructListIterator((std.ListIterator*)_This, node, container);
		return _This;
	}

	internal unsafe static std.kp* Forward(std.kp* _This)
	{
		return _This;
	}

	internal unsafe static std.kr* CopyAllocator(std.kr* _This, std.kr* _Al)
	{
		return _This;
	}

	/// <summary>
	/// The deleter is stored at the start of the owning pair, so getting it is a cast of the same
	/// address.
	/// </summary>
	internal unsafe static std.kw* GetDeleter(std.kv* _This)
	{
		return (std.kw*)_This;
	}

	/// <summary>
	/// A null pointer is accepted and ignored. Otherwise the object is destroyed and its 16 bytes
	/// freed.
	/// </summary>
	internal unsafe static void DeleteInternalObject(std.kw* _This, HelperInternal.InternalObject* _Ptr)
	{
		if (_Ptr != null)
		{
			DestroyInternalObject(_Ptr);
			delete(_Ptr, 16uL);
		}
	}

	internal unsafe static std.ky* GetDeleter(std.kx* _This)
	{
		return (std.ky*)_This;
	}

	/// <summary>
	/// A null pointer is ignored. Otherwise the BufferSet is destroyed and its 56 bytes freed.
	/// </summary>
	internal unsafe static void DeleteBufferSet(std.ky* _This, HelperInternal.BufferSet* _Ptr)
	{
		if (_Ptr != null)
		{
			DestroyBufferSet(_Ptr);
			delete(_Ptr, 56uL);
		}
	}

	/// <summary>
	/// Matches the guard in the 48-byte Allocate overload, so any count up to this value can be
	/// multiplied safely.
	/// </summary>
	internal unsafe static ulong MaxSize(std.ia* allocator)
	{
		return 384307168202282325L;
	}

	/// <summary>
	/// Scalar deleting destructor: it always runs the destructor, and frees 16 bytes only when bit
	/// 0 of flags is set. The pointer is returned either way.
	/// </summary>
	internal unsafe static void* ScalarDeleteInternalObject(HelperInternal.InternalObject* _This, uint flags)
	{
		DestroyInternalObject(_This);
		if ((flags & 1) != 0)
		{
			delete(_This, 16uL);
		}
		return _This;
	}

	/// <summary>
	/// Same pattern for BufferSet, freeing 56 bytes when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* ScalarDeleteBufferSet(HelperInternal.BufferSet* _This, uint flags)
	{
		DestroyBufferSet(_This);
		if ((flags & 1) != 0)
		{
			delete(_This, 56uL);
		}
		return _This;
	}

	internal unsafe static std.kr* GetAllocator(std.ld* _This)
	{
		return (std.kr*)_This;
	}

	internal unsafe static std.kr* GetConstAllocator(std.ld* _This)
	{
		return (std.kr*)_This;
	}

	/// <summary>
	/// Allocates 208-byte elements. The cap 88686269585142075 is the largest count whose product
	/// with 208 fits in a ulong.
	/// </summary>
	internal unsafe static std.hk* Allocate(std.ix* _This, ulong _Count)
	{
		if (_Count > 88686269585142075L)
		{
			ThrowBadArrayNewLength();
		}
		// Example: 19 elements give 3952 bytes and use @new, and 20 give 4160 bytes and go to
		// AllocateLargeBlock.
		ulong bytes = _Count * 208;
		void* result;
		if (bytes < 4096)
		{
			if (bytes != 0L)
			{
				result = @new(bytes);
			}
			else
			{
				result = null;
			}
		}
		else
		{
			result = AllocateLargeBlock(bytes);
		}
		return (std.hk*)result;
	}

	internal unsafe static std.ia* GetConstAllocator(std.iy* _This)
	{
		return (std.ia*)_This;
	}

	internal unsafe static std.ik* GetAllocator(std.lg* _This)
	{
		return (std.ik*)_This;
	}

	internal unsafe static std.kp* GetAllocator(std.lh* _This)
	{
		return (std.kp*)_This;
	}

	internal unsafe static std.fj* Move(std.fj* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Range checks are empty here, so any pair of iterators passes.
	/// </summary>
	internal unsafe static void VerifyRange(std.StringConstIterator* _First, std.StringConstIterator* _Last)
	{
	}

	/// <summary>
	/// Stores the raw position held in _UIt back into the const iterator through the mutable
	/// setter.
	/// </summary>
	internal unsafe static void SetStringIterator(std.StringConstIterator* _It, sbyte** _UIt)
	{
		StringIteratorSet((std.StringIterator*)_It, *_UIt);
	}

	/// <summary>
	/// Takes ownership of _Ptr by storing it. Later reset, move or destroy calls will release it.
	/// </summary>
	internal unsafe static std.BufferSetPtr* ConstructBufferSetPtr(std.BufferSetPtr* _This, HelperInternal.BufferSet* _Ptr)
	{
		(*(long*)_This) = (long)_Ptr;
		return _This;
	}

	internal unsafe static std.BufferSetPtr* Move(std.BufferSetPtr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Move-assignment for the BufferSet owner. Assigning an owner to itself changes nothing.
	/// </summary>
	internal unsafe static std.BufferSetPtr* MoveAssignBufferSetPtr(std.BufferSetPtr* _This, std.BufferSetPtr* _Right)
	{
		if (_This != _Right)
		{
			// The source slot is zeroed before ResetBufferSetPtr runs, so only _This owns the
			// object afterwards and the source will not release it again.
			HelperInternal.BufferSet* moved = (HelperInternal.BufferSet*)(*(long*)_Right);
			(*(long*)_Right) = 0L;
			ResetBufferSetPtr(_This, moved);
		}
		return _This;
	}

	/// <summary>
	/// Starts the owner empty. The destroy and reset helpers skip a zero slot.
	/// </summary>
	internal unsafe static std.BufferSetPtr* ConstructBufferSetPtr(std.BufferSetPtr* _This)
	{
		(*(long*)_This) = 0L;
		return _This;
	}

	/// <summary>
	/// Starts the InternalObject owner empty, which the destroy and reset helpers treat as nothing
	/// to release.
	/// </summary>
	internal unsafe static std.InternalObjectPtr* ConstructInternalObjectPtr(std.InternalObjectPtr* _This)
	{
		(*(long*)_This) = 0L;
		return _This;
	}

	internal unsafe static std.basic_string* Identity(std.basic_string* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ik* Identity(std.ik* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DestroyPointer(std.hk** _Obj)
	{
	}

	internal unsafe static std.hm** Forward(std.hm** _Val)
	{
		return _Val;
	}

	internal unsafe static void* ToVoidPointer(std.hm** _It)
	{
		return _It;
	}

	internal unsafe static std.hm** Move(std.hm** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DestroyPointer(std.hm** _Obj)
	{
	}

	internal unsafe static ulong* Move(ulong* _Arg)
	{
		return _Arg;
	}

	internal unsafe static sbyte** Forward(sbyte** _Val)
	{
		return _Val;
	}

	internal unsafe static void* ToVoidPointer(sbyte** _It)
	{
		return _It;
	}

	internal unsafe static sbyte** Move(sbyte** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ik* Pass(std.ik* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds a pointer slot by copying the 8-byte value from _Right.
	/// </summary>
	internal unsafe static void ConstructPointer(std.hm** _Obj, std.hm** _Right)
	{
		(*(long*)_Obj) = (*(long*)_Right);
	}

	/// <summary>
	/// The allocator is not consulted. Each string element is destroyed in place.
	/// </summary>
	internal unsafe static void DestroyElement(std.ia* allocator, std.basic_string* _Ptr)
	{
		DestroyString(_Ptr);
	}

	internal unsafe static std.kc* Forward(std.kc* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Builds the pair as char storage at the same address and ignores the allocator.
	/// </summary>
	internal unsafe static std.lg* ConstructPair(std.lg* _This, std._One_then_variadic_args_t tag, std.ik* allocator)
	{
		ConstructCharStorage((std.CharStorage*)_This);
		return _This;
	}

	internal unsafe static std.ListIterator* Unwrap(std.ListIterator* _It)
	{
		return _It;
	}

	/// <summary>
	/// Writes the new pointer and returns the previous one. The caller becomes responsible for the
	/// returned object.
	/// </summary>
	internal unsafe static HelperInternal.InternalObject* Exchange(HelperInternal.InternalObject** _Val, HelperInternal.InternalObject** _New_val)
	{
		HelperInternal.InternalObject* result = (HelperInternal.InternalObject*)(*(long*)_Val);
		(*(long*)_Val) = (*(long*)_New_val);
		return result;
	}

	internal unsafe static std.ix* Move(std.ix* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds the pair as camera-vector storage. The allocator and the tag have no effect, as in
	/// the zero-argument overload.
	/// </summary>
	internal unsafe static std.ji* ConstructPair(std.ji* _This, std._One_then_variadic_args_t tag, std.ix* allocator)
	{
		ConstructCameraVectorStorage((std.CameraVectorStorage*)_This);
		return _This;
	}

	internal unsafe static std.ji* ConstructPair(std.ji* _This, std._Zero_then_variadic_args_t tag)
	{
		ConstructCameraVectorStorage((std.CameraVectorStorage*)_This);
		return _This;
	}

	internal unsafe static sbyte* Unwrap(sbyte* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Builds the pair as buffer-vector storage at the same address and ignores the allocator.
	/// </summary>
	internal unsafe static std.lh* ConstructPair(std.lh* _This, std._One_then_variadic_args_t tag, std.kp* allocator)
	{
		ConstructBufferVectorStorage((std.BufferVectorStorage*)_This);
		return _This;
	}

	internal unsafe static std.ListStorage* Forward(std.ListStorage* _Val)
	{
		return _Val;
	}

	internal unsafe static void AssignPointer(std.hk** _Obj, std.hk** _Right)
	{
		(*(long*)_Obj) = (*(long*)_Right);
	}

	/// <summary>
	/// Swaps two 8-byte pointer slots through a temporary. SwapPointers further down does exactly
	/// the same.
	/// </summary>
	internal unsafe static void Swap(std.hk** _Left, std.hk** _Right)
	{
		std.hk* result = (std.hk*)(*(long*)_Left);
		(*(long*)_Left) = (*(long*)_Right);
		(*(long*)_Right) = (long)result;
	}

	internal unsafe static void DestroyRange(sbyte* _First, sbyte* _Last, std.ik* _Al)
	{
	}

	internal unsafe static std.ListStorage* AddressOf(std.ListStorage* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Byte size for 208-byte elements with the same cap as the matching Allocate. For example, 2
	/// gives 416.
	/// </summary>
	internal static ulong GetCameraArrayBytes(ulong _Count)
	{
		if (_Count > 88686269585142075L)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 208;
	}

	internal unsafe static void DestroyRange(HelperInternal.BufferSet.Buffer* _First, HelperInternal.BufferSet.Buffer* _Last, std.kp* _Al)
	{
	}

	/// <summary>
	/// Swaps two single bytes in place.
	/// </summary>
	internal unsafe static void Swap(sbyte* _Left, sbyte* _Right)
	{
		sbyte result = *_Left;
		*_Left = *_Right;
		*_Right = result;
	}

	/// <summary>
	/// Scalar deleting destructor for CDynamicLib, freeing its 40 bytes when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* ScalarDeleteDynamicLib(HelperInternal.CDynamicLib* _This, uint flags)
	{
		DestroyDynamicLib(_This);
		if ((flags & 1) != 0)
		{
			delete(_This, 40uL);
		}
		return _This;
	}

	/// <summary>
	/// Scalar deleting destructor for a string, freeing its 32 bytes when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* ScalarDeleteString(std.basic_string* _This, uint flags)
	{
		DestroyString(_This);
		if ((flags & 1) != 0)
		{
			delete(_This, 32uL);
		}
		return _This;
	}

	/// <summary>
	/// Releases the referenced object only for a nonzero slot. The slot is not cleared afterwards.
	/// </summary>
	internal unsafe static void ReleaseHandle(std.lm* _This)
	{
		ulong pointer = (ulong)(*(long*)_This);
		if (pointer != 0L)
		{
			ReleaseStdObject((std.kb*)pointer);
		}
	}

	/// <summary>
	/// Same nonzero check as the std.lm overload, but releases through ReleaseStdHandle.
	/// </summary>
	internal unsafe static void ReleaseHandle(std.lp* _This)
	{
		ulong pointer = (ulong)(*(long*)_This);
		if (pointer != 0L)
		{
			ReleaseStdHandle((std.kc*)pointer);
		}
	}

	/// <summary>
	/// Orders the two stored pointers by their unsigned address value, so ordering ties only for
	/// the same address.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool Less(std.lr* _This, Helper.ft** _Left, Helper.ft** _Right)
	{
		return (ulong)(*(long*)_Left) < (ulong)(*(long*)_Right);
	}

	/// <summary>
	/// Installs the new BufferSet first, then destroys the previous one and frees its 56 bytes if
	/// it was non-null.
	/// </summary>
	internal unsafe static void ResetBufferSetPtr(std.BufferSetPtr* _This, HelperInternal.BufferSet* _Ptr)
	{
		HelperInternal.BufferSet* old = (HelperInternal.BufferSet*)(*(long*)_This);
		(*(long*)_This) = (long)_Ptr;
		if (old != null)
		{
			DestroyBufferSet(old);
			delete(old, 56uL);
		}
	}

	/// <summary>
	/// Gives up ownership: it returns the held pointer and zeroes the slot, so the later destroy
	/// does nothing.
	/// </summary>
	internal unsafe static HelperInternal.BufferSet* ReleaseBufferSetPtr(std.BufferSetPtr* _This)
	{
		ulong result = (ulong)(*(long*)_This);
		(*(long*)_This) = 0L;
		return (HelperInternal.BufferSet*)result;
	}

	internal unsafe static std.ix* Forward(std.ix* _This)
	{
		return _This;
	}

	internal unsafe static std.lr* GetComparer(std.lu* _This)
	{
		return (std.lr*)_This;
	}

	/// <summary>
	/// Matches the 208-byte guard in Allocate for std.ix.
	/// </summary>
	internal unsafe static ulong MaxSize(std.ix* allocator)
	{
		return 88686269585142075L;
	}

	/// <summary>
	/// The largest count whose product with 24 fits in a ulong, matching the guard in Allocate for
	/// std.kp.
	/// </summary>
	internal unsafe static ulong MaxSize(std.kp* allocator)
	{
		return 768614336404564650L;
	}

	internal unsafe static HelperInternal.BufferSet.Buffer* Allocate(std.kp* _This, ulong _Count)
	{
		if (_Count > 768614336404564650L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = _Count * 24;
		void* result;
		if (bytes < 4096)
		{
			if (bytes != 0L)
			{
				result = @new(bytes);
			}
			else
			{
				result = null;
			}
		}
		else
		{
			result = AllocateLargeBlock(bytes);
		}
		return (HelperInternal.BufferSet.Buffer*)result;
	}

	internal unsafe static std.ix* GetConstAllocator(std.ji* _This)
	{
		return (std.ix*)_This;
	}

	internal unsafe static std.kp* GetConstAllocator(std.lh* _This)
	{
		return (std.kp*)_This;
	}

	internal unsafe static std.ik* GetConstAllocator(std.lg* _This)
	{
		return (std.ik*)_This;
	}

	internal unsafe static void SwapPointers(std.hk** _Left, std.hk** _Right)
	{
		std.hk* result = (std.hk*)(*(long*)_Left);
		(*(long*)_Left) = (*(long*)_Right);
		(*(long*)_Right) = (long)result;
	}

	internal unsafe static sbyte** Identity(sbyte** _Arg)
	{
		return _Arg;
	}

	internal static Helper.v.__l2.Comparer Forward(Helper.v.__l2.Comparer _Val)
	{
		return _Val;
	}

	internal unsafe static Helper.ft** Move(Helper.ft** _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Copies the pointer out of *pointer into the pair's first slot. The pair then holds the
	/// BufferSet without clearing the source slot.
	/// </summary>
	internal unsafe static std.kx* ConstructPair(std.kx* _This, std._Zero_then_variadic_args_t tag, HelperInternal.BufferSet** pointer)
	{
		(*(long*)_This) = (*(long*)pointer);
		return _This;
	}

	internal unsafe static std.BufferSetPtr* Forward(std.BufferSetPtr* _Val)
	{
		return _Val;
	}

	internal unsafe static std.ky* Move(std.ky* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Starts the pair with a null pointer.
	/// </summary>
	internal unsafe static std.kx* ConstructPair(std.kx* _This, std._Zero_then_variadic_args_t tag)
	{
		(*(long*)_This) = 0L;
		return _This;
	}

	internal unsafe static std.kv* ConstructPair(std.kv* _This, std._Zero_then_variadic_args_t tag)
	{
		(*(long*)_This) = 0L;
		return _This;
	}

	/// <summary>
	/// Copy-constructs a string element in place from source. The allocator is unused.
	/// </summary>
	internal unsafe static void ConstructElement(std.ia* allocator, std.basic_string* _Ptr, std.basic_string* source)
	{
		ConstructString(_Ptr, source);
	}

	internal unsafe static Helper.CameraInfo* Forward(Helper.CameraInfo* _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Destroys a CameraInfo element in place. The allocator is unused.
	/// </summary>
	internal unsafe static void DestroyElement(std.ix* allocator, Helper.CameraInfo* _Ptr)
	{
		DestroyCameraInfo(_Ptr);
	}

	internal unsafe static std.hm** Identity(std.hm** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.kr* Move(std.kr* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// Builds the pair as list storage. The comparer, inner tag and allocator all have no effect.
	/// </summary>
	internal unsafe static std.lu* ConstructPair(std.lu* _This, std._One_then_variadic_args_t tag, std.lr* comparer, std._One_then_variadic_args_t* innerTag, std.kr* allocator)
	{
		ConstructListStorage((std.ListStorage*)_This);
		return _This;
	}

	internal unsafe static std.km* Exchange(std.km** _Val, std.km** _New_val)
	{
		std.km* result = (std.km*)(*(long*)_Val);
		(*(long*)_Val) = (*(long*)_New_val);
		return result;
	}

	internal unsafe static void VerifyRange(std.ListIterator* _First, std.ListIterator* _Last)
	{
	}

	internal unsafe static Helper.CameraInfo* Move(Helper.CameraInfo* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ix* Identity(std.ix* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.kp* Move(std.kp* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.hk** Forward(std.hk** _Val)
	{
		return _Val;
	}

	internal unsafe static void* ToVoidPointer(std.hk** _It)
	{
		return _It;
	}

	internal unsafe static std.hk** Move(std.hk** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Helper.ft** Forward(Helper.ft** _Val)
	{
		return _Val;
	}

	/// <summary>
	/// Elements are plain pointers, so there is nothing to destroy.
	/// </summary>
	internal unsafe static void DestroyElement(std.kr* allocator, Helper.ft** _Ptr)
	{
	}

	internal unsafe static sbyte* Identity(sbyte* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructPointer(std.hk** _Obj, std.hk** _Right)
	{
		(*(long*)_Obj) = (*(long*)_Right);
	}

	internal unsafe static std.lg* ConstructPair(std.lg* _This, std._Zero_then_variadic_args_t tag)
	{
		ConstructCharStorage((std.CharStorage*)_This);
		return _This;
	}

	/// <summary>
	/// Same swap-out as the InternalObject Exchange: the new value goes in and the old pointer is
	/// returned to the caller.
	/// </summary>
	internal unsafe static HelperInternal.BufferSet* Exchange(HelperInternal.BufferSet** _Val, HelperInternal.BufferSet** _New_val)
	{
		HelperInternal.BufferSet* result = (HelperInternal.BufferSet*)(*(long*)_Val);
		(*(long*)_Val) = (*(long*)_New_val);
		return result;
	}

	internal unsafe static HelperInternal.BufferSet* Exchange(HelperInternal.BufferSet** _Val, void** _New_val)
	{
		HelperInternal.BufferSet* result = (HelperInternal.BufferSet*)(*(long*)_Val);
		(*(long*)_Val) = (*(long*)_New_val);
		return result;
	}

	internal unsafe static sbyte* Pass(sbyte* _Ptr)
	{
		return _Ptr;
	}

	internal unsafe static std.lu* ConstructPair(std.lu* _This, std._One_then_variadic_args_t tag, std.lr* comparer, std._Zero_then_variadic_args_t* innerTag)
	{
		ConstructListStorage((std.ListStorage*)_This);
		return _This;
	}

	/// <summary>
	/// Byte size for 24-byte entries with the same cap as the matching Allocate. For example, 5
	/// gives 120.
	/// </summary>
	internal static ulong GetBufferArrayBytes(ulong _Count)
	{
		if (_Count > 768614336404564650L)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 24;
	}

	/// <summary>
	/// Scalar deleting destructor for CameraInfo, freeing its 192 bytes when bit 0 of flags is set.
	/// </summary>
	internal unsafe static void* ScalarDeleteCameraInfo(Helper.CameraInfo* _This, uint flags)
	{
		DestroyCameraInfo(_This);
		if ((flags & 1) != 0)
		{
			delete(_This, 192uL);
		}
		return _This;
	}

	internal unsafe static void DestroyNoOp(std.lx* _This)
	{
	}

	internal unsafe static Helper.ft** AddressOf(Helper.ft** _Val)
	{
		return _Val;
	}

	internal unsafe static std.km* Allocate(std.kr* _This, ulong _Count)
	{
		// 461168601842738790 is the largest count whose product with 40 fits in a ulong, so the
		// multiply below cannot wrap.
		if (_Count > 461168601842738790L)
		{
			ThrowBadArrayNewLength();
		}
		ulong bytes = _Count * 40;
		void* result;
		if (bytes < 4096)
		{
			if (bytes != 0L)
			{
				result = @new(bytes);
			}
			else
			{
				result = null;
			}
		}
		else
		{
			result = AllocateLargeBlock(bytes);
		}
		return (std.km*)result;
	}

	/// <summary>
	/// Tears the wrapper down as its std.lz base at the same address.
	/// </summary>
	internal unsafe static void DestroyWrapper(std.mc* _This)
	{
		DestroyWrapperBase((std.lz*)_This);
	}

	internal unsafe static ulong MaxSize(std.kr* allocator)
	{
		return 461168601842738790L;
	}

	internal unsafe static std.ld* ConstructPair(std.ld* _This, std._One_then_variadic_args_t tag, std.kr* allocator)
	{
		ConstructListStorage((std.ListStorage*)_This);
		return _This;
	}

	internal unsafe static std.ld* ConstructPair(std.ld* _This, std._Zero_then_variadic_args_t tag)
	{
		ConstructListStorage((std.ListStorage*)_This);
		return _This;
	}

	internal unsafe static std.hk** Identity(std.hk** _Arg)
	{
		return _Arg;
	}

	internal unsafe static Helper.ft** Identity(Helper.ft** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.ListIteratorWrapper* Move(std.ListIteratorWrapper* _Arg)
	{
		return _Arg;
	}

	internal unsafe static bool* Move(bool* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.km** Move(std.km** _Arg)
	{
		return _Arg;
	}

	internal unsafe static HelperInternal.BufferSet** Move(HelperInternal.BufferSet** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.lr* Move(std.lr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._One_then_variadic_args_t* Move(std._One_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static void DestroyPointer(std.km** _Obj)
	{
	}

	internal unsafe static void ConstructElement(std.ix* allocator, Helper.CameraInfo* _Ptr, Helper.CameraInfo* source)
	{
		ConstructCameraInfo(_Ptr, source);
	}

	internal unsafe static std.hk** Pass(std.hk** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void AssignPointer(std.km** _Obj, std.km** _Right)
	{
		(*(long*)_Obj) = (*(long*)_Right);
	}

	internal unsafe static std.lr* Forward(std.lr* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std._Zero_then_variadic_args_t* Move(std._Zero_then_variadic_args_t* _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.km* Exchange(std.km** _Val, void** _New_val)
	{
		std.km* result = (std.km*)(*(long*)_Val);
		(*(long*)_Val) = (*(long*)_New_val);
		return result;
	}

	/// <summary>
	/// Byte size for 40-byte nodes with the same cap as the matching Allocate. For example, 4 gives
	/// 160.
	/// </summary>
	internal static ulong GetListNodeArrayBytes(ulong _Count)
	{
		if (_Count > 461168601842738790L)
		{
			ThrowBadArrayNewLength();
		}
		return _Count * 40;
	}

	/// <summary>
	/// Reads the char pointer stored in the slot.
	/// </summary>
	internal unsafe static sbyte* Dereference(sbyte** _It)
	{
		return (sbyte*)(*(long*)_It);
	}

	internal unsafe static std.kr* Forward(std.kr* _This)
	{
		return _This;
	}

	internal unsafe static bool* Forward(bool* _Arg)
	{
		return _Arg;
	}

	/// <summary>
	/// The element is a pointer, so constructing it is an 8-byte copy. ConstructElementCopy does
	/// the same.
	/// </summary>
	internal unsafe static void ConstructElement(std.kr* allocator, Helper.ft** _Ptr, Helper.ft** _Right)
	{
		(*(long*)_Ptr) = (*(long*)_Right);
	}

	internal unsafe static void ConstructPointer(std.km** _Obj, std.km** _Right)
	{
		(*(long*)_Obj) = (*(long*)_Right);
	}

	internal unsafe static std.km** Identity(std.km** _Arg)
	{
		return _Arg;
	}

	internal unsafe static std.km** Forward(std.km** _Val)
	{
		return _Val;
	}

	internal unsafe static void* ToVoidPointer(std.km** _It)
	{
		return _It;
	}

	internal unsafe static std.km** Pass(std.km** _Arg)
	{
		return _Arg;
	}

	internal unsafe static HelperInternal.BufferSet.Buffer* Unfancy(HelperInternal.BufferSet.Buffer* _Ptr)
	{
		return _Ptr;
	}

	/// <summary>
	/// Destroys each buffer entry in place and discards the pointer that DestroyBuffer returns.
	/// </summary>
	internal unsafe static void DestroyElement(std.kp* allocator, HelperInternal.BufferSet.Buffer* _Ptr)
	{
		DestroyBuffer(_Ptr);
	}

	internal unsafe static Helper.ft** Pass(Helper.ft** _Arg)
	{
		return _Arg;
	}

	internal unsafe static void ConstructElementCopy(std.kr* allocator, Helper.ft** _Ptr, Helper.ft** _Right)
	{
		(*(long*)_Ptr) = (*(long*)_Right);
	}

	/// <summary>
	/// The three placement-new overloads differ only in their marker type, and each returns _Where
	/// unchanged.
	/// </summary>
	internal unsafe static void* @new(ulong Arg1, void* _Where, d.__clr_placement_new_t Marker)
	{
		return _Where;
	}

	/// <summary>
	/// Stores the result of CreateFirstGlobal in firstGlobal.
	/// </summary>
	internal unsafe static void InitializeFirstGlobal()
	{
		firstGlobal = CreateFirstGlobal();
	}

	internal unsafe static void* @new(ulong Arg1, void* _Where, j.__clr_placement_new_t Marker)
	{
		return _Where;
	}

	/// <summary>
	/// Stores the result of CreateSecondGlobal in secondGlobal.
	/// </summary>
	internal unsafe static void InitializeSecondGlobal()
	{
		secondGlobal = CreateSecondGlobal();
	}

	internal unsafe static void* @new(ulong Arg1, void* _Where, h.__clr_placement_new_t Marker)
	{
		return _Where;
	}

	/// <summary>
	/// Always throws. It reports the first failure as innerException and the failure during cleanup
	/// as nestedException.
	/// </summary>
	internal static void ThrowNestedModuleLoadException(Exception innerException, Exception nestedException)
	{
		throw new c.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	/// <summary>
	/// Always throws c.ModuleLoadException with the given message. The overload that follows also
	/// attaches the cause.
	/// </summary>
	internal static void ThrowModuleLoadException(string errorMessage)
	{
		throw new c.ModuleLoadException(errorMessage);
	}

	internal static void ThrowModuleLoadException(string errorMessage, Exception innerException)
	{
		throw new c.ModuleLoadException(errorMessage, innerException);
	}

	/// <summary>
	/// Adds handler to the uninitializer that c.ModuleUninitializer exposes. RegisterUnloadEvents
	/// passes DomainUnload here.
	/// </summary>
	internal static void RegisterModuleUninitializer(EventHandler handler)
	{
		c.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns false when __scrt_native_dllmain_reason is 0 or 1 and true for every other value.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint reason = __scrt_native_dllmain_reason;
		if (reason == 0 || reason == 1)
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Always returns 0. Its only other step is a GC.KeepAlive call on a constant.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static int KeepAliveCallback(void* cookie)
	{
		GC.KeepAlive(int.MaxValue);
		return 0;
	}

	/// <summary>
	/// True when the domain stage is requested but not done. It is also true when the process stage
	/// is requested, not done, and the native startup state is still uninitialized.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool HasPendingInitialization()
	{
		return (IsDomainStageRequested() && !domainStageInitialized) || (IsProcessStageRequested() && !processStageInitialized && __scrt_current_native_startup_state == __scrt_native_startup_state.uninitialized);
	}

	/// <summary>
	/// Returns isDefaultDomain as it stands.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool GetDomainFlag()
	{
		return isDefaultDomain;
	}

	/// <summary>
	/// The Reset methods each put one module flag or progress marker back to its zero value, one
	/// field per method.
	/// </summary>
	internal static void ResetInitializedFlag()
	{
		isInitialized = 0;
	}

	internal static void ResetUninitializedFlag()
	{
		isUninitialized = 0;
	}

	internal static void ResetNativeFlag()
	{
		nativeInitializedFlag = false;
	}

	internal static void ResetFirstStageProgress()
	{
		firstStageProgress = c.Progress.None;
	}

	internal static void ResetSecondStageProgress()
	{
		secondStageProgress = c.Progress.None;
	}

	internal static void ResetThirdStageProgress()
	{
		thirdStageProgress = c.Progress.None;
	}

	internal static void ResetFourthStageProgress()
	{
		fourthStageProgress = c.Progress.None;
	}

	/// <summary>
	/// Sets the failure message before starting the native runtime, so an exception from that call
	/// is reported by Initialize with this text.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void InitializeDefaultDomain(c.LanguageSupport* _This)
	{
		SetStringRootTarget((StringRoot*)_This, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		InitializeNativeRuntime();
	}

	/// <summary>
	/// Sets the message before registering, so a failure to register DomainUnload is reported as an
	/// unload-registration error.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void RegisterUnloadEvents(c.LanguageSupport* _This)
	{
		SetStringRootTarget((StringRoot*)_This, "The C++ module failed to load during registration for the unload events.\n");
		RegisterModuleUninitializer(DomainUnload);
	}

	[SecurityCritical]
	internal static void RunAppExitCallback()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Tears down the default domain in a fixed order: exit callbacks, the domain flag, the native
	/// runtime when it is running, and finally the process flag.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int UninitializeDefaultDomain(void* cookie)
	{
		// The process-wide exit callbacks run before the native runtime is torn down, so they can still
		// use native state.
		_exit_callback();
		domainStageInitialized = false;
		// _cexit runs only if the native runtime was brought up. Resetting the startup state
		// afterwards is what lets HasPendingInitialization report the process stage as pending
		// again.
		if (nativeRuntimeInitialized)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			nativeRuntimeInitialized = false;
		}
		// Cleared whether or not the native runtime was running, and the method always returns 0.
		processStageInitialized = false;
		return 0;
	}

	/// <summary>
	/// Unload event handler, registered through RegisterUnloadEvents.
	/// </summary>
	[SecurityCritical]
	[PrePrepareMethod]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal static void DomainUnload(object sender, EventArgs e)
	{
		// Does nothing until isInitialized is set. After that, the first caller swaps
		// isUninitialized to 1 and proceeds, and later callers see 1 and return.
		if (isInitialized != 0 && Interlocked.Exchange(ref isUninitialized, 1) == 0)
		{
			// The decrement result is captured before the exit callback runs, so only the caller
			// that reached zero tears down the process. For example, with a count of 2, going from
			// 2 to 1 skips teardown, and going from 1 to 0 runs UninitializeProcess.
			bool lastReference = Interlocked.Decrement(ref domainRefCount) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				UninitializeProcess();
			}
		}
	}

	/// <summary>
	/// Undoes the domainRefCount increment from a failed Initialize, using the same last-reference
	/// rule as DomainUnload.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void Cleanup(c.LanguageSupport* _This, Exception innerException)
	{
		try
		{
			bool lastReference = Interlocked.Decrement(ref domainRefCount) == 0;
			RunAppExitCallback();
			if (lastReference)
			{
				UninitializeProcess();
			}
		}
		catch (Exception nestedException)
		{
			// If teardown itself throws, both the original start failure and the teardown failure
			// travel out together.
			ThrowNestedModuleLoadException(innerException, nestedException);
		}
	}

	/// <summary>
	/// The string root occupies the start of the language-support object, so building one builds
	/// the other.
	/// </summary>
	[SecurityCritical]
	internal unsafe static c.LanguageSupport* ConstructLanguageSupport(c.LanguageSupport* _This)
	{
		ConstructStringRoot((StringRoot*)_This);
		return _This;
	}

	/// <summary>
	/// Frees the message handle held in the string root at the same address.
	/// </summary>
	[SecurityCritical]
	internal unsafe static void DestroyLanguageSupport(c.LanguageSupport* _This)
	{
		FreeStringRoot((StringRoot*)_This);
	}

	/// <summary>
	/// Start entry point. It raises domainRefCount, runs InitializeStages, and on failure undoes
	/// the count and rethrows as a module-load exception carrying the latest stage message.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	internal unsafe static void Initialize(c.LanguageSupport* _This)
	{
		bool counted = false;
		RuntimeHelpers.PrepareConstrainedRegions();
		try
		{
			SetStringRootTarget((StringRoot*)_This, "The C++ module failed to load.\n");
			// An empty try with the work in finally keeps a thread abort from landing between the
			// increment and setting counted, so the catch never undoes a count that was not
			// raised.
			RuntimeHelpers.PrepareConstrainedRegions();
			try
			{
			}
			finally
			{
				Interlocked.Increment(ref domainRefCount);
				counted = true;
			}
			InitializeStages(_This);
		}
		catch (Exception innerException)
		{
			// Cleanup runs only if the count was raised, keeping increments and decrements paired.
			if (counted)
			{
				Cleanup(_This, innerException);
			}
			// Reads the message most recently set on the string root. A failure inside
			// InitializeDefaultDomain or RegisterUnloadEvents therefore reports that stage's own
			// text instead of the generic one.
			string errorMessage = GetStringRootTarget((StringRoot*)_This);
			ThrowModuleLoadException(errorMessage, innerException);
		}
	}

	/// <summary>
	/// Casts the handle target to string. ConstructStringRoot must have run first, because a zero
	/// slot cannot be turned into a GCHandle.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static string GetStringRootTarget(StringRoot* _This)
	{
		IntPtr target = new IntPtr(*(long*)_This);
		GCHandle gCHandle = (GCHandle)target;
		return (string)gCHandle.Target;
	}

	/// <summary>
	/// Replaces the target of the existing handle without allocating a new handle, so repeated
	/// calls reuse one handle.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static StringRoot* SetStringRootTarget(StringRoot* _This, string obj)
	{
		IntPtr target = new IntPtr(*(long*)_This);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Target = obj;
		return _This;
	}

	/// <summary>
	/// Frees the handle and zeroes the slot. Any later Get or Set on this root then fails on the
	/// zero handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void FreeStringRoot(StringRoot* _This)
	{
		IntPtr target = new IntPtr(*(long*)_This);
		GCHandle gCHandle = (GCHandle)target;
		gCHandle.Free();
		(*(long*)_This) = 0L;
	}

	/// <summary>
	/// Allocates a handle whose target starts out null, so a Get before any Set returns null.
	/// </summary>
	[SecuritySafeCritical]
	[DebuggerStepThrough]
	internal unsafe static StringRoot* ConstructStringRoot(StringRoot* _This)
	{
		(*(long*)_This) = ((IntPtr)GCHandle.Alloc(null)).ToInt64();
		return _This;
	}

	/// <summary>
	/// Widens the int count to ulong and defers to the ulong overload.
	/// </summary>
	[ReliabilityContract(Consistency.WillNotCorruptState, Cer.Success)]
	[SecurityCritical]
	internal unsafe static void __ehvec_dtor(void* ptr, ulong size, int count, delegate*<void*, void> destructor)
	{
		__ehvec_dtor(ptr, size, (ulong)count, destructor);
	}

	/// <summary>
	/// Returns the lock's GCHandle boxed as a ValueType, or null when no handle pointer is stored.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static ValueType GetLockHandle()
	{
		if (lockHandle != null)
		{
			IntPtr target = new IntPtr(lockHandle);
			return GCHandle.FromIntPtr(target);
		}
		return null;
	}

	/// <summary>
	/// Drops the stored pointer before AllocateLockHandle records a handle for value.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static void SetLockObject(object value)
	{
		lockHandle = null;
		AllocateLockHandle(value);
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool IsLockCreated()
	{
		return GetLockObject() != null;
	}

	/// <summary>
	/// Creates the lock lazily and counts references. For example, the first CreateLock makes the
	/// object, resets the count to 0 and raises it to 1, and a second call raises it to 2.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void AddLockReference()
	{
		if (!IsLockCreated())
		{
			SetLockObject(new object());
			lockRefCount = 0;
		}
		lockRefCount++;
	}

	/// <summary>
	/// When the count returns to 0, the lock handle is freed. The next AddLockReference then builds
	/// a new lock object.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal static void RemoveLockReference()
	{
		lockRefCount--;
		if (lockRefCount == 0)
		{
			FreeLockHandle();
		}
	}

	/// <summary>
	/// Enters the monitor on the current lock object. The caller must leave it through ExitLock on
	/// the same thread.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void EnterLock()
	{
		Monitor.Enter(GetLockObject());
	}

	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void ExitLock()
	{
		Monitor.Exit(GetLockObject());
	}

	/// <summary>
	/// Returns true only after Monitor.Enter has succeeded. With no lock object it returns false
	/// without blocking.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryEnterLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			EnterLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Mirror of TryEnterLock: it exits the monitor only when a lock object exists and reports
	/// whether it did.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool TryExitLock()
	{
		bool result = false;
		if (IsLockCreated())
		{
			ExitLock();
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Adds a reference and then reports whether the lock object now exists.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool CreateLock()
	{
		AddLockReference();
		return IsLockCreated();
	}

	/// <summary>
	/// Each call undoes one CreateLock. The last one frees the lock handle.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal static void DestroyLock()
	{
		RemoveLockReference();
	}

	/// <summary>
	/// Sets up the exit list and returns 1, or returns 0 without allocating when the lock could not
	/// be created.
	/// </summary>
	[DebuggerStepThrough]
	[SecurityCritical]
	internal unsafe static int _initatexit_m()
	{
		int result = 0;
		if (CreateLock())
		{
			// 256 bytes hold 32 entries of 8 bytes each, which is why the size field below is set
			// to 32.
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_m = EncodePointer(intPtr.ToPointer());
			// Begin and end start equal, and both hold the encoded pointer.
			__onexitend_m = __onexitbegin_m;
			__exit_list_size_m = 32uL;
			result = 1;
		}
		return result;
	}

	/// <summary>
	/// Same setup as _initatexit_m for the app-domain list, except that it returns 1 even when no
	/// lock exists and nothing was allocated.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static int _initatexit_app_domain()
	{
		if (CreateLock())
		{
			IntPtr intPtr = Marshal.AllocHGlobal(256);
			__onexitbegin_app_domain = EncodePointer(intPtr.ToPointer());
			__onexitend_app_domain = __onexitbegin_app_domain;
			__exit_list_size_app_domain = 32uL;
		}
		return 1;
	}

	/// <summary>
	/// Returns the handle of the module that defines c.ThisModule. ResolveMethodPointer resolves
	/// method tokens against it.
	/// </summary>
	[DebuggerStepThrough]
	internal static ModuleHandle GetModuleHandle()
	{
		return typeof(c.ThisModule).Module.ModuleHandle;
	}

	/// <summary>
	/// Treats the incoming pointer value as a 32-bit method token, resolves it in this module, and
	/// returns the runtime's function pointer for that method.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static delegate*<void*> ResolveMethodPointer(delegate*<void*> methodToken)
	{
		return (delegate*<void*>)GetModuleHandle().ResolveMethodHandle((int)(nint)methodToken).GetFunctionPointer().ToPointer();
	}
}
