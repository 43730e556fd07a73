/*
 * Checks that a rect built from two corners reports those corners, that adding or subtracting a
 * point shifts only the position, and that copies keep their values after the original is
 * disposed.
 */
using Lib_FaceTracking;
using Xunit;

public unsafe class PointRectTests
{
	private static (int, int, int, int) Values(CMCTRect_ex rect) => (rect.cmctr->x, rect.cmctr->y, rect.cmctr->width, rect.cmctr->height);

	[Fact]
	public void RectFromCornersGivesTheCornersBack()
	{
		CMCTRect_ex rect = new CMCTRect_ex(new CMCTPoint_ex(10, 20), new CMCTPoint_ex(19, 29));
		CMCTPoint_ex topLeft = null, bottomRight = null;
		rect.TopLeft(ref topLeft);
		rect.BottomRight(ref bottomRight);
		// Corners are inclusive: 19 − 10 + 1 = 10 for both width and height.
		Assert.Equal((10, 20, 10, 10), Values(rect));
		Assert.Equal((10, 20), (topLeft.cmctp->x, topLeft.cmctp->y));
		Assert.Equal((19, 29), (bottomRight.cmctp->x, bottomRight.cmctp->y));
	}

	[Fact]
	public void AddingAndSubtractingAPointMovesOnlyThePosition()
	{
		CMCTPoint_ex point = new CMCTPoint_ex(3, -2);
		CMCTRect_ex moved = null, back = null;
		new CMCTRect_ex(5, 5, 10, 10).op_Addition(ref moved, point);
		moved.op_Subtraction(ref back, point);
		// 5 + 3 = 8 and 5 − 2 = 3, with size kept; subtracting the point restores (5,5).
		Assert.Equal((8, 3, 10, 10), Values(moved));
		Assert.Equal((5, 5, 10, 10), Values(back));
	}

	[Fact]
	public void CopiesKeepTheirOwnBlock()
	{
		CMCTRect_ex original = new CMCTRect_ex(1, 2, 3, 4);
		CMCTRect_ex copy = new CMCTRect_ex(original);
		CMCTRect_ex assigned = new CMCTRect_ex().op_Assign(original);
		// Disposed only after both copies exist.
		original.Dispose();
		Assert.Equal((1, 2, 3, 4), Values(copy));
		Assert.Equal((1, 2, 3, 4), Values(assigned));
	}
}
