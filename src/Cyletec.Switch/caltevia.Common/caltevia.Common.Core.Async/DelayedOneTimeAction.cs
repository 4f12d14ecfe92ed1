/*
 * Runs a callback once after a delay: Start hands the stored delay to the subclass's StartCore,
 * which must call OnDelayElapsed when it elapses.
 */
using System;

namespace caltevia.Common.Core.Async
{
    public abstract class DelayedOneTimeAction
    {
        private readonly TimeSpan delay;
        private readonly Action actionAfter;

        protected DelayedOneTimeAction(TimeSpan delay, Action actionAfter)
        {
            this.delay = delay;
            this.actionAfter = actionAfter;
        }

        public void Start()
        {
            StartCore(delay);
        }

        protected abstract void StartCore(TimeSpan delay);

        protected abstract void StopCore();

        protected void OnDelayElapsed()
        {
            // StopCore runs before the callback, so the subclass's timer is already stopped even
            // if the callback throws.
            StopCore();
            actionAfter();
        }
    }
}
