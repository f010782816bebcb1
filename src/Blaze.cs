using System;

namespace Blaze
{
	public enum GrabResultStatus
	{
		Ok,
		Failed,
		Timeout,
		Stopped
	}

	public class CameraException : Exception
	{
		public CameraException(string message)
			: base(message)
		{
		}
	}

	// Called by the native side when an image is grabbed.
	public delegate void ImageGrabbedNative();
}
