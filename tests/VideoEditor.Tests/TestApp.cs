using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using daltavik.client.VideoEditor;

// Main windows on two threads at once crash fontconfig under Mono: the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the main window as Program.Main does, and reaches its members by name.</summary>
static class TestApp
{
    /// <summary>
    /// The program reads its data beside the executable (Application.StartupPath), which under the
    /// test runner is the runner's folder: the data the build copied beside the tests goes there.
    /// </summary>
    static TestApp()
    {
        string from = Path.GetDirectoryName(typeof(TestApp).Assembly.Location);
        foreach (string dir in new[] { "Thumbnail", "Profile", "Skins" })
            foreach (string file in Directory.GetFiles(Path.Combine(from, dir), "*", SearchOption.AllDirectories))
            {
                string to = Path.Combine(Application.StartupPath, file.Substring(from.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                Copy(file, to);
            }
        foreach (string file in new[] { "audios.png", "logo.png", "update.xml" })
            Copy(Path.Combine(from, file), Path.Combine(Application.StartupPath, file));
    }

    static void Copy(string from, string to)
    {
        if (!File.Exists(to) || new FileInfo(to).Length != new FileInfo(from).Length || File.GetLastWriteTimeUtc(to) < File.GetLastWriteTimeUtc(from))
            File.Copy(from, to, true);
    }

    public static MainForm Start()
    {
        // MainForm_Load hangs a handler on the engine's static PlayStateChanged that outlives the
        // window: the handlers of closed windows are taken off.
        FieldInfo field = typeof(PublicUntility.VideoBuilderEditor.NativeMethods).GetField("PlayStateChanged", BindingFlags.Static | BindingFlags.NonPublic);
        Delegate handlers = (Delegate)field.GetValue(null);
        foreach (Delegate d in handlers == null ? new Delegate[0] : handlers.GetInvocationList())
            if (d.Target is Control && ((Control)d.Target).IsDisposed) field.SetValue(null, Delegate.Remove((Delegate)field.GetValue(null), d));
        // The engine is one per process, as the program is: a new window starts with an empty one.
        PublicUntility.VideoBuilderEditor.NativeMethods.VideoEditDestory();
        PublicUntility.ParamLists.ProjectFilePath = "";
        PublicUntility.ParamLists.listTitleString.Clear(); PublicUntility.ParamLists.dicTitleImage.Clear(); PublicUntility.ParamLists.dicDuration.Clear();
        Forms.loading = new Loading();
        Forms.loading.Show();
        Forms.mainForm = new MainForm();
        Forms.mainForm.Show();
        Application.DoEvents();
        return Forms.mainForm;
    }

    /// <summary>
    /// Runs a test on a thread of its own: a main window that closes ends its thread's message
    /// loops (Application.Exit), which would end the next modal box on the same thread at once.
    /// </summary>
    public static void OnOwnThread(Action body)
    {
        Exception error = null;
        System.Threading.Thread t = new System.Threading.Thread(() => { try { body(); } catch (Exception e) { error = e; } });
        t.SetApartmentState(System.Threading.ApartmentState.STA);
        t.Start();
        t.Join();
        if (error != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
    }

    /// <summary>A press at (5,5) and its release: a press left held starts a drag at the next pointer move.</summary>
    public static void PressAndRelease(this Control c, MouseButtons button)
    {
        c.Call("OnMouseDown", new MouseEventArgs(button, 1, 5, 5, 0));
        c.Call("OnMouseUp", new MouseEventArgs(button, 1, 5, 5, 0));
    }

    public static T Get<T>(this object o, string name)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null) return (T)f.GetValue(o);
            PropertyInfo p = t.GetProperty(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (p != null) return (T)p.GetValue(o);
        }
        throw new MissingMemberException(o.GetType().Name, name);
    }

    public static object Call(this object o, string name, params object[] args)
    {
        for (Type t = o.GetType(); t != null; t = t.BaseType)
        {
            foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (m.Name == name && m.GetParameters().Length == args.Length)
                    return m.Invoke(o, args);
        }
        throw new MissingMethodException(o.GetType().Name, name);
    }
}

/// <summary>Answers every modal box (not the loading dialog) with Answer and keeps its text.</summary>
sealed class Boxes : IDisposable
{
    public readonly List<string> Texts = new List<string>();
    public DialogResult Answer;
    readonly Timer timer = new Timer { Interval = 100 };
    public Boxes(DialogResult answer)
    {
        Answer = answer;
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is LoadAddItem) && f.DialogResult == DialogResult.None).ToList())
            {
                Texts.Add(f.Controls.OfType<Label>().Select(l => l.Text).DefaultIfEmpty(f.Text).First());
                f.DialogResult = Answer;
            }
        };
        timer.Start();
    }
    public void Dispose() { timer.Dispose(); }
}
