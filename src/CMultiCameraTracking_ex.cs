/*
 * Allocates the tracking engine's state in unmanaged memory, starts it through
 * Module1.InitMultiCameraTracking and numbers the wrapper from Module1's shared counter;
 * ReleaseNative gives the block back.
 */
using System;

namespace Lib_FaceTracking
{
	public partial class CMultiCameraTracking_ex
	{
		public unsafe CMultiCameraTracking_ex()
		{
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMultiCameraTracking)));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmct = null;
				}
				else
				{
					CMultiCameraTracking* intPtrValue = (CMultiCameraTracking*)intPtr;
					CMultiCameraTracking* cMultiCameraTrackingPtr = Module1.InitMultiCameraTracking(intPtrValue);
					flag = true;
					this.cmct = cMultiCameraTrackingPtr;
				}
			}
			finally
			{
				// flag turns true only after initialization returns, so a throw from it frees the
				// block instead of leaking it.
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.nextObjectID;
			Module1.nextObjectID += 1u;
		}

		private unsafe void ReleaseNative()
		{
			CMultiCameraTracking* cmct = this.cmct;
			if (cmct != null)
			{
				Module1.delete(cmct);
			}
		}
	}
}
