/*
 * Draws a text label on a rounded, filled background beside an anchor point, moving it to the
 * other side when it would leave a bounding rectangle. The public method builds the text, asks the
 * private helper for its top-left origin, then draws the background widened by the margin and the
 * text on top.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Media;
using IDEA.Settings;

namespace IDEA.UI.Wpf.Extensions;

public static class DrawingContextExtensions
{
	public static void DrawTextExtended(this DrawingContext drawingContext, Rect limits, Point center, Pen? pen, string text, Brush textBrush, Brush backgroundBrush, int textSize = 32, int maxWidth = 350, int maxHeight = 300, string font = "SegoeUI", bool centerTextX = false, bool centerTextY = false, Point? offset = default, int textMargin = 0)
	{
		if (drawingContext is null)
			throw new ArgumentNullException(nameof(drawingContext));
		// The 32 given here is replaced by the SetFontSize call below over the full text length.
		var formattedText = new FormattedText(
			text,
			CultureInfo.GetCultureInfo(CultureInfo.CurrentCulture.Name),
			FlowDirection.LeftToRight,
			new Typeface(font),
			32,
			textBrush,
			96.0)
		{
			MaxTextWidth = maxWidth,
			MaxTextHeight = maxHeight,
		};

		// textSize is taken as points and converted to device-independent pixels: 12 becomes 12 ×
		// 96/72 = 16.
		formattedText.SetFontSize(textSize * (96.0 / 72.0), 0, formattedText.Text.Length);

		var point = GetTextOriginPoint(limits, center, centerTextX, centerTextY, formattedText.Width, formattedText.Height, offset);
		drawingContext.DrawRoundedRectangle(backgroundBrush, pen, new Rect(point.X - textMargin, point.Y - textMargin, formattedText.Width + textMargin * 2, formattedText.Height + textMargin * 2), 10, 10);
		drawingContext.DrawText(formattedText, point);
	}

	private static Point GetTextOriginPoint(Rect limits, Point center, bool centerTextX, bool centerTextY, double textWidth, double textHeight, Point? offsetParam = default)
	{
		var point = new Point();
		var offset = offsetParam ?? new Point();
		// Horizontally the label goes right of center plus offset if it fits before limits.Right,
		// else left of it if that stays past limits.Left, else it is centered.
		if (centerTextX)
		{
			point.X = center.X - (textWidth / 2);
		}
		else if (center.X + textWidth + offset.X <= limits.Right)
		{
			point.X = center.X + offset.X;
		}
		else if (center.X - textWidth - offset.X > limits.Left)
		{
			point.X = center.X - textWidth - offset.X;
		}
		else
		{
			point.X = center.X - (textWidth / 2);
		}

		// Vertically above is preferred: center.Y=50, height 20, offset 5 and limits.Top=0 give
		// 50-20-5=25; if the top is crossed it goes below, and failing that it starts at center.Y.
		if (centerTextY)
		{
			point.Y = center.Y - (textHeight / 2);
		}
		else if (center.Y - textHeight - offset.Y >= limits.Top)
		{
			point.Y = center.Y - textHeight - offset.Y;
		}
		else if (center.Y + offset.Y < limits.Bottom)
		{
			point.Y = center.Y + offset.Y;
		}
		else
		{
			point.Y = center.Y;
		}

		return point;
	}
}
