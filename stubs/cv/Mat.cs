// Stand-in for OpenCV's native cv::Mat image header, which no served package declares as an
// unmanaged type. It holds only what Module1.bdf reads: the size, the channel count and a pointer
// to 8-bit pixels, rows packed and channels interleaved (B, G, R). The pixels stay the caller's.
namespace cv
{
	public unsafe struct Mat
	{
		public int rows;

		public int cols;

		public int channels;

		public byte* data;
	}
}
