using System;
using System.Threading;

namespace IDEA.CommonModels.Interfaces.Dispatching;

/// <summary>
/// Lets code with no UI framework ask for work on the UI thread.
/// </summary>
public interface IDispatcherApplicator
{
	void Invoke(Action action, CancellationToken? cancellationToken = default);

	void RunConditionally(Action action, bool useDispatcher, CancellationToken? cancellationToken = default);
}
