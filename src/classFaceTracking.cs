/*
 * Wraps face-tracking data for managed callers: TrackingResult_ex holds one tracking record of
 * integer ids, camera numbers, a score, two image containers and three time objects, and
 * CMultiCameraTracking_ex holds a pointer to a native CMultiCameraTracking. Each TrackingResult_ex
 * takes its objectID from the shared counter Module1.nextObjectID, which each constructor advances
 * by one. Record copying goes through the op_Assign of each owned member. Disposal of either type
 * goes through Dispose(true).
 */
using System;

namespace Lib_FaceTracking
{
	public class TrackingResult_ex : IDisposable
	{
		public int id;

		public int trackingID;

		public int enrollID;

		public CMCTImageContainer_ex thumb;

		public CMCTImageContainer_ex enrollThumb;

		public CMCTTime_ex enrollTime;

		public CMCTTime_ex firstVerifyTime;

		public CMCTTime_ex lastVerifyTime;

		public int camNo;

		public int enrollCamNo;

		public int maxScore;

		/// <summary>
		/// Serial number taken from Module1.nextObjectID; op_Assign leaves it untouched, so an
		/// assigned-into instance keeps its own number.
		/// </summary>
		private uint objectID;

		/// <summary>
		/// Builds a copy of obj, which must not be null because obj.id is read first. The fields
		/// are still null here, so every null check below creates a fresh container or time object,
		/// and obj's members are copied in through their op_Assign; the copy never holds obj's own
		/// member objects.
		/// </summary>
		public TrackingResult_ex(TrackingResult_ex obj)
		{
			this.id = obj.id;
			this.trackingID = obj.trackingID;
			this.enrollID = obj.enrollID;
			if (this.thumb == null)
			{
				this.thumb = new CMCTImageContainer_ex();
			}
			this.thumb.op_Assign(obj.thumb);
			if (this.enrollThumb == null)
			{
				this.enrollThumb = new CMCTImageContainer_ex();
			}
			this.enrollThumb.op_Assign(obj.enrollThumb);
			if (this.enrollTime == null)
			{
				this.enrollTime = new CMCTTime_ex();
			}
			this.enrollTime.op_Assign(obj.enrollTime);
			if (this.firstVerifyTime == null)
			{
				this.firstVerifyTime = new CMCTTime_ex();
			}
			this.firstVerifyTime.op_Assign(obj.firstVerifyTime);
			if (this.lastVerifyTime == null)
			{
				this.lastVerifyTime = new CMCTTime_ex();
			}
			this.lastVerifyTime.op_Assign(obj.lastVerifyTime);
			this.camNo = obj.camNo;
			this.enrollCamNo = obj.enrollCamNo;
			this.maxScore = obj.maxScore;
			// The copy gets a new serial, not obj's: if the counter reads 7, this object takes 7
			// and the counter moves to 8.
			this.objectID = Module1.nextObjectID;
			Module1.nextObjectID += 1u;
		}

		public TrackingResult_ex()
		{
			this.id = 0;
			this.trackingID = 0;
			this.enrollID = 0;
			this.thumb = new CMCTImageContainer_ex();
			this.enrollThumb = new CMCTImageContainer_ex();
			this.enrollTime = new CMCTTime_ex();
			this.firstVerifyTime = new CMCTTime_ex();
			this.lastVerifyTime = new CMCTTime_ex();
			this.camNo = 0;
			this.enrollCamNo = 0;
			this.maxScore = 0;
			this.objectID = Module1.nextObjectID;
			Module1.nextObjectID += 1u;
		}

		/// <summary>
		/// Disposes each owned container and time object that is non-null, without setting the
		/// fields to null.
		/// </summary>
		private void ReleaseMembers()
		{
			if (this.thumb != null)
			{
				this.thumb.Dispose();
			}
			if (this.enrollThumb != null)
			{
				this.enrollThumb.Dispose();
			}
			if (this.enrollTime != null)
			{
				this.enrollTime.Dispose();
			}
			if (this.firstVerifyTime != null)
			{
				this.firstVerifyTime.Dispose();
			}
			if (this.lastVerifyTime != null)
			{
				this.lastVerifyTime.Dispose();
			}
		}

		/// <summary>
		/// Overwrites this record from obj in place and returns this so calls can chain; any member
		/// found null is recreated before its op_Assign is called.
		/// </summary>
		public TrackingResult_ex op_Assign(TrackingResult_ex obj)
		{
			this.id = obj.id;
			this.trackingID = obj.trackingID;
			this.enrollID = obj.enrollID;
			if (this.thumb == null)
			{
				this.thumb = new CMCTImageContainer_ex();
			}
			this.thumb.op_Assign(obj.thumb);
			if (this.enrollThumb == null)
			{
				this.enrollThumb = new CMCTImageContainer_ex();
			}
			this.enrollThumb.op_Assign(obj.enrollThumb);
			if (this.enrollTime == null)
			{
				this.enrollTime = new CMCTTime_ex();
			}
			this.enrollTime.op_Assign(obj.enrollTime);
			if (this.firstVerifyTime == null)
			{
				this.firstVerifyTime = new CMCTTime_ex();
			}
			this.firstVerifyTime.op_Assign(obj.firstVerifyTime);
			if (this.lastVerifyTime == null)
			{
				this.lastVerifyTime = new CMCTTime_ex();
			}
			this.lastVerifyTime.op_Assign(obj.lastVerifyTime);
			this.camNo = obj.camNo;
			this.enrollCamNo = obj.enrollCamNo;
			this.maxScore = obj.maxScore;
			return this;
		}

		protected virtual void Dispose(bool disposing)
		{
			// Members are released only when disposing is true, as passed by the public Dispose.
			if (disposing)
			{
				this.ReleaseMembers();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
	public partial class CMultiCameraTracking_ex : IDisposable
	{
		/// <summary>
		/// Native tracker that Exit passes to Module1.ExitMultiCameraTracking; Dispose(true)
		/// reaches ReleaseNative instead.
		/// </summary>
		private unsafe CMultiCameraTracking* cmct;

		private uint objectID;

		public unsafe void Exit()
		{
			Module1.ExitMultiCameraTracking(this.cmct);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
