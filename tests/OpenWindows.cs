using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

/// <summary>
/// Answers the windows that the code under test opens, as a user would: a timer hands each window
/// that was not open before, once it is the topmost visible one, to the step. The step runs after
/// the tick, so the timer also ticks in the modal loops the step starts.
/// </summary>
internal static class OpenWindows
{
    /// <summary>Runs the code while answering its windows; returns the windows seen, in order.</summary>
    public static List<Form> Answering(Action<Form> step, Action run)
    {
        List<Form> seen = new List<Form>();
        Form[] before = Application.OpenForms.Cast<Form>().ToArray();
        using (Timer timer = new Timer { Interval = 200 }) {
            timer.Tick += delegate {
                Form top = new ArrayList(Application.OpenForms).OfType<Form>().LastOrDefault(form => form.Visible && !before.Contains(form));
                if (top != null && !seen.Contains(top)) {
                    seen.Add(top);
                    top.BeginInvoke(step, top);
                }
            };
            timer.Start();
            run();
        }
        return seen;
    }

    /// <summary>Runs the code while answering its windows; returns what the code returns.</summary>
    public static T Answered<T>(Action<Form> step, Func<T> run)
    {
        T result = default(T);
        Answering(step, () => { result = run(); });
        return result;
    }
}
