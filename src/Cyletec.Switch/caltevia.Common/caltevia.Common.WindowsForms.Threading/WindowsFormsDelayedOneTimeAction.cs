/*
 * Drives the inherited delayed action with a Windows Forms timer. StartCore sets the interval and
 * starts the timer, each Tick hands off to OnDelayElapsed, and StopCore halts the timer.
 */
using System;
using caltevia.Common.Core.Async;
using System.Windows.Forms;

namespace caltevia.Common.WindowsForms.Threading
{ 
    public class WindowsFormsDelayedOneTimeAction : DelayedOneTimeAction
    {
        private readonly Timer timer;

        public WindowsFormsDelayedOneTimeAction(TimeSpan delay, Action actionAfter) 
            : base(delay, actionAfter)
        {
            timer = new Timer();
            timer.Tick += this.OnTimeEvent;
            timer.Enabled = false;
        }

        protected override void StartCore(TimeSpan delay)
        {
            // The cast drops fractional milliseconds, so a delay of 1.9 ms becomes 1.
            timer.Interval = (int)delay.TotalMilliseconds;
            timer.Start();
        }

        protected override void StopCore()
        {
            timer.Stop();
        }

        private void OnTimeEvent(Object sender, EventArgs e)
        {
            OnDelayElapsed();
        }
    }
}
