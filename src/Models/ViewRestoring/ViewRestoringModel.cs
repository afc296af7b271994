using System.Xml.Serialization;

namespace IDEA.UI.Models.ViewRestoring;

public class ViewRestoringModel
{
	/// <summary>
	/// Placeholder for a window that was loaded but never stored; compared by reference.
	/// </summary>
	public static readonly ViewRestoringModel DefaultWindowModel = new();

	[XmlAttribute]
	public double Left { get; set; }

	[XmlAttribute]
	public double Top { get; set; }

	[XmlAttribute]
	public double Width { get; set; }

	[XmlAttribute]
	public double Height { get; set; }

	/// <summary>
	/// Copies this model's values onto the view.
	/// </summary>
	public void SetCurrentViewData(IViewSize view)
	{
		view.Left = Left;
		view.Top = Top;
		view.Width = Width;
		view.Height = Height;
	}

	/// <summary>
	/// Copies the view's values into this model.
	/// </summary>
	public void GetCurrentViewData(IViewSize view)
	{
		Left = view.Left;
		Top = view.Top;
		Width = view.Width;
		Height = view.Height;
	}
}
