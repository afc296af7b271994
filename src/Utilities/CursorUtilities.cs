/*
 * Picks a resize cursor for an angle in degrees, first passed through GetFormattedAngleTo360,
 * using bands 20 degrees wide on each side of the axes and diagonal spans. An optional inversion
 * swaps the vertical and horizontal cursors, or the two diagonal ones.
 */
using System.Collections.Generic;
using System.Windows.Input;
using IDEA.Mathematics;

namespace IDEA.UI.Wpf.Utilities;

public static class CursorUtilities
{
	const int _rangeTolerance = 20;

	public static Cursor GetCursorFromAngle(double angle, bool isInverted = false)
	{
		angle = GeometryUtilities.GetFormattedAngleTo360(angle);
		Cursor cursor;
		// Checks run in order and the first match wins, so the wider diagonal spans below only
		// apply to angles the axis bands did not catch.
		if (GeometryUtilities.IsArcInRange(angle, 360.0 - _rangeTolerance, _rangeTolerance) ||
			GeometryUtilities.IsArcInRange(angle, 180.0 - _rangeTolerance, 180.0 + _rangeTolerance))
		{
			cursor = Cursors.SizeNS;
		}
		else if (GeometryUtilities.IsArcInRange(angle, 90.0 - _rangeTolerance, 90.0 + _rangeTolerance) ||
				 GeometryUtilities.IsArcInRange(angle, 270.0 - _rangeTolerance, 270.0 + _rangeTolerance))
		{
			cursor = Cursors.SizeWE;
		}
		else if (GeometryUtilities.IsArcInRange(angle, 0.0 - _rangeTolerance, 90.0 + _rangeTolerance) ||
				 GeometryUtilities.IsArcInRange(angle, 180.0 - _rangeTolerance, 270.0 + _rangeTolerance))
		{
			cursor = Cursors.SizeNWSE;
		}
		else if (GeometryUtilities.IsArcInRange(angle, 90.0 - _rangeTolerance, 180.0 + _rangeTolerance) ||
				 GeometryUtilities.IsArcInRange(angle, 270.0 - _rangeTolerance, 360.0 + _rangeTolerance))
		{
			cursor = Cursors.SizeNESW;
		}
		else
		{
			// Arrow is the fallback for any angle no band accepts.
			cursor = Cursors.Arrow;
		}

		if (!isInverted)
			return cursor;

		return GetinvertedCursorFromAngle(cursor);
	}

	/// <summary>
	/// Maps each resize cursor to its perpendicular counterpart; a cursor not listed, such as
	/// Arrow, is returned unchanged by the lookup below.
	/// </summary>
	public static readonly Dictionary<Cursor, Cursor> InvertedCursors =
		new()
		{
			{Cursors.SizeNS, Cursors.SizeWE},
			{Cursors.SizeWE, Cursors.SizeNS},
			{Cursors.SizeNWSE, Cursors.SizeNESW},
			{Cursors.SizeNESW, Cursors.SizeNWSE},
		};

	public static Cursor GetinvertedCursorFromAngle(Cursor selectedCursor)
	{
		if (InvertedCursors.ContainsKey(selectedCursor))
			return InvertedCursors[selectedCursor];

		return selectedCursor;
	}
}
