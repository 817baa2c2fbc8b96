/*
 * Checks that TSourceSize reads w and h from frame data, as ints or integer strings, ignoring
 * other keys; a missing key stays 0 and "32.5" throws FormatException.
 */
using System;
using System.Collections.Generic;
using Xunit;

public class FrameTests
{
	[Fact]
	public void TheSizeIsReadFromTheFramesData()
	{
		TSourceSize size = new TSourceSize(new Dictionary<string, object> { { "w", 32 }, { "h", "16" }, { "x", 4 } });
		Assert.Equal((32, 16), (size.w, size.h));
	}

	[Fact]
	public void AMissingKeyStaysZeroAndADecimalThrows()
	{
		TSourceSize size = new TSourceSize(new Dictionary<string, object> { { "h", 3 } });
		Assert.Equal((0, 3), (size.w, size.h));
		Assert.Throws<FormatException>(() => new TSourceSize(new Dictionary<string, object> { { "w", "32.5" } }));
	}
}
