using System;
using System.IO;
using IDEA.Settings;
using IDEA.UI.Models.ViewRestoring;
using IDEA.UI.Wpf.Utilities;
using Xunit;

namespace IDEA.UI.Wpf.Tests;

/// <summary>
/// ViewRestorer keeps one static profile, so each test uses its own window names. The
/// application-data folder (XDG_CONFIG_HOME on Linux) points at a temporary folder.
/// </summary>
public class ViewRestorerTests : IDisposable
{
	private class View : IViewSize
	{
		public double Left { get; set; } = 1;
		public double Top { get; set; } = 2;
		public double Width { get; set; } = 3;
		public double Height { get; set; } = 4;
	}

	readonly string _appDataFolder = Directory.CreateTempSubdirectory().FullName;

	public ViewRestorerTests()
	{
		Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _appDataFolder);
	}

	public void Dispose()
	{
		Directory.Delete(_appDataFolder, true);
	}

	private static void AssertView(View view, double left, double top, double width, double height)
	{
		Assert.Equal((left, top, width, height), (view.Left, view.Top, view.Width, view.Height));
	}

	[Fact]
	public void StoredWindowIsRestoredFromTheFile()
	{
		var view = new View();
		ViewRestorer.LoadConfigOnAppStartup("RoundTripWindow", view);
		view.Left = 10;
		view.Top = 20;
		view.Width = 800;
		view.Height = 600;
		ViewRestorer.SaveConfigOnAppClosed("RoundTripWindow", view);

		ViewRestorer.UpdateSessionData();
		var restoredView = new View();
		ViewRestorer.LoadConfigOnAppStartup("RoundTripWindow", restoredView);

		AssertView(restoredView, 10, 20, 800, 600);
	}

	[Fact]
	public void WindowNamesAndPlaceholdersFollowTheRules()
	{
		// Loaded but never stored: the view keeps its values and the window is not written.
		var unsavedView = new View();
		ViewRestorer.LoadConfigOnAppStartup("UnsavedWindow", unsavedView);
		AssertView(unsavedView, 1, 2, 3, 4);

		// Only the last segment of a name counts.
		var view = new View { Left = 50 };
		ViewRestorer.LoadConfigOnAppStartup("A.B.SharedWindow", view);
		ViewRestorer.SaveConfigOnAppClosed("A.B.SharedWindow", view);
		var sharedView = new View();
		ViewRestorer.LoadConfigOnAppStartup("SharedWindow", sharedView);
		AssertView(sharedView, 50, 2, 3, 4);

		Assert.DoesNotContain("UnsavedWindow", File.ReadAllText(AppDataPath.GetFilename("Window.session")));

		// An empty name is neither loaded nor stored.
		ViewRestorer.LoadConfigOnAppStartup("", view);
		ViewRestorer.SaveConfigOnAppClosed("", view);
		var emptyNameView = new View();
		ViewRestorer.LoadConfigOnAppStartup("", emptyNameView);
		AssertView(emptyNameView, 1, 2, 3, 4);
	}
}
