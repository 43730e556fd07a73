/*
 * Wraps native point, rectangle, image-container and time blocks in disposable managed classes,
 * and builds detection, insertion and verification records out of them. Each wrapper allocates its
 * block with Module1.@new in its constructor and stores the pointer in a public field. It frees
 * the block with Module1.delete from Dispose. The other Module1 routines receive these pointers
 * directly, so a wrapper passed to them must be constructed and not yet disposed. Every
 * constructor sets objectID from Module1.wm (Module1.alf for time objects) and then increments
 * that value. The record classes own their time and image members, fill them through op_Assign,
 * and dispose them in ReleaseMembers.
 */
using System;
using System.Runtime.CompilerServices;

namespace Lib_FaceTracking
{
	public class CMCTPoint_ex : IDisposable
	{
		/// <summary>
		/// Points at the native block allocated in the constructor; it is null when the allocation
		/// returned zero, and then any dereference through this wrapper fails.
		/// </summary>
		public unsafe CMCTPoint* cmctp;

		/// <summary>
		/// Set from Module1.wm at construction; no shown code reads it.
		/// </summary>
		private uint objectID;

		public unsafe CMCTPoint_ex(int _x, int _y)
		{
			// The block holds two ints, x then y.
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTPoint)));
			// flag turns true just before the pointer is stored, so the finally block frees the
			// block only if something throws between allocation and assignment.
			bool flag = false;
			try
			{
				// A zero result leaves cmctp null instead of throwing.
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctp = null;
				}
				else
				{
					CMCTPoint* intPtrValue = (CMCTPoint*)intPtr;
					intPtrValue->x = _x;
					intPtrValue->y = _y;
					CMCTPoint* cMCTPointPtr = intPtrValue;
					flag = true;
					this.cmctp = cMCTPointPtr;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			// Each construction takes the current value and then advances it, so two points built
			// in turn get consecutive IDs, for example 7 and then 8.
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Uses the same allocation pattern as the two-argument constructor, with both coordinates
		/// set to 0.
		/// </summary>
		public unsafe CMCTPoint_ex()
		{
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTPoint)));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctp = null;
				}
				else
				{
					CMCTPoint* intPtrValue = (CMCTPoint*)intPtr;
					intPtrValue->x = 0;
					intPtrValue->y = 0;
					CMCTPoint* cMCTPointPtr = intPtrValue;
					flag = true;
					this.cmctp = cMCTPointPtr;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Native memory is freed only when disposing is true. No finalizer is declared, so an object
		/// that is never disposed keeps its block.
		/// </summary>
		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				Module1.delete(this.cmctp);
			}
		}

		/// <summary>
		/// The field keeps its old pointer after the block is deleted, so the object must not be
		/// used after this call.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public class CMCTRect_ex : IDisposable
	{
		/// <summary>
		/// Points at a block holding x, y, width and height; it is null when the allocation
		/// returned zero.
		/// </summary>
		public unsafe CMCTRect* cmctr;

		private uint objectID;

		/// <summary>
		/// The new block is zeroed first and then all four fields are copied from rect, so the two
		/// objects share no memory afterwards.
		/// </summary>
		public unsafe CMCTRect_ex(CMCTRect_ex rect)
		{
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTRect)));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctr = null;
				}
				else
				{
					CMCTRect* intPtrValue = (CMCTRect*)intPtr;
					intPtrValue->x = 0;
					intPtrValue->y = 0;
					intPtrValue->width = 0;
					intPtrValue->height = 0;
					CMCTRect* cMCTRectPtr = intPtrValue;
					flag = true;
					this.cmctr = cMCTRectPtr;
					CMCTRect* cmctr = rect.cmctr;
					intPtrValue->x = cmctr->x;
					intPtrValue->y = cmctr->y;
					intPtrValue->width = cmctr->width;
					intPtrValue->height = cmctr->height;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Builds an inclusive rectangle from two corners. tl (10,20) and br (19,29) give x 10, y
		/// 20, width 10 and height 10, and BottomRight on that rectangle returns (19,29).
		/// </summary>
		public unsafe CMCTRect_ex(CMCTPoint_ex tl, CMCTPoint_ex br)
		{
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTRect)));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctr = null;
				}
				else
				{
					CMCTRect* intPtrValue = (CMCTRect*)intPtr;
					intPtrValue->x = 0;
					intPtrValue->y = 0;
					intPtrValue->width = 0;
					intPtrValue->height = 0;
					CMCTRect* cMCTRectPtr = intPtrValue;
					flag = true;
					this.cmctr = cMCTRectPtr;
					intPtrValue->x = tl.cmctp->x;
					intPtrValue->y = tl.cmctp->y;
					// Width and height count both edge pixels, hence the +1. Equal corners give a
					// 1×1 rectangle, and a br left of or above tl gives a zero or negative size,
					// which is stored as is.
					intPtrValue->width = br.cmctp->x - intPtrValue->x + 1;
					intPtrValue->height = br.cmctp->y - intPtrValue->y + 1;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Stores the four values without checks, so negative widths or heights are kept.
		/// </summary>
		public unsafe CMCTRect_ex(int _x, int _y, int _w, int _h)
		{
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTRect)));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctr = null;
				}
				else
				{
					CMCTRect* intPtrValue = (CMCTRect*)intPtr;
					intPtrValue->x = _x;
					intPtrValue->y = _y;
					intPtrValue->width = _w;
					intPtrValue->height = _h;
					CMCTRect* cMCTRectPtr = intPtrValue;
					flag = true;
					this.cmctr = cMCTRectPtr;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		public unsafe CMCTRect_ex()
		{
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTRect)));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctr = null;
				}
				else
				{
					CMCTRect* intPtrValue = (CMCTRect*)intPtr;
					intPtrValue->x = 0;
					intPtrValue->y = 0;
					intPtrValue->width = 0;
					intPtrValue->height = 0;
					CMCTRect* cMCTRectPtr = intPtrValue;
					flag = true;
					this.cmctr = cMCTRectPtr;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Copies the four fields into this object's existing block and returns this. Both objects
		/// must already hold blocks, and nothing is allocated or freed.
		/// </summary>
		[SpecialName]
		public unsafe CMCTRect_ex op_Assign(CMCTRect_ex rect)
		{
			CMCTRect* target = this.cmctr;
			CMCTRect* source = rect.cmctr;
			target->x = source->x;
			target->y = source->y;
			target->width = source->width;
			target->height = source->height;
			return this;
		}

		/// <summary>
		/// Replaces d with a new point. The object d referred to before is not disposed here, and
		/// the caller owns the new point.
		/// </summary>
		public unsafe void TopLeft(ref CMCTPoint_ex d)
		{
			CMCTRect* cmctr = this.cmctr;
			d = new CMCTPoint_ex(cmctr->x, cmctr->y);
		}

		public unsafe void BottomRight(ref CMCTPoint_ex d)
		{
			CMCTRect* cmctr = this.cmctr;
			// Subtracts 1 to give the last pixel inside the rectangle: x 10 with width 10 gives
			// 19.
			d = new CMCTPoint_ex(cmctr->x + cmctr->width - 1, cmctr->y + cmctr->height - 1);
		}

		/// <summary>
		/// Writes into d a new rectangle shifted by point, with the same size: (10,20,5,5) plus
		/// (3,4) gives (13,24,5,5). The caller owns the new object.
		/// </summary>
		[SpecialName]
		public unsafe void op_Addition(ref CMCTRect_ex d, CMCTPoint_ex point)
		{
			CMCTRect* cmctr = this.cmctr;
			CMCTPoint* cmctp = point.cmctp;
			d = new CMCTRect_ex(cmctp->x + cmctr->x, cmctp->y + cmctr->y, cmctr->width, cmctr->height);
		}

		[SpecialName]
		public unsafe void op_Subtraction(ref CMCTRect_ex d, CMCTPoint_ex point)
		{
			CMCTRect* cmctr = this.cmctr;
			CMCTPoint* cmctp = point.cmctp;
			// Shifts the other way: (10,20,5,5) minus (3,4) gives (7,16,5,5).
			d = new CMCTRect_ex(cmctr->x - cmctp->x, cmctr->y - cmctp->y, cmctr->width, cmctr->height);
		}

		protected virtual unsafe void Dispose(bool disposing)
		{
			if (disposing)
			{
				Module1.delete(this.cmctr);
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public class CMCTImageContainer_ex : IDisposable
	{
		/// <summary>
		/// Holds the pointer returned by Module1.bdf for the allocated block, or null when the
		/// allocation returned zero. Its content is handled only through Module1 routines.
		/// </summary>
		public unsafe CMCTImageContainer* cmctic;

		private uint objectID;

		private unsafe CMCTImageContainer_ex(cv.Mat* image)
		{
			// The new block is passed to Module1.bdf, and the pointer it returns is what gets
			// stored.
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTImageContainer)));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctic = null;
				}
				else
				{
					CMCTImageContainer* intPtrValue = (CMCTImageContainer*)intPtr;
					CMCTImageContainer* cMCTImageContainerPtr = Module1.bdf(intPtrValue, image);
					flag = true;
					this.cmctic = cMCTImageContainerPtr;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Initializes the new block with bdf and then passes it, together with con's container, to
		/// bdh, so con must already hold a container.
		/// </summary>
		public unsafe CMCTImageContainer_ex(CMCTImageContainer_ex con)
		{
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTImageContainer)));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctic = null;
				}
				else
				{
					CMCTImageContainer* intPtrValue = (CMCTImageContainer*)intPtr;
					CMCTImageContainer* cMCTImageContainerPtr = Module1.bdf(intPtrValue);
					flag = true;
					this.cmctic = cMCTImageContainerPtr;
					Module1.bdh(cMCTImageContainerPtr, con.cmctic);
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		public unsafe CMCTImageContainer_ex()
		{
			IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTImageContainer)));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctic = null;
				}
				else
				{
					CMCTImageContainer* intPtrValue = (CMCTImageContainer*)intPtr;
					CMCTImageContainer* cMCTImageContainerPtr = Module1.bdf(intPtrValue);
					flag = true;
					this.cmctic = cMCTImageContainerPtr;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// bdg runs before delete, so it still sees valid memory. A null pointer is skipped, which
		/// covers a failed allocation.
		/// </summary>
		private unsafe void ReleaseContainer()
		{
			CMCTImageContainer* cmctic = this.cmctic;
			if (cmctic != null)
			{
				Module1.bdg(cmctic);
				Module1.delete(cmctic);
			}
		}

		[SpecialName]
		public unsafe CMCTImageContainer_ex op_Assign(CMCTImageContainer_ex con)
		{
			// Allocates and initializes a container only when this object has none, for example
			// when the allocation in a constructor returned zero.
			if (this.cmctic == null)
			{
				IntPtr intPtr = new IntPtr(Module1.@new((uint)sizeof(CMCTImageContainer)));
				bool flag = false;
				try
				{
					if (intPtr == IntPtr.Zero)
					{
						flag = true;
						this.cmctic = null;
					}
					else
					{
						CMCTImageContainer* intPtrValue = (CMCTImageContainer*)intPtr;
						CMCTImageContainer* cMCTImageContainerPtr = Module1.bdf(intPtrValue);
						flag = true;
						this.cmctic = cMCTImageContainerPtr;
					}
				}
				finally
				{
					if (!flag)
					{
						Module1.delete((void*)intPtr);
					}
				}
			}
			Module1.bdh(this.cmctic, Module1.bdh(this.cmctic, con.cmctic));
			return this;
		}

		/// <summary>
		/// Passes both pointers to bdi, so con must have been constructed and must hold a
		/// container.
		/// </summary>
		public unsafe void CopyTo(CMCTImageContainer_ex con)
		{
			Module1.bdi(this.cmctic, con.cmctic);
		}

		public unsafe int GetSize()
		{
			return Module1.bdl(this.cmctic);
		}

		public unsafe int GetWidth()
		{
			return Module1.bdo(this.cmctic);
		}

		public unsafe int GetHeight()
		{
			return Module1.bdp(this.cmctic);
		}

		public unsafe int GetChannel()
		{
			return Module1.bdq(this.cmctic);
		}

		/// <summary>
		/// dst receives the output and must already hold a container. ConvertToGray, Resize and
		/// Crop all pass this object's pointer first and dst's pointer second.
		/// </summary>
		public unsafe void ConvertToGray(CMCTImageContainer_ex dst)
		{
			Module1.bds(this.cmctic, dst.cmctic);
		}

		public unsafe void Resize(CMCTImageContainer_ex dst, int width, int height)
		{
			Module1.bdt(this.cmctic, dst.cmctic, width, height);
		}

		/// <summary>
		/// roi's native rectangle is passed by pointer, so roi must not be disposed before this
		/// call returns.
		/// </summary>
		public unsafe void Crop(CMCTImageContainer_ex dst, CMCTRect_ex roi)
		{
			Module1.bdu(this.cmctic, dst.cmctic, roi.cmctr);
		}

		public unsafe bool Empty()
		{
			return Module1.bdv(this.cmctic);
		}

		/// <summary>
		/// Only a true argument reaches ReleaseContainer; false does nothing.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseContainer();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	public class CMCTTime_ex : IDisposable
	{
		/// <summary>
		/// Allocated with a fixed 24 bytes instead of sizeof(CMCTTime) and then initialized by bej,
		/// whose returned pointer is stored here.
		/// </summary>
		public unsafe CMCTTime* cmctt;

		/// <summary>
		/// Taken from Module1.alf rather than Module1.wm, so time objects are numbered separately
		/// from the other wrappers.
		/// </summary>
		private uint objectID;

		public unsafe CMCTTime_ex(CMCTTime_ex t)
		{
			// Inside a constructor cmctt still holds its default null, so this branch always runs
			// and a fresh block exists before ben copies from t.
			if (this.cmctt == null)
			{
				IntPtr intPtr = new IntPtr(Module1.@new(24u));
				bool flag = false;
				try
				{
					if (intPtr == IntPtr.Zero)
					{
						flag = true;
						this.cmctt = null;
					}
					else
					{
						CMCTTime* intPtrValue = (CMCTTime*)intPtr;
						CMCTTime* cMCTTimePtr = Module1.bej(intPtrValue);
						flag = true;
						this.cmctt = cMCTTimePtr;
					}
				}
				finally
				{
					if (!flag)
					{
						Module1.delete((void*)intPtr);
					}
				}
			}
			// t must hold a time block, because its pointer becomes the second argument of ben.
			Module1.ben(this.cmctt, t.cmctt);
			this.objectID = Module1.alf;
			Module1.alf = Module1.alf + 1u;
		}

		public unsafe CMCTTime_ex()
		{
			IntPtr intPtr = new IntPtr(Module1.@new(24u));
			bool flag = false;
			try
			{
				if (intPtr == IntPtr.Zero)
				{
					flag = true;
					this.cmctt = null;
				}
				else
				{
					CMCTTime* intPtrValue = (CMCTTime*)intPtr;
					CMCTTime* cMCTTimePtr = Module1.bej(intPtrValue);
					flag = true;
					this.cmctt = cMCTTimePtr;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete((void*)intPtr);
				}
			}
			this.objectID = Module1.alf;
			Module1.alf = Module1.alf + 1u;
		}

		/// <summary>
		/// bek runs before delete, so it acts on valid memory. A null pointer from a failed
		/// allocation is skipped.
		/// </summary>
		private unsafe void ReleaseTime()
		{
			CMCTTime* cmctt = this.cmctt;
			if (cmctt != null)
			{
				Module1.bek(cmctt);
				Module1.delete(cmctt);
			}
		}

		/// <summary>
		/// The managed string copies the characters at bem's returned pointer up to the first
		/// terminating zero, so later native changes do not affect it.
		/// </summary>
		public unsafe string GetString()
		{
			return new string(Module1.bem(this.cmctt));
		}

		[SpecialName]
		public unsafe CMCTTime_ex op_Assign(CMCTTime_ex t)
		{
			// Allocates a block as the constructors do when this object has none, then lets ben
			// copy t into it. Returns this so calls can be chained.
			if (this.cmctt == null)
			{
				IntPtr intPtr = new IntPtr(Module1.@new(24u));
				bool flag = false;
				try
				{
					if (intPtr == IntPtr.Zero)
					{
						flag = true;
						this.cmctt = null;
					}
					else
					{
						CMCTTime* intPtrValue = (CMCTTime*)intPtr;
						CMCTTime* cMCTTimePtr = Module1.bej(intPtrValue);
						flag = true;
						this.cmctt = cMCTTimePtr;
					}
				}
				finally
				{
					if (!flag)
					{
						Module1.delete((void*)intPtr);
					}
				}
			}
			Module1.ben(this.cmctt, t.cmctt);
			return this;
		}

		/// <summary>
		/// Returns the int that beo computes from this and t, in that order; swapping the operands
		/// swaps the arguments.
		/// </summary>
		[SpecialName]
		public unsafe int op_Subtraction(CMCTTime_ex t)
		{
			return Module1.beo(this.cmctt, t.cmctt);
		}

		/// <summary>
		/// Each comparison passes this as the first argument and t as the second to its own Module1
		/// routine.
		/// </summary>
		[SpecialName]
		public unsafe bool op_LessThan(CMCTTime_ex t)
		{
			return Module1.beq(this.cmctt, t.cmctt);
		}

		[SpecialName]
		public unsafe bool op_LessThanOrEqual(CMCTTime_ex t)
		{
			return Module1.ber(this.cmctt, t.cmctt);
		}

		[SpecialName]
		public unsafe bool op_GreaterThan(CMCTTime_ex t)
		{
			return Module1.bes(this.cmctt, t.cmctt);
		}

		[SpecialName]
		public unsafe bool op_GreaterThanOrEqual(CMCTTime_ex t)
		{
			return Module1.bet(this.cmctt, t.cmctt);
		}

		[SpecialName]
		public unsafe bool op_Equality(CMCTTime_ex t)
		{
			return Module1.beu(this.cmctt, t.cmctt);
		}

		/// <summary>
		/// Forwards all seven components unchanged, with no range checks at this level.
		/// </summary>
		public unsafe void Set(int year, int month, int day, int hour, int minute, int second, int millisec)
		{
			Module1.bev(this.cmctt, year, month, day, hour, minute, second, millisec);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.ReleaseTime();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Holds one detection record and owns time, thumb and dispThumb, which ReleaseMembers
	/// disposes.
	/// </summary>
	public class DetectResult_ex : IDisposable
	{
		public int camNo;

		public int imgNo;

		public CMCTTime_ex time;

		public int id;

		/// <summary>
		/// Four ints, allocated at construction and always copied with a fixed count of 4.
		/// </summary>
		public int[] rect;

		public int[] dispRect;

		public int[] eye;

		public int[] dispEye;

		public int conf;

		public int pose;

		public int trackingID;

		public CMCTImageContainer_ex thumb;

		public CMCTImageContainer_ex dispThumb;

		/// <summary>
		/// Two ints, copied with a fixed count of 2.
		/// </summary>
		public int[] thumbPos;

		public int[] dispThumbPos;

		private uint objectID;

		/// <summary>
		/// Every null check below is true inside a constructor, so each member is created fresh and
		/// then filled from obj. This object ends up with its own time, thumbnails and arrays.
		/// </summary>
		public DetectResult_ex(DetectResult_ex obj)
		{
			this.camNo = obj.camNo;
			this.imgNo = obj.imgNo;
			if (this.time == null)
			{
				this.time = new CMCTTime_ex();
			}
			this.time.op_Assign(obj.time);
			this.id = obj.id;
			if (this.rect == null)
			{
				this.rect = new int[4];
			}
			// Array.Copy throws if obj's array is null or shorter than 4, and copies only the
			// first four items of a longer array.
			Array.Copy(obj.rect, this.rect, 4);
			if (this.dispRect == null)
			{
				this.dispRect = new int[4];
			}
			Array.Copy(obj.dispRect, this.dispRect, 4);
			if (this.eye == null)
			{
				this.eye = new int[4];
			}
			Array.Copy(obj.eye, this.eye, 4);
			if (this.dispEye == null)
			{
				this.dispEye = new int[4];
			}
			Array.Copy(obj.dispEye, this.dispEye, 4);
			this.conf = obj.conf;
			this.pose = obj.pose;
			this.trackingID = obj.trackingID;
			if (this.thumb == null)
			{
				this.thumb = new CMCTImageContainer_ex();
			}
			this.thumb.op_Assign(obj.thumb);
			if (this.dispThumb == null)
			{
				this.dispThumb = new CMCTImageContainer_ex();
			}
			this.dispThumb.op_Assign(obj.dispThumb);
			if (this.thumbPos == null)
			{
				this.thumbPos = new int[2];
			}
			Array.Copy(obj.thumbPos, this.thumbPos, 2);
			if (this.dispThumbPos == null)
			{
				this.dispThumbPos = new int[2];
			}
			Array.Copy(obj.dispThumbPos, this.dispThumbPos, 2);
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Creates every owned member, so all reference fields stay non-null until ReleaseMembers
		/// runs.
		/// </summary>
		public DetectResult_ex()
		{
			this.camNo = 0;
			this.imgNo = 0;
			this.time = new CMCTTime_ex();
			this.id = 0;
			this.thumb = new CMCTImageContainer_ex();
			this.dispThumb = new CMCTImageContainer_ex();
			this.rect = new int[4];
			this.dispRect = new int[4];
			this.eye = new int[4];
			this.dispEye = new int[4];
			this.conf = 0;
			this.pose = 0;
			this.trackingID = 0;
			this.thumbPos = new int[2];
			this.dispThumbPos = new int[2];
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Disposes the three owned wrappers and sets the arrays to null. The wrapper fields keep
		/// their references.
		/// </summary>
		private void ReleaseMembers()
		{
			IDisposable disposable = this.time;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			IDisposable disposable1 = this.thumb;
			if (disposable1 != null)
			{
				disposable1.Dispose();
			}
			IDisposable disposable2 = this.dispThumb;
			if (disposable2 != null)
			{
				disposable2.Dispose();
			}
			this.rect = null;
			this.dispRect = null;
			this.eye = null;
			this.dispEye = null;
			this.thumbPos = null;
			this.dispThumbPos = null;
		}

		/// <summary>
		/// The null checks recreate arrays that ReleaseMembers cleared. Existing arrays are
		/// overwritten in place, so any outside holder of this.rect sees the new values.
		/// </summary>
		[SpecialName]
		public DetectResult_ex op_Assign(DetectResult_ex obj)
		{
			this.camNo = obj.camNo;
			this.imgNo = obj.imgNo;
			if (this.time == null)
			{
				this.time = new CMCTTime_ex();
			}
			this.time.op_Assign(obj.time);
			this.id = obj.id;
			if (this.rect == null)
			{
				this.rect = new int[4];
			}
			Array.Copy(obj.rect, this.rect, 4);
			if (this.dispRect == null)
			{
				this.dispRect = new int[4];
			}
			Array.Copy(obj.dispRect, this.dispRect, 4);
			if (this.eye == null)
			{
				this.eye = new int[4];
			}
			Array.Copy(obj.eye, this.eye, 4);
			if (this.dispEye == null)
			{
				this.dispEye = new int[4];
			}
			Array.Copy(obj.dispEye, this.dispEye, 4);
			this.conf = obj.conf;
			this.pose = obj.pose;
			this.trackingID = obj.trackingID;
			if (this.thumb == null)
			{
				this.thumb = new CMCTImageContainer_ex();
			}
			this.thumb.op_Assign(obj.thumb);
			if (this.dispThumb == null)
			{
				this.dispThumb = new CMCTImageContainer_ex();
			}
			this.dispThumb.op_Assign(obj.dispThumb);
			if (this.thumbPos == null)
			{
				this.thumbPos = new int[2];
			}
			Array.Copy(obj.thumbPos, this.thumbPos, 2);
			if (this.dispThumbPos == null)
			{
				this.dispThumbPos = new int[2];
			}
			Array.Copy(obj.dispThumbPos, this.dispThumbPos, 2);
			return this;
		}

		/// <summary>
		/// Releases owned members only when disposing is true.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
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

	/// <summary>
	/// Follows the same ownership pattern as DetectResult_ex, with one time and one thumbnail.
	/// </summary>
	public class InsertResult_ex : IDisposable
	{
		public int camNo;

		public CMCTTime_ex time;

		public int detectID;

		public int trackingID;

		public int enrollID;

		public CMCTImageContainer_ex thumb;

		private uint objectID;

		/// <summary>
		/// The null checks always succeed here, so time and thumb are new objects filled through
		/// their own op_Assign.
		/// </summary>
		public InsertResult_ex(InsertResult_ex obj)
		{
			this.camNo = obj.camNo;
			if (this.time == null)
			{
				this.time = new CMCTTime_ex();
			}
			this.time.op_Assign(obj.time);
			this.detectID = obj.detectID;
			this.trackingID = obj.trackingID;
			this.enrollID = obj.enrollID;
			if (this.thumb == null)
			{
				this.thumb = new CMCTImageContainer_ex();
			}
			this.thumb.op_Assign(obj.thumb);
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		public InsertResult_ex()
		{
			this.camNo = 0;
			this.time = new CMCTTime_ex();
			this.detectID = 0;
			this.trackingID = 0;
			this.enrollID = 0;
			this.thumb = new CMCTImageContainer_ex();
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Disposes time and thumb but, unlike DetectResult_ex, sets no field to null.
		/// </summary>
		private void ReleaseMembers()
		{
			IDisposable disposable = this.time;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			IDisposable disposable1 = this.thumb;
			if (disposable1 != null)
			{
				disposable1.Dispose();
			}
		}

		[SpecialName]
		public InsertResult_ex op_Assign(InsertResult_ex obj)
		{
			this.camNo = obj.camNo;
			if (this.time == null)
			{
				this.time = new CMCTTime_ex();
			}
			this.time.op_Assign(obj.time);
			this.detectID = obj.detectID;
			this.trackingID = obj.trackingID;
			this.enrollID = obj.enrollID;
			if (this.thumb == null)
			{
				this.thumb = new CMCTImageContainer_ex();
			}
			this.thumb.op_Assign(obj.thumb);
			return this;
		}

		protected virtual void Dispose(bool disposing)
		{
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

	/// <summary>
	/// Pairs a detection's time and thumbnail with an enrollment's time and thumbnail, plus a
	/// score, and owns all four wrapper members.
	/// </summary>
	public class VerifyResult_ex : IDisposable
	{
		public int camNo;

		public CMCTTime_ex time;

		public int detectID;

		public int trackingID;

		public CMCTImageContainer_ex thumb;

		public int enrollCamNo;

		public CMCTTime_ex enrollTime;

		public int enrollID;

		public CMCTImageContainer_ex enrollThumb;

		public int score;

		private uint objectID;

		/// <summary>
		/// Builds fresh time and image members and fills each one from obj through op_Assign, so
		/// obj must have all four.
		/// </summary>
		public VerifyResult_ex(VerifyResult_ex obj)
		{
			this.camNo = obj.camNo;
			if (this.time == null)
			{
				this.time = new CMCTTime_ex();
			}
			this.time.op_Assign(obj.time);
			this.detectID = obj.detectID;
			this.trackingID = obj.trackingID;
			this.enrollID = obj.enrollID;
			if (this.thumb == null)
			{
				this.thumb = new CMCTImageContainer_ex();
			}
			this.thumb.op_Assign(obj.thumb);
			this.enrollCamNo = obj.enrollCamNo;
			if (this.enrollTime == null)
			{
				this.enrollTime = new CMCTTime_ex();
			}
			this.enrollTime.op_Assign(obj.enrollTime);
			this.enrollID = obj.enrollID;
			if (this.enrollThumb == null)
			{
				this.enrollThumb = new CMCTImageContainer_ex();
			}
			this.enrollThumb.op_Assign(obj.enrollThumb);
			this.score = obj.score;
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		public VerifyResult_ex()
		{
			this.camNo = 0;
			this.time = new CMCTTime_ex();
			this.detectID = 0;
			this.trackingID = 0;
			this.thumb = new CMCTImageContainer_ex();
			this.enrollCamNo = 0;
			this.enrollTime = new CMCTTime_ex();
			this.enrollID = 0;
			this.enrollThumb = new CMCTImageContainer_ex();
			this.score = 0;
			this.objectID = Module1.wm;
			Module1.wm = Module1.wm + 1u;
		}

		/// <summary>
		/// Disposes the four owned wrappers in field order and skips any that are null.
		/// </summary>
		private void ReleaseMembers()
		{
			IDisposable disposable = this.time;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			IDisposable disposable1 = this.thumb;
			if (disposable1 != null)
			{
				disposable1.Dispose();
			}
			IDisposable disposable2 = this.enrollTime;
			if (disposable2 != null)
			{
				disposable2.Dispose();
			}
			IDisposable disposable3 = this.enrollThumb;
			if (disposable3 != null)
			{
				disposable3.Dispose();
			}
		}

		/// <summary>
		/// Copies every field from obj, creating any missing time or image member first, and
		/// returns this.
		/// </summary>
		[SpecialName]
		public VerifyResult_ex op_Assign(VerifyResult_ex obj)
		{
			this.camNo = obj.camNo;
			if (this.time == null)
			{
				this.time = new CMCTTime_ex();
			}
			this.time.op_Assign(obj.time);
			this.detectID = obj.detectID;
			this.trackingID = obj.trackingID;
			this.enrollID = obj.enrollID;
			if (this.thumb == null)
			{
				this.thumb = new CMCTImageContainer_ex();
			}
			this.thumb.op_Assign(obj.thumb);
			this.enrollCamNo = obj.enrollCamNo;
			if (this.enrollTime == null)
			{
				this.enrollTime = new CMCTTime_ex();
			}
			this.enrollTime.op_Assign(obj.enrollTime);
			this.enrollID = obj.enrollID;
			if (this.enrollThumb == null)
			{
				this.enrollThumb = new CMCTImageContainer_ex();
			}
			this.enrollThumb.op_Assign(obj.enrollThumb);
			this.score = obj.score;
			return this;
		}

		protected virtual void Dispose(bool disposing)
		{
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
}
