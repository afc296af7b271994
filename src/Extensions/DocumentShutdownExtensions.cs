/*
 * Wraps the Win32 calls that register and remove a shutdown-block reason for a window. The window
 * gets a handle first and the reason is attached to it. The returned helper is later passed to
 * Cleanup to remove the reason.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace IDEA.UI.Wpf.Extensions;

public static class DocumentShutdownExtensions
{
	[DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
	static extern bool ShutdownBlockReasonCreate([In]IntPtr hWnd, [In]string pwszReason);
	[DllImport("user32.dll", SetLastError = true)]
	static extern bool ShutdownBlockReasonDestroy([In]IntPtr hWnd);
	public static bool CreateShutdownBlockReason(IntPtr hWnd, string pwReason)
	{
		return ShutdownBlockReasonCreate(hWnd, pwReason);
	}

	public static WindowInteropHelper CreateHandleAndShutdownReason(this Window window, string message)
	{
		var interopHelper = new WindowInteropHelper(window);
		// The reason needs a real window handle, so one is created even if the window has not been
		// shown yet.
		interopHelper.EnsureHandle();

		if (!ShutdownBlockReasonCreate(interopHelper.Handle, message))
		{
			// Failure is shown to the user in a message box instead of being thrown, and the
			// helper is still returned.
			var ex = Marshal.GetExceptionForHR(Marshal.GetHRForLastWin32Error());
			var errorString = String.Empty;
			if (ex is not null)
				errorString = ex.Message;

			MessageBox.Show("Failed to create shutdown-block reason. Error: " + errorString);
		}
		return interopHelper;
	}

	public static void Cleanup(this WindowInteropHelper helper)
	{
		ShutdownBlockReasonDestroy(helper.Handle);
	}
}
