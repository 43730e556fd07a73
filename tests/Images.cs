using System;
using System.Linq;
using System.Reflection;
using Lib_FaceTracking;

internal static unsafe class Images
{
	// 4 x 3 pixels of 3 channels, each byte its own index
	public static readonly byte[] Sample = Enumerable.Range(0, 36).Select(i => (byte)i).ToArray();

	// an image with pixels, made through the container's own private cv.Mat* constructor
	public static CMCTImageContainer_ex Make(int width, int height, int channels, byte[] pixels)
	{
		fixed (byte* data = pixels)
		{
			cv.Mat mat = new cv.Mat { rows = height, cols = width, channels = channels, data = data };
			ConstructorInfo constructor = typeof(CMCTImageContainer_ex).GetConstructor(BindingFlags.NonPublic | BindingFlags.Instance, new[] { typeof(cv.Mat*) });
			return (CMCTImageContainer_ex)constructor.Invoke(new object[] { Pointer.Box(&mat, typeof(cv.Mat*)) });
		}
	}

	public static CMCTImageContainer_ex MakeSample() => Make(4, 3, 3, Sample);

	public static byte[] Pixels(CMCTImageContainer_ex image) => new Span<byte>(image.cmctic->data, image.GetSize()).ToArray();
}
