/*
 * Converts colors between WPF media and System.Drawing by copying the alpha, red, green and blue
 * bytes, and formats a media color as a hex string.
 */
using System;
using System.Windows.Media;
using DrawingColor = System.Drawing.Color;

namespace IDEA.UI.Wpf.Extensions;

public static class ColorExtensions
{
	public static DrawingColor ToDrawingColor(this Color mediaColor)
	{
		return DrawingColor.FromArgb(mediaColor.A, mediaColor.R, mediaColor.G, mediaColor.B);
	}

	public static Color ToMediaColor(this DrawingColor drawingColor)
	{
		return Color.FromArgb(drawingColor.A, drawingColor.R, drawingColor.G, drawingColor.B);
	}

	public static String ToHexString(this Color c)
	{
		// Alpha is dropped: a half-transparent red (A=128, R=255, G=0, B=0) gives #FF0000.
		return $"#{c.R:X2}{c.G:X2}{c.B:X2}";
	}
}
