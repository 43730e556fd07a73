/*
 * Checks that a new time is the current moment, that a set time formats back exactly, that
 * subtraction and the five comparisons follow ticks, that copies keep their value, and that a
 * rejected Set leaves the time alone.
 */
using System;
using Lib_FaceTracking;
using Xunit;

public unsafe class TimeTests
{
	private static CMCTTime_ex At(int second, int millisec)
	{
		CMCTTime_ex time = new CMCTTime_ex();
		time.Set(2026, 12, 13, 9, 5, second, millisec);
		return time;
	}

	[Fact]
	public void NewTimeIsNowAndSetTimeReadsBack()
	{
		long before = DateTime.Now.Ticks;
		CMCTTime_ex time = new CMCTTime_ex();
		long after = DateTime.Now.Ticks;
		// The constructor's tick read falls between two readings taken around it.
		Assert.InRange(time.cmctt->ticks, before, after);
		Assert.Equal("2026-12-13 09:05:07.042", At(7, 42).GetString());
	}

	[Fact]
	public void SubtractsAndCompares()
	{
		CMCTTime_ex early = At(7, 0), late = At(8, 500), same = At(7, 0);
		// 08.500 − 07.000 = 1500 ms, and −1500 the other way.
		Assert.Equal((1500, -1500), (late.op_Subtraction(early), early.op_Subtraction(late)));
		Assert.Equal((true, true, false, false, false), (early.op_LessThan(late), early.op_LessThanOrEqual(late), early.op_GreaterThan(late), early.op_GreaterThanOrEqual(late), early.op_Equality(late)));
		Assert.Equal((false, false, true, true, false), (late.op_LessThan(early), late.op_LessThanOrEqual(early), late.op_GreaterThan(early), late.op_GreaterThanOrEqual(early), late.op_Equality(early)));
		// Equal ticks make only <=, >= and == true.
		Assert.Equal((false, true, false, true, true), (early.op_LessThan(same), early.op_LessThanOrEqual(same), early.op_GreaterThan(same), early.op_GreaterThanOrEqual(same), early.op_Equality(same)));
	}

	[Fact]
	public void CopiesKeepTheirValue()
	{
		CMCTTime_ex original = At(7, 42);
		CMCTTime_ex copy = new CMCTTime_ex(original);
		CMCTTime_ex assigned = new CMCTTime_ex().op_Assign(original);
		// The original is changed, then disposed, after both copies exist.
		original.Set(2020, 1, 1, 0, 0, 0, 0);
		original.Dispose();
		Assert.Equal("2026-12-13 09:05:07.042", copy.GetString());
		Assert.Equal("2026-12-13 09:05:07.042", assigned.GetString());
	}

	[Fact]
	public void SetOfADateThatDoesNotExistLeavesTheTime()
	{
		CMCTTime_ex time = At(7, 42);
		// Month 13 throws, and the old value still prints.
		Assert.Throws<ArgumentOutOfRangeException>(() => time.Set(2026, 13, 1, 0, 0, 0, 0));
		Assert.Equal("2026-12-13 09:05:07.042", time.GetString());
	}
}
