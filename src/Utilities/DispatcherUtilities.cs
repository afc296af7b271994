/*
 * Runs an action directly on the calling thread or synchronously through the application's
 * dispatcher at a chosen priority.
 */
using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace IDEA.UI.Wpf.Utilities;

public class DispatcherUtilities
{
	public static void RunConditionally(Action action, bool useDispatcher, CancellationToken? cancellationToken = default, DispatcherPriority priority = DispatcherPriority.Normal)
	{
		if (action is null)
			return;

		if (useDispatcher)
		{
			Invoke(action, cancellationToken, priority);
		}
		else
		{
			action.Invoke();
		}
	}

	public static void Invoke(Action action, CancellationToken? cancellationToken = default, DispatcherPriority priority = DispatcherPriority.Normal)
	{
		// Without an Application or its dispatcher the action is skipped, not run on the caller's
		// thread.
		if (Application.Current is null)
			return;

		var dispatcher = Application.Current.Dispatcher;

		if (dispatcher is null)
			return;

		// This blocks until the action finishes; a null token becomes CancellationToken.None.
		dispatcher.Invoke(action, priority, cancellationToken ?? CancellationToken.None);
	}
}
