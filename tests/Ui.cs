using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

/// <summary>
/// Drives the program as a user would: the main window as Main creates it, its designer-wired
/// handlers reached by reflection, and modal dialogs answered from a Windows Forms timer.
/// </summary>
static class Ui
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

    static readonly System.Collections.Concurrent.BlockingCollection<Action> work = new System.Collections.Concurrent.BlockingCollection<Action>();

    /// <summary>
    /// One thread runs every window of every test, as one program would.
    /// </summary>
    static Ui()
    {
        // There is no sound card here. The program ends each run with a system sound, and ALSA,
        // with no default device, keeps thread-pool threads waiting, which starves the FFT tasks
        // of later runs; a null default device takes the sound instead.
        string alsa = TempFile("asound.conf");
        System.IO.File.WriteAllText(alsa, "pcm.!default { type null }\n");
        Environment.SetEnvironmentVariable("ALSA_CONFIG_PATH", alsa);
        var thread = new Thread(() => { foreach (Action a in work.GetConsumingEnumerable()) a(); });
        thread.SetApartmentState(ApartmentState.STA);
        thread.IsBackground = true;
        thread.Start();
    }

    /// <summary>
    /// Opens the main window on the window thread, runs the test body against it, then closes it
    /// without the quit question.
    /// </summary>
    public static void Run(Action<Main_Window> body)
    {
        Exception error = null;
        using (var done = new ManualResetEventSlim())
        {
            work.Add(() =>
            {
                Main_Window window = null;
                try
                {
                    window = new Main_Window();
                    window.Show();
                    Application.DoEvents();
                    body(window);
                }
                catch (Exception e) { error = e; }
                finally
                {
                    if (window != null) window.Dispose();
                    done.Set();
                }
            });
            done.Wait();
        }
        if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>
    /// Raises a handler as its control would, with (sender, EventArgs.Empty), or with the given
    /// arguments.
    /// </summary>
    public static void Call(object target, string handler, params object[] args)
    {
        MethodInfo m = target.GetType().GetMethod(handler, Any);
        try { m.Invoke(target, args.Length > 0 ? args : new object[] { target, EventArgs.Empty }); }
        catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
    }

    /// <summary>
    /// Clicks Propagate or Solve, calls started once the click has returned (before the run's
    /// timers tick), and pumps messages until the run is over and the button is back.
    /// </summary>
    public static void Propagate(Main_Window w, Action started = null)
    {
        Call(w, "button_Propagate_Click_1");
        started?.Invoke();
        WaitFor(() => Get<Button>(w, "button_Propagate").Enabled && !Get<System.Windows.Forms.Timer>(w, "timer_Propagation").Enabled
            && !Get<System.Windows.Forms.Timer>(w, "timer_Phase_Plates").Enabled && !Get<System.Windows.Forms.Timer>(w, "timer_Done").Enabled);
    }

    public static void WaitFor(Func<bool> done, int seconds = 300)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// A path in the tests' scratch folder, with any earlier files of that name (and its
    /// numbered or suffixed variants) removed.
    /// </summary>
    public static string TempFile(string name)
    {
        string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "beam-tests");
        System.IO.Directory.CreateDirectory(dir);
        foreach (string f in System.IO.Directory.GetFiles(dir, System.IO.Path.GetFileNameWithoutExtension(name) + "*")) System.IO.File.Delete(f);
        return System.IO.Path.Combine(dir, name);
    }

    public static T Get<T>(object target, string field)
    {
        return (T)target.GetType().GetField(field, Any).GetValue(target);
    }

    public static string Text(object target, string control)
    {
        return Get<Control>(target, control).Text;
    }

    public static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, Any).SetValue(target, value);
    }

    /// <summary>
    /// An answer for the next program dialog of type T: fills its public controls and presses its
    /// Done button, as the user would.
    /// </summary>
    public static Action<Form> Done<T>(Action<T> fill) where T : Form
    {
        return f =>
        {
            fill((T)f);
            Get<Button>(f, "button_Done").PerformClick();
        };
    }

    /// <summary>
    /// An answer for the next file dialog: types the path into its file name box and presses its
    /// Open or Save button.
    /// </summary>
    public static Action<Form> File(string path)
    {
        return f =>
        {
            object dialog = Get<object>(f, "owner");
            Type fd = typeof(FileDialog);
            ((Control)fd.GetField("fileNameComboBox", Any).GetValue(dialog)).Text = path;
            ((Button)fd.GetField("openSaveButton", Any).GetValue(dialog)).PerformClick();
        };
    }
}

/// <summary>
/// Answers the modal forms that open while it lives, in order: each program dialog or file
/// dialog takes the next answer; each message box is recorded and closed with MessageResult.
/// Disposing checks that every answer was used and that none failed.
/// </summary>
sealed class Answers : IDisposable
{
    public readonly List<string> Messages = new List<string>();
    public DialogResult MessageResult = DialogResult.Yes;
    readonly Queue<Action<Form>> answers;
    readonly List<Exception> errors = new List<Exception>();
    readonly HashSet<Form> answered = new HashSet<Form>();
    readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

    public Answers(params Action<Form>[] answers)
    {
        this.answers = new Queue<Action<Form>>(answers);
        timer.Tick += Tick;
        timer.Start();
    }

    /// <summary>
    /// Each form is answered once, from the message loop after the tick returns, so that a
    /// dialog the answer opens (a file dialog behind a dialog's button) is answered in turn.
    /// </summary>
    void Tick(object sender, EventArgs e)
    {
        Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
        if (form == null) return;
        answered.Add(form);
        Action<Form> answer;
        if (form.GetType().Name == "MessageBoxForm")
            answer = f => { Messages.Add(Ui.Get<string>(f, "msgbox_text")); f.DialogResult = MessageResult; };
        else if (answers.Count > 0)
            answer = answers.Dequeue();
        else
            answer = f => { throw new InvalidOperationException("no answer for " + f.Text); };
        form.BeginInvoke((Action)(() =>
        {
            try { answer(form); }
            catch (Exception ex)
            {
                errors.Add(ex);
                form.DialogResult = DialogResult.Cancel;
            }
        }));
    }

    public void Dispose()
    {
        timer.Dispose();
        Assert.Empty(errors);
        Assert.Empty(answers);
    }
}
