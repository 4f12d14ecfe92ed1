using System;
using System.Threading;
using caltevia.Common.Core.Async;

namespace caltevia.Common.WindowsForms.Threading
{
    /// <summary>
    /// Extension of the Core DelayedOneTimeTaskSource that creates its delayed actions
    /// on a Forms.Timer instead of the Core mechanism.
    /// </summary>
    public class WindowsFormsDelayedOneTimeTaskSource : DelayedOneTimeTaskSource
    {
        public WindowsFormsDelayedOneTimeTaskSource(TimeSpan duration) : base(duration)
        {
        }

        /// <summary>
        /// Each action is timed by a Forms.Timer, whose Tick arrives through the Windows message
        /// loop, so it fires only while that loop runs.
        /// </summary>
        protected override DelayedOneTimeAction CreateDelayedOneTimeAction(Action action, TimeSpan duration)
        {
            return new WindowsFormsDelayedOneTimeAction(duration, action);
        }

    }
}
