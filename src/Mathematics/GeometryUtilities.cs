namespace IDEA.Mathematics;

public static class GeometryUtilities
{
	/// <summary>
	/// Gives the same angle in degrees within [0, 360): -30 gives 330, 370 gives 10.
	/// </summary>
	public static double GetFormattedAngleTo360(double angle)
	{
		var formattedAngle = angle % 360.0;

		return formattedAngle < 0 ? formattedAngle + 360.0 : formattedAngle;
	}

	/// <summary>
	/// Whether angle lies on the arc from start up to end, in degrees, both ends included. All three
	/// are normalised first, so an arc whose start is past its end wraps through 0 (340 to 20).
	/// </summary>
	public static bool IsArcInRange(double angle, double start, double end)
	{
		angle = GetFormattedAngleTo360(angle);
		start = GetFormattedAngleTo360(start);
		end = GetFormattedAngleTo360(end);

		if (start <= end)
			return angle >= start && angle <= end;

		return angle >= start || angle <= end;
	}
}
