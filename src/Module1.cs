/*
 * Holds the unmanaged layouts of point, rect, image and time, and the pointer functions that act
 * on them: HGlobal allocation, image copy, gray conversion, nearest-neighbour resize and crop, and
 * time formatting and comparison. An image owns its pixel buffer. Each image change builds the new
 * buffer first and only then hands it over through StorePixels, which frees the old one, so source
 * and destination may be the same container. Times compare by ticks alone.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace Lib_FaceTracking
{
	public struct CMCTPoint
	{
		public int x;

		public int y;
	}

	public struct CMCTRect
	{
		public int x;

		public int y;

		public int width;

		public int height;
	}

	/// <summary>
	/// 8 bits a channel, rows packed, channels interleaved in B, G, R order. data is null when
	/// the image holds no pixels.
	/// </summary>
	public unsafe struct CMCTImageContainer
	{
		public int width;

		public int height;

		public int channels;

		public byte* data;
	}

	/// <summary>
	/// ticks is the local time as DateTime ticks; text is the buffer GetString returns, owned by
	/// the time.
	/// </summary>
	public unsafe struct CMCTTime
	{
		public long ticks;

		public sbyte* text;
	}

	internal static unsafe partial class Module1
	{
		// objectID counter of the point, rect, image and record wrappers
		public static uint wm;

		// objectID counter of the time wrappers
		public static uint alf;

		/// <summary>
		/// Reads and writes wm directly; alf, the time wrappers' counter, is kept apart.
		/// </summary>
		public static uint nextObjectID
		{
			get
			{
				return Module1.wm;
			}
			set
			{
				Module1.wm = value;
			}
		}

		// operator new
		public static void* @new(uint size)
		{
			// AllocHGlobal throws OutOfMemoryException rather than returning null, and the block
			// is not zeroed, so each initializer sets every field it will later read.
			return (void*)Marshal.AllocHGlobal((int)size);
		}

		// operator delete
		public static void delete(void* p)
		{
			// FreeHGlobal ignores IntPtr.Zero, so a null data or text pointer may be passed; it
			// also frees the buffers from StringToHGlobalAnsi in bem, which come from the same
			// heap.
			Marshal.FreeHGlobal((IntPtr)p);
		}

		// gives c the pixels (which it then owns) and frees the ones it held
		private static void StorePixels(CMCTImageContainer* c, int width, int height, int channels, byte* pixels)
		{
			// c->data must be null or owned by c; callers finish reading the source before this
			// frees it, which is what keeps in-place operations working.
			Module1.delete(c->data);
			c->width = width;
			c->height = height;
			c->channels = channels;
			c->data = pixels;
		}

		// a new pixel buffer of width × height × channels bytes, null when that is none
		private static byte* NewPixels(int width, int height, int channels)
		{
			int size = width * height * channels;
			// Returning null for a zero size keeps bdv true, e.g. for 0 × 5 × 3.
			return size > 0 ? (byte*)Module1.@new((uint)size) : null;
		}

		// CMCTImageContainer::CMCTImageContainer()
		public static CMCTImageContainer* bdf(CMCTImageContainer* c)
		{
			*c = default(CMCTImageContainer);
			return c;
		}

		// CMCTImageContainer::CMCTImageContainer(cv::Mat*)
		public static CMCTImageContainer* bdf(CMCTImageContainer* c, cv.Mat* image)
		{
			// view only borrows the Mat's pixel pointer; bdh copies the bytes, so the container
			// owns its own and the Mat's stay the caller's.
			CMCTImageContainer view = new CMCTImageContainer { width = image->cols, height = image->rows, channels = image->channels, data = image->data };
			// c is zeroed first so that StorePixels inside bdh frees null rather than whatever the
			// fresh memory held.
			return Module1.bdh(Module1.bdf(c), &view);
		}

		// CMCTImageContainer::~CMCTImageContainer()
		public static void bdg(CMCTImageContainer* c)
		{
			Module1.StorePixels(c, 0, 0, 0, null);
		}

		// CMCTImageContainer::operator=
		public static CMCTImageContainer* bdh(CMCTImageContainer* dst, CMCTImageContainer* src)
		{
			// The copy is made before StorePixels frees dst's pixels, so assigning an image to
			// itself keeps them; an empty source gives size 0, a null buffer and a zero-byte copy.
			int size = Module1.bdl(src);
			byte* pixels = Module1.NewPixels(src->width, src->height, src->channels);
			Buffer.MemoryCopy(src->data, pixels, size, size);
			Module1.StorePixels(dst, src->width, src->height, src->channels, pixels);
			return dst;
		}

		// CMCTImageContainer::CopyTo
		public static void bdi(CMCTImageContainer* src, CMCTImageContainer* dst)
		{
			Module1.bdh(dst, src);
		}

		// CMCTImageContainer::GetSize
		public static int bdl(CMCTImageContainer* c)
		{
			return c->width * c->height * c->channels;
		}

		// CMCTImageContainer::GetWidth
		public static int bdo(CMCTImageContainer* c)
		{
			return c->width;
		}

		// CMCTImageContainer::GetHeight
		public static int bdp(CMCTImageContainer* c)
		{
			return c->height;
		}

		// CMCTImageContainer::GetChannel
		public static int bdq(CMCTImageContainer* c)
		{
			return c->channels;
		}

		// CMCTImageContainer::ConvertToGray
		public static void bds(CMCTImageContainer* src, CMCTImageContainer* dst)
		{
			if (src->channels == 1)
			{
				Module1.bdh(dst, src);
				return;
			}
			byte* pixels = Module1.NewPixels(src->width, src->height, 1);
			// Each output byte weighs R (p[2]) by 0.299, G by 0.587 and B (p[0]) by 0.114, rounded
			// to the nearest byte.
			for (int i = 0; i < src->width * src->height; i++)
			{
				byte* p = src->data + i * src->channels;
				pixels[i] = (byte)Math.Round(0.299 * p[2] + 0.587 * p[1] + 0.114 * p[0]);
			}
			// dst ends with one channel even when it is src, since the new buffer was filled
			// before the old one is freed.
			Module1.StorePixels(dst, src->width, src->height, 1, pixels);
		}

		// CMCTImageContainer::Resize
		public static void bdt(CMCTImageContainer* src, CMCTImageContainer* dst, int width, int height)
		{
			// Checked before allocating, so dst keeps its pixels when this throws.
			if (width < 1 || height < 1)
			{
				throw new ArgumentOutOfRangeException(nameof(width), "The new size must be at least 1 x 1.");
			}
			int channels = src->channels;
			byte* pixels = Module1.NewPixels(width, height, channels);
			for (int y = 0; y < height; y++)
			{
				for (int x = 0; x < width; x++)
				{
					// Nearest neighbour: source row y * srcHeight / height and column x * srcWidth
					// / width, floored; 4 × 3 to 8 × 6 maps (5,3) to (2,1). The long casts keep
					// the products from overflowing int.
					byte* from = src->data + ((long)y * src->height / height * src->width + (long)x * src->width / width) * channels;
					Buffer.MemoryCopy(from, pixels + ((long)y * width + x) * channels, channels, channels);
				}
			}
			Module1.StorePixels(dst, width, height, channels, pixels);
		}

		// CMCTImageContainer::Crop
		public static void bdu(CMCTImageContainer* src, CMCTImageContainer* dst, CMCTRect* roi)
		{
			CMCTRect r = *roi;
			// Checked before allocating, so a rect reaching past the image leaves dst untouched.
			if (r.x < 0 || r.y < 0 || r.width < 0 || r.height < 0 || r.x + r.width > src->width || r.y + r.height > src->height)
			{
				throw new ArgumentOutOfRangeException(nameof(roi), "The rect is not wholly inside the image.");
			}
			int channels = src->channels;
			byte* pixels = Module1.NewPixels(r.width, r.height, channels);
			for (int y = 0; y < r.height; y++)
			{
				long rowBytes = (long)r.width * channels;
				// Each crop row is contiguous in the source, starting ((r.y + y) * srcWidth + r.x)
				// * channels bytes in, so rows are copied one at a time.
				Buffer.MemoryCopy(src->data + ((long)(r.y + y) * src->width + r.x) * channels, pixels + y * rowBytes, rowBytes, rowBytes);
			}
			Module1.StorePixels(dst, r.width, r.height, channels, pixels);
		}

		// CMCTImageContainer::Empty
		public static bool bdv(CMCTImageContainer* c)
		{
			// Emptiness follows data alone, not the width and height fields.
			return c->data == null;
		}

		// CMCTTime::CMCTTime()
		public static CMCTTime* bej(CMCTTime* t)
		{
			// DateTime.Now gives local time, matching what GetString prints.
			t->ticks = DateTime.Now.Ticks;
			t->text = null;
			return t;
		}

		// CMCTTime::~CMCTTime()
		public static void bek(CMCTTime* t)
		{
			// ticks stay as they are; only the cached text goes.
			Module1.delete(t->text);
			t->text = null;
		}

		// CMCTTime::GetString
		public static sbyte* bem(CMCTTime* t)
		{
			// Invariant culture keeps the format fixed, e.g. "2026-12-13 09:05:07.042".
			string text = new DateTime(t->ticks).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
			// The new buffer exists before the old text is freed; the returned pointer stays valid
			// until the next GetString or bek on t.
			sbyte* buffer = (sbyte*)Marshal.StringToHGlobalAnsi(text);
			Module1.bek(t);
			t->text = buffer;
			return buffer;
		}

		// CMCTTime::operator=
		public static CMCTTime* ben(CMCTTime* dst, CMCTTime* src)
		{
			// Only ticks are copied; dst keeps its own text, so two times never free one buffer.
			dst->ticks = src->ticks;
			return dst;
		}

		// CMCTTime::operator-, in milliseconds
		public static int beo(CMCTTime* a, CMCTTime* b)
		{
			// Division truncates toward zero (1.9999 ms gives 1, reversed order gives a negative);
			// the int holds spans up to about 24.8 days.
			return (int)((a->ticks - b->ticks) / TimeSpan.TicksPerMillisecond);
		}

		// CMCTTime::operator<
		public static bool beq(CMCTTime* a, CMCTTime* b)
		{
			// This and the four comparisons below it look at ticks only, never at text.
			return a->ticks < b->ticks;
		}

		// CMCTTime::operator<=
		public static bool ber(CMCTTime* a, CMCTTime* b)
		{
			return a->ticks <= b->ticks;
		}

		// CMCTTime::operator>
		public static bool bes(CMCTTime* a, CMCTTime* b)
		{
			return a->ticks > b->ticks;
		}

		// CMCTTime::operator>=
		public static bool bet(CMCTTime* a, CMCTTime* b)
		{
			return a->ticks >= b->ticks;
		}

		// CMCTTime::operator==
		public static bool beu(CMCTTime* a, CMCTTime* b)
		{
			return a->ticks == b->ticks;
		}

		// CMCTTime::Set; a date that does not exist throws before t is touched
		public static void bev(CMCTTime* t, int year, int month, int day, int hour, int minute, int second, int millisec)
		{
			// DateTime checks every field, so month 13 or millisec 1000 throws.
			t->ticks = new DateTime(year, month, day, hour, minute, second, millisec).Ticks;
		}
	}
}
