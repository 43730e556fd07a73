/*
 * Exercises each wrapper once and prints what it holds: a rect built from corners and moved by a
 * point, two set times compared and subtracted, a detection copied before its original is
 * disposed, and a tracker's lifecycle.
 */
using System;
using Lib_FaceTracking;

unsafe
{
	CMCTRect_ex rect = new CMCTRect_ex(new CMCTPoint_ex(10, 20), new CMCTPoint_ex(19, 29));
	CMCTRect_ex moved = null;
	// moved starts null and op_Addition fills it; moving (10,20)–(19,29) by (3,-2) gives corners
	// (13,18) and (22,27), size unchanged.
	rect.op_Addition(ref moved, new CMCTPoint_ex(3, -2));
	CMCTPoint_ex topLeft = null, bottomRight = null;
	moved.TopLeft(ref topLeft);
	moved.BottomRight(ref bottomRight);
	Console.WriteLine($"rect {rect.cmctr->x},{rect.cmctr->y} {rect.cmctr->width}x{rect.cmctr->height} moved by (3,-2): "
		+ $"top left ({topLeft.cmctp->x},{topLeft.cmctp->y}), bottom right ({bottomRight.cmctp->x},{bottomRight.cmctp->y})");

	CMCTTime_ex start = new CMCTTime_ex(), end = new CMCTTime_ex();
	start.Set(2026, 12, 13, 9, 5, 7, 42);
	end.Set(2026, 12, 13, 9, 5, 8, 542);
	// 09:05:07.042 to 09:05:08.542 prints 1500 ms.
	Console.WriteLine($"{start.GetString()} < {end.GetString()}: {start.op_LessThan(end)}, {end.op_Subtraction(start)} ms apart");

	DetectResult_ex detect = new DetectResult_ex { camNo = 2, id = 7, conf = 93 };
	detect.time.op_Assign(start);
	detect.rect[0] = 40;
	detect.rect[2] = 64;
	// The copy is taken before Dispose, so it must not depend on the original's memory.
	DetectResult_ex copy = new DetectResult_ex(detect);
	detect.Dispose();
	Console.WriteLine($"detection copy: cam {copy.camNo}, id {copy.id}, conf {copy.conf}, rect [{string.Join(",", copy.rect)}], at {copy.time.GetString()}");

	CMultiCameraTracking_ex tracker = new CMultiCameraTracking_ex();
	tracker.Exit();
	tracker.Dispose();
	Console.WriteLine("tracker created, exited and disposed");
}
