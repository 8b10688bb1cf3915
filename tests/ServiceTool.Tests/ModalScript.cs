using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

/// <summary>
/// Drives the modal windows a test opens, as a user would: a timer checks the next step's
/// condition and posts its action to the message loop (so an action may open a dialog of its
/// own). When time runs out every open window is closed, so a test never waits.
/// </summary>
sealed class ModalScript : IDisposable
{
    private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
    private readonly Queue<KeyValuePair<Func<bool>, Action>> steps = new Queue<KeyValuePair<Func<bool>, Action>>();
    private readonly SynchronizationContext context;
    private readonly DateTime deadline;

    /// <summary>The texts of the message boxes answered, in order.</summary>
    public readonly List<string> Messages = new List<string>();
    public bool TimedOut { get; private set; }
    public bool Done => steps.Count == 0;

    public ModalScript(int seconds)
    {
        if (SynchronizationContext.Current == null)
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        context = SynchronizationContext.Current;
        deadline = DateTime.Now.AddSeconds(seconds);
        timer.Tick += Tick;
        timer.Start();
    }

    public ModalScript Then(Func<bool> when, Action act)
    {
        steps.Enqueue(new KeyValuePair<Func<bool>, Action>(when, act));
        return this;
    }

    /// <summary>Answers the next message box with the given button and keeps its text.</summary>
    public ModalScript Answer(DialogResult answer)
    {
        return Then(() => MessageBoxes().Any(), () =>
        {
            Form box = MessageBoxes().Last();
            Messages.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            box.DialogResult = answer;
        });
    }

    private static IEnumerable<Form> MessageBoxes()
    {
        return Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.Visible).ToList();
    }

    private void Tick(object sender, EventArgs e)
    {
        if (DateTime.Now > deadline)
        {
            TimedOut = true;
            timer.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).Reverse().ToList())
                form.DialogResult = DialogResult.Cancel;
            return;
        }
        if (steps.Count > 0 && steps.Peek().Key())
        {
            Action act = steps.Dequeue().Value;
            context.Post(_ => act(), null);
        }
    }

    public void Dispose()
    {
        timer.Dispose();
    }
}
