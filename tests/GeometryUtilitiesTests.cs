/*
 * Checks that angles normalise into [0, 360) and that arcs with their start past their end wrap
 * through zero.
 */
using IDEA.Mathematics;
using Xunit;

namespace IDEA.UI.Wpf.Tests;

public class GeometryUtilitiesTests
{
	[Fact]
	public void AnglesAreNormalisedAndArcsWrapThroughZero()
	{
		Assert.Equal(330.0, GeometryUtilities.GetFormattedAngleTo360(-30.0));
		Assert.Equal(10.0, GeometryUtilities.GetFormattedAngleTo360(370.0));

		// 340 to 20 and -20 to 110 wrap through 0; 70 to 200 does not.
		Assert.True(GeometryUtilities.IsArcInRange(10.0, 340.0, 20.0));
		// -20 normalises to 340, so this arc wraps and 355 lies within it.
		Assert.True(GeometryUtilities.IsArcInRange(355.0, -20.0, 110.0));
		Assert.True(GeometryUtilities.IsArcInRange(135.0, 70.0, 200.0));
		Assert.False(GeometryUtilities.IsArcInRange(200.0, 340.0, 20.0));
		// 200 lies past 110 but before 340, so it falls outside the wrapped arc.
		Assert.False(GeometryUtilities.IsArcInRange(200.0, -20.0, 110.0));
		Assert.False(GeometryUtilities.IsArcInRange(10.0, 70.0, 200.0));
	}
}
