namespace IDEA.UI.Models.ViewRestoring;

/// <summary>
/// The position and size of a view, under the names that a WPF Window already has.
/// </summary>
public interface IViewSize
{
	double Left { get; set; }

	double Top { get; set; }

	double Width { get; set; }

	double Height { get; set; }
}
