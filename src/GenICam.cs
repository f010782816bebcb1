// The node-map and camera helper types that Module1 uses: the native side owns their layout, so
// a type that the module only points at is empty.
namespace GenApi_3_1_Basler_pylon_v5_1
{
	internal struct CFloatPtr { }
	internal struct IBase { }
	internal struct IBoolean { }
	internal struct ICommand { }
	internal struct IEnumeration { }
	internal struct IFloat { }
	internal struct IInteger { }
	internal struct INode { }
	internal struct IPort { }
	internal struct IValue { }
	internal struct CNodePtr { }
	internal struct CEnumerationPtr { }
	internal struct CBooleanPtr { }
	internal struct CCommandPtr { }
	internal struct CIntegerPtr { }
	internal struct CValuePtr { }
	internal struct gf { }
	internal struct jn { }
}

namespace GenICam_3_1_Basler_pylon_v5_1
{
	internal struct fl { }
	internal struct gcstring { }
	/// <summary>
	/// The iterator types are nested so that they are named through the vector type; neither has
	/// fields, because only pointers to them are passed.
	/// </summary>
	internal struct gcstring_vector
	{
		internal struct iterator { }
		internal struct const_iterator { }
	}
}

namespace GenTLConsumerImplHelper
{
	internal struct BufferAllocator { }
	internal struct CBlazeCamera { }
	internal struct CameraInfo { }
	internal struct CameraList { }
	internal struct GrabResult
	{
		/// <summary>
		/// The members keep the order and values 0 to 3 of Blaze.GrabResultStatus; the tests expect
		/// ConvertGrabResultStatus to map each one to the Blaze member of the same name and to
		/// throw CameraException for 4.
		/// </summary>
		internal enum GrabResultStatus
		{
			Ok,
			Failed,
			Timeout,
			Stopped
		}
	}
	internal struct HeapAllocator { }
	internal struct PartInfo { }
	internal struct aa
	{
		internal struct __l2
		{
			internal struct Match { }
		}
	}
	internal struct ft { }
	internal struct hx { }
	internal struct v
	{
		internal struct __l2
		{
			internal struct Comparer { }
		}
	}
}

namespace GenTLConsumerImplHelper.Internal
{
	internal struct CDynamicLib { }
	internal struct jp { }
	internal struct BufferSet
	{
		internal struct Buffer { }
	}
	internal struct InternalObject { }
}

namespace Native
{
	internal struct CBlazeCameraEx { }
}
