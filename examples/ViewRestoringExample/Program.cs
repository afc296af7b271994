using System;
using System.Globalization;
using IDEA.UI.Models.ViewRestoring;
using IDEA.UI.Wpf.Utilities;

namespace IDEA.UI.Wpf.Examples;

/// <summary>
/// Restores a window's position and size, prints them, applies "left top width height" from the
/// command line when given, and stores them for the next run.
/// </summary>
public static class Program
{
	private const string WindowName = "Example.Views.MainWindow";

	private class ExampleView : IViewSize
	{
		public double Left { get; set; } = 100;
		public double Top { get; set; } = 100;
		public double Width { get; set; } = 640;
		public double Height { get; set; } = 480;
	}

	public static void Main(string[] args)
	{
		var view = new ExampleView();
		ViewRestorer.LoadConfigOnAppStartup(WindowName, view);
		Console.WriteLine($"Left {view.Left}, Top {view.Top}, Width {view.Width}, Height {view.Height}");

		if (args.Length == 4)
		{
			view.Left = Double.Parse(args[0], CultureInfo.InvariantCulture);
			view.Top = Double.Parse(args[1], CultureInfo.InvariantCulture);
			view.Width = Double.Parse(args[2], CultureInfo.InvariantCulture);
			view.Height = Double.Parse(args[3], CultureInfo.InvariantCulture);
		}

		ViewRestorer.SaveConfigOnAppClosed(WindowName, view);
	}
}
