/*
 * Turns a System.Drawing bitmap into a frozen WPF BitmapImage by writing it as BMP to a memory
 * stream and loading it back.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Media.Imaging;
using IDEA.UI.Models;
using IDEA.UI.Wpf.Extensions;
using DrawingBitmap = System.Drawing.Bitmap;

namespace IDEA.UI.Wpf.Utilities;

public static class BitmapUtilities
{
	public static BitmapImage BitmapToImageSource(DrawingBitmap bitmap, bool dispose = true)
	{
		if (bitmap is null)
			throw new ArgumentNullException(nameof(bitmap));
		using var memory = new WrappingStream(new MemoryStream());
		bitmap.Save(memory, ImageFormat.Bmp);
		memory.Position = 0;
		var bitmapImage = new BitmapImage();
		bitmapImage.BeginInit();
		// OnLoad reads all pixels during EndInit, so the stream can be disposed when the method
		// ends; Freeze lets other threads use the image.
		bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
		bitmapImage.StreamSource = memory;
		bitmapImage.EndInit();
		bitmapImage.Freeze();

		// By default the source bitmap is disposed, so callers must pass false to keep using it.
		if (dispose)
			bitmap.Dispose();

		return bitmapImage;
	}
}
