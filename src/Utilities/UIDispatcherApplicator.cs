/*
 * Implements IDispatcherApplicator by forwarding both calls to DispatcherUtilities, fixing the
 * priority at Normal since the interface methods take none.
 */
using System;
using System.Threading;
using System.Windows.Threading;
using IDEA.CommonModels.Interfaces.Dispatching;

namespace IDEA.UI.Wpf.Utilities;

public class UIDispatcherApplicator : IDispatcherApplicator
{
    public void Invoke(Action action, CancellationToken? cancellationToken = default)
    {
        DispatcherUtilities.Invoke(action, cancellationToken, DispatcherPriority.Normal);
    }

    public void RunConditionally(Action action, bool useDispatcher, CancellationToken? cancellationToken = default)
    {
        DispatcherUtilities.RunConditionally(action, useDispatcher, cancellationToken, DispatcherPriority.Normal);
    }
}
