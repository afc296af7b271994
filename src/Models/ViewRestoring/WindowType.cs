namespace IDEA.UI.Models.ViewRestoring;

public enum WindowType
{
	/// <summary>
	/// Loads and saves the session file.
	/// </summary>
	Window,
	/// <summary>
	/// Only uses the shared profile that a Window loaded.
	/// </summary>
	Dialog,
}
