/*
 * Checks that the Windows Forms delayed action and task source have not fired right after
 * starting, and have fired after messages are pumped.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using caltevia.Common.WindowsForms.Threading;
using Microsoft.VisualStudio.TestTools.UnitTesting;

[TestClass]
public class Tests
{
    /// <summary>
    /// Spins for 400 ms, well past the 50 ms delays below, calling DoEvents so queued Windows
    /// messages are processed on this thread.
    /// </summary>
    static void Pump()
    {
        var watch = Stopwatch.StartNew();
        while (watch.ElapsedMilliseconds < 400)
            Application.DoEvents();
    }

    [TestMethod]
    public void ActionRunsOnceAfterDelay()
    {
        int runs = 0;
        new WindowsFormsDelayedOneTimeAction(TimeSpan.FromMilliseconds(50), () => runs++).Start();
        Assert.AreEqual(0, runs);
        Pump();
        // A count of exactly 1, after eight times the delay, shows the action ran once and did not
        // repeat.
        Assert.AreEqual(1, runs);
    }

    [TestMethod]
    public void TaskCompletesAfterDuration()
    {
        var source = new WindowsFormsDelayedOneTimeTaskSource(TimeSpan.FromMilliseconds(50));
        Assert.IsFalse(source.Task.IsCompleted);
        Pump();
        Assert.IsTrue(source.Task.IsCompleted);
    }
}
