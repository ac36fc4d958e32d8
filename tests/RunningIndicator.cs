using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CPU_Indicator;
using CPU_Indicator.Properties;
using Xunit;
using Timer = System.Windows.Forms.Timer;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the program's own Main on a thread of its own, with the counter stand-in's category, and
/// hands its FormMain to a test.
/// </summary>
sealed class RunningIndicator : IDisposable
{
    static readonly PerformanceCounter Utility = ProcessorCounter.Create();
    readonly Thread thread;
    Exception failure;
    public readonly FormMain Form;

    /// <summary>Starts the program on a new user's settings, changed by <paramref name="change"/>, saved and read back.</summary>
    public RunningIndicator(Action<Settings> change = null)
    {
        // FormClosing disposes the static bmpTray, which a new process would have anew.
        typeof(FormMain).GetField("bmpTray", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new Bitmap(32, 32));
        // A new user has no saved settings; Mono keeps them in <local data>/<company>/CPU_Indicator.Tests_…/user.config.
        DirectoryInfo data = Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData));
        foreach (DirectoryInfo store in data.GetDirectories().SelectMany(company => company.GetDirectories("CPU_Indicator.Tests_*")))
        {
            store.Delete(true);
        }
        Settings.Default.Reload();
        change?.Invoke(Settings.Default);
        Settings.Default.Save();
        Settings.Default.Reload();
        thread = new Thread(() =>
        {
            try { typeof(FormMain).Assembly.EntryPoint.Invoke(null, null); }
            catch (Exception e) { failure = e; }
        });
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
        Form = WaitFor(() => Application.OpenForms.OfType<FormMain>().FirstOrDefault(f => f.IsHandleCreated) ?? (failure == null ? (FormMain)null : throw failure));
        WaitFor(() => Get(f => Field<Timer>(f, "TmrUpdateUsage").Enabled));
    }

    public static T WaitFor<T>(Func<T> probe)
    {
        for (int i = 0; i < 200; i++, Thread.Sleep(50))
        {
            T value = probe();
            if (!Equals(value, default(T)))
            {
                return value;
            }
        }
        throw new TimeoutException();
    }

    public static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    public T Get<T>(Func<FormMain, T> read) => failure == null ? (T)Form.Invoke(read, Form) : throw failure;

    /// <summary>Calls one of FormMain's private methods on its own thread, as its events would.</summary>
    public void Call(string method, bool wait = true)
    {
        MethodInfo info = typeof(FormMain).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
        Action call = () => info.Invoke(Form, info.GetParameters().Length == 0 ? null : new object[] { Form, EventArgs.Empty });
        if (wait) Form.Invoke(call); else Form.BeginInvoke(call);
    }

    /// <summary>Sets the counter, runs one update and returns the tray icon it drew.</summary>
    public Bitmap Draw(int usage)
    {
        Utility.RawValue = usage;
        Call("UpdateUsage");
        return Get(f => Field<NotifyIcon>(f, "NotifyIcon1").Icon.ToBitmap());
    }

    public void WaitForExit() => Assert.True(thread.Join(10000));

    public void Dispose()
    {
        if (thread.IsAlive)
        {
            Form.BeginInvoke((Action)Form.Close);
            WaitForExit();
        }
    }
}
