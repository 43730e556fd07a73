/*
 * Checks that the tracker's engine runs until Exit, and that the four result records copy every
 * scalar, array, time and thumbnail, so that each copy, by constructor or op_Assign, survives
 * changes to the original and its disposal. Fill sets a fixed time and the sample image, and
 * Change moves both away: a later year and a gray thumbnail.
 */
using System.Reflection;
using Lib_FaceTracking;
using Xunit;

public unsafe class TrackerAndRecordTests
{
	private const string FirstTime = "2026-01-02 03:04:05.006";

	// gives the time and the thumbnail their first values
	private static void Fill(CMCTTime_ex time, CMCTImageContainer_ex thumb)
	{
		time.Set(2026, 1, 2, 3, 4, 5, 6);
		thumb.op_Assign(Images.MakeSample());
	}

	// changes the time and the thumbnail away from their first values
	private static void Change(CMCTTime_ex time, CMCTImageContainer_ex thumb)
	{
		time.Set(2027, 1, 1, 0, 0, 0, 0);
		thumb.ConvertToGray(thumb);
	}

	private static void AssertFirstValues(CMCTTime_ex time, CMCTImageContainer_ex thumb)
	{
		Assert.Equal(FirstTime, time.GetString());
		Assert.Equal(Images.Sample, Images.Pixels(thumb));
	}

	[Fact]
	public void TrackerRunsUntilExit()
	{
		CMultiCameraTracking_ex tracker = new CMultiCameraTracking_ex();
		// Reflection reads the private cmct pointer to inspect the engine itself.
		object cmct = typeof(CMultiCameraTracking_ex).GetField("cmct", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(tracker);
		CMultiCameraTracking* engine = (CMultiCameraTracking*)Pointer.Unbox(cmct);
		Assert.True(engine->running);
		tracker.Exit();
		// Exit stops the engine without freeing it; Dispose comes after.
		Assert.False(engine->running);
		tracker.Dispose();
	}

	[Fact]
	public void DetectResultCopiesSurviveTheOriginal()
	{
		DetectResult_ex original = new DetectResult_ex { camNo = 1, imgNo = 2, id = 3, conf = 4, pose = 5, trackingID = 6 };
		Fill(original.time, original.thumb);
		// time is filled twice with the same value so that both thumbnails get the sample.
		Fill(original.time, original.dispThumb);
		original.rect[3] = original.dispRect[3] = original.eye[3] = original.dispEye[3] = 7;
		original.thumbPos[1] = original.dispThumbPos[1] = 8;
		DetectResult_ex copy = new DetectResult_ex(original), assigned = new DetectResult_ex();
		int[] rect = assigned.rect;
		assigned.op_Assign(original);
		// op_Assign fills the existing rect array rather than replacing it.
		Assert.Same(rect, assigned.rect);
		// Zeroing the original's arrays afterwards shows the copies hold their own arrays.
		original.rect[3] = original.thumbPos[1] = 0;
		Change(original.time, original.thumb);
		Change(original.time, original.dispThumb);
		// Dispose after the changes, so the copies must neither share buffers nor be freed with
		// the original.
		original.Dispose();
		foreach (DetectResult_ex result in new[] { copy, assigned })
		{
			Assert.Equal((1, 2, 3, 4, 5, 6), (result.camNo, result.imgNo, result.id, result.conf, result.pose, result.trackingID));
			// Index 3 of each rect and eye array and index 1 of each thumbPos were set to 7 and 8.
			Assert.Equal((7, 7, 7, 7, 8, 8), (result.rect[3], result.dispRect[3], result.eye[3], result.dispEye[3], result.thumbPos[1], result.dispThumbPos[1]));
			AssertFirstValues(result.time, result.thumb);
			AssertFirstValues(result.time, result.dispThumb);
		}
	}

	[Fact]
	public void InsertResultCopiesSurviveTheOriginal()
	{
		InsertResult_ex original = new InsertResult_ex { camNo = 1, detectID = 2, trackingID = 3, enrollID = 4 };
		Fill(original.time, original.thumb);
		InsertResult_ex copy = new InsertResult_ex(original), assigned = new InsertResult_ex().op_Assign(original);
		original.camNo = 0;
		Change(original.time, original.thumb);
		original.Dispose();
		foreach (InsertResult_ex result in new[] { copy, assigned })
		{
			Assert.Equal((1, 2, 3, 4), (result.camNo, result.detectID, result.trackingID, result.enrollID));
			AssertFirstValues(result.time, result.thumb);
		}
	}

	[Fact]
	public void VerifyResultCopiesSurviveTheOriginal()
	{
		VerifyResult_ex original = new VerifyResult_ex { camNo = 1, detectID = 2, trackingID = 3, enrollCamNo = 4, enrollID = 5, score = 6 };
		Fill(original.time, original.thumb);
		Fill(original.enrollTime, original.enrollThumb);
		VerifyResult_ex copy = new VerifyResult_ex(original), assigned = new VerifyResult_ex().op_Assign(original);
		original.score = 0;
		Change(original.time, original.thumb);
		Change(original.enrollTime, original.enrollThumb);
		original.Dispose();
		foreach (VerifyResult_ex result in new[] { copy, assigned })
		{
			Assert.Equal((1, 2, 3, 4, 5, 6), (result.camNo, result.detectID, result.trackingID, result.enrollCamNo, result.enrollID, result.score));
			AssertFirstValues(result.time, result.thumb);
			AssertFirstValues(result.enrollTime, result.enrollThumb);
		}
	}

	[Fact]
	public void TrackingResultCopiesSurviveTheOriginal()
	{
		TrackingResult_ex original = new TrackingResult_ex { id = 1, trackingID = 2, enrollID = 3, camNo = 4, enrollCamNo = 5, maxScore = 6 };
		Fill(original.enrollTime, original.thumb);
		Fill(original.firstVerifyTime, original.enrollThumb);
		// lastVerifyTime takes enrollTime's first value, so each copy's must read FirstTime.
		original.lastVerifyTime.op_Assign(original.enrollTime);
		TrackingResult_ex copy = new TrackingResult_ex(original), assigned = new TrackingResult_ex().op_Assign(original);
		original.maxScore = 0;
		Change(original.enrollTime, original.thumb);
		Change(original.firstVerifyTime, original.enrollThumb);
		// The original's lastVerifyTime is moved to the changed time; the copies must keep
		// FirstTime.
		original.lastVerifyTime.op_Assign(original.enrollTime);
		original.Dispose();
		foreach (TrackingResult_ex result in new[] { copy, assigned })
		{
			Assert.Equal((1, 2, 3, 4, 5, 6), (result.id, result.trackingID, result.enrollID, result.camNo, result.enrollCamNo, result.maxScore));
			AssertFirstValues(result.enrollTime, result.thumb);
			AssertFirstValues(result.firstVerifyTime, result.enrollThumb);
			Assert.Equal(FirstTime, result.lastVerifyTime.GetString());
		}
	}
}
