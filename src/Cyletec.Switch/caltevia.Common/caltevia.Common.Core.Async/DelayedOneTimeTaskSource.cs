/*
 * Gives a task that completes with true after the given duration, through a delayed action that
 * the subclass creates and the constructor starts.
 */
using System;
using System.Threading.Tasks;

namespace caltevia.Common.Core.Async
{
    public abstract class DelayedOneTimeTaskSource : TaskCompletionSource<bool>
    {
        protected DelayedOneTimeTaskSource(TimeSpan duration)
        {
            // TrySetResult returns false instead of throwing if the task already has a result.
            CreateDelayedOneTimeAction(() => TrySetResult(true), duration).Start();
        }

        protected abstract DelayedOneTimeAction CreateDelayedOneTimeAction(Action action, TimeSpan duration);
    }
}
