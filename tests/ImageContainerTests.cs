/*
 * Checks the image container's size queries, gray conversion, nearest-neighbour resize, crop
 * bounds, and that copies made by constructor, op_Assign and CopyTo own their pixels. Images
 * builds the pixels through the private cv.Mat* constructor.
 */
using System;
using Lib_FaceTracking;
using Xunit;

public class ImageContainerTests
{
	[Fact]
	public void ReportsItsSize()
	{
		CMCTImageContainer_ex image = Images.MakeSample();
		// 4 × 3 × 3 bytes make GetSize 36.
		Assert.Equal((4, 3, 3, 36, false), (image.GetWidth(), image.GetHeight(), image.GetChannel(), image.GetSize(), image.Empty()));
		CMCTImageContainer_ex empty = new CMCTImageContainer_ex();
		Assert.Equal((0, true), (empty.GetSize(), empty.Empty()));
	}

	[Fact]
	public void ConvertToGrayWeighsRedGreenAndBlue()
	{
		// B, G, R: pure blue, then a mostly green pixel
		CMCTImageContainer_ex image = Images.Make(2, 1, 3, new byte[] { 255, 0, 0, 10, 200, 30 });
		image.ConvertToGray(image);
		Assert.Equal(1, image.GetChannel());
		// Pure blue gives 0.114 × 255 = 29.07, so 29; (B 10, G 200, R 30) gives 8.97 + 117.4 +
		// 1.14 = 127.51, so 128.
		Assert.Equal(new byte[] { 29, 128 }, Images.Pixels(image));
	}

	[Fact]
	public void ResizeRepeatsEachPixel()
	{
		CMCTImageContainer_ex image = Images.MakeSample(), resized = new CMCTImageContainer_ex();
		image.Resize(resized, 8, 6);
		byte[] pixels = Images.Pixels(resized);
		Assert.Equal((8, 6, 3), (resized.GetWidth(), resized.GetHeight(), resized.GetChannel()));
		for (int y = 0; y < 6; y++)
		{
			for (int x = 0; x < 8; x++)
			{
				// Doubling both sides makes every source pixel a 2 × 2 block; only the green byte
				// is compared.
				Assert.Equal(Images.Sample[(y / 2 * 4 + x / 2) * 3 + 1], pixels[(y * 8 + x) * 3 + 1]);
			}
		}
		// A zero width throws.
		Assert.Throws<ArgumentOutOfRangeException>(() => image.Resize(resized, 0, 6));
	}

	[Fact]
	public void CropTakesTheRectAndRefusesOneOutside()
	{
		CMCTImageContainer_ex image = Images.MakeSample(), cropped = new CMCTImageContainer_ex();
		image.Crop(cropped, new CMCTRect_ex(1, 1, 2, 2));
		Assert.Equal((2, 2), (cropped.GetWidth(), cropped.GetHeight()));
		// Rows 1 and 2 from column 1 start at bytes (1·4+1)·3 = 15 and (2·4+1)·3 = 27, six bytes
		// each.
		Assert.Equal(new byte[] { 15, 16, 17, 18, 19, 20, 27, 28, 29, 30, 31, 32 }, Images.Pixels(cropped));
		// 3 + 2 = 5 exceeds the width of 4.
		Assert.Throws<ArgumentOutOfRangeException>(() => image.Crop(cropped, new CMCTRect_ex(3, 1, 2, 2)));
	}

	[Fact]
	public void CopiesSurviveTheOriginal()
	{
		CMCTImageContainer_ex original = Images.MakeSample();
		CMCTImageContainer_ex copy = new CMCTImageContainer_ex(original);
		CMCTImageContainer_ex assigned = new CMCTImageContainer_ex().op_Assign(original);
		CMCTImageContainer_ex copiedTo = new CMCTImageContainer_ex();
		original.CopyTo(copiedTo);
		// Self-assignment must keep the pixels.
		original.op_Assign(original);
		Assert.Equal(Images.Sample, Images.Pixels(original));
		// Changing and then disposing the original must leave the three copies whole.
		original.ConvertToGray(original);
		original.Dispose();
		foreach (CMCTImageContainer_ex image in new[] { copy, assigned, copiedTo })
		{
			Assert.Equal(Images.Sample, Images.Pixels(image));
		}
	}
}
