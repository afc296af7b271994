/*
 * Removes every adorner attached to an element, either from a layer the caller supplies or from
 * the nearest layer found above the element; both entry points share one removal loop.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace IDEA.UI.Wpf.Extensions;

public static class AdornerExtensions
{
	public static void ClearAdorners(this AdornerLayer adornerLayer, FrameworkElement frameworkElement)
	{
		Clear(adornerLayer, frameworkElement);
	}
	public static void ClearAdorners(this FrameworkElement frameworkElement)
	{
		var adornerLayer = AdornerLayer.GetAdornerLayer(frameworkElement);

		// With no adorner layer above the element there is nothing to clear, so the call returns
		// quietly.
		if (adornerLayer == null)
			return;

		Clear(adornerLayer, frameworkElement);
	}

	private static void Clear(AdornerLayer adornerLayer, FrameworkElement frameworkElement)
	{
		var adorners = adornerLayer.GetAdorners(frameworkElement);

		if (adorners == null)
			return;

		foreach (var adorner in adorners)
		{
			adornerLayer.Remove(adorner);
		}
	}
}
