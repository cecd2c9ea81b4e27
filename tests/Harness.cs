using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Thread = System.Threading.Thread;
using Timer = System.Windows.Forms.Timer;
using System.Windows.Forms;
using CymeNex;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Form1 as Main makes it, in a fresh working directory whose "COM1:" file plays the GPS port.
/// Ticks are driven by the tests, so the form's timer is stopped once it is checked.
/// </summary>
sealed class App : IDisposable
{
    const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
    public readonly string Dir;
    public readonly Form1 Form;

    public App(bool port = true)
    {
        Dir = NewDir();
        if (port)
            System.IO.File.WriteAllText(Path.Combine(Dir, "COM1:"), "");
        Form = new Form1();
        Form.Show();
        Get<Timer>("timerProcess").Enabled = false;
    }

    public static string NewDir()
    {
        string dir = Path.Combine(Path.GetTempPath(), "cymenex-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        Environment.CurrentDirectory = dir;
        return dir;
    }

    public T Get<T>(string name) { return (T)typeof(Form1).GetField(name, All).GetValue(Form); }
    public void Set(string name, object value) { typeof(Form1).GetField(name, All).SetValue(Form, value); }
    public object Call(string name, params object[] args) { return typeof(Form1).GetMethod(name, All).Invoke(Form, args); }
    public string Text(string control) { return Get<Control>(control).Text; }
    public string File(string name) { return Path.Combine(Dir, name); }

    /// <summary>Clicks a control the way its wired Click handlers see it.</summary>
    public void Click(string control)
    {
        typeof(Control).GetMethod("OnClick", All).Invoke(Get<Control>(control), new object[] { EventArgs.Empty });
    }

    public void Tick(int count = 1)
    {
        Timer timer = Get<Timer>("timerProcess");
        for (int i = 0; i < count; i++)
            typeof(Timer).GetMethod("OnTick", All).Invoke(timer, new object[] { EventArgs.Empty });
    }

    public void Page(int index)
    {
        Get<TabControl>("tabControl1").SelectedIndex = index;
        Application.DoEvents();
    }

    /// <summary>Appends sentences to the port file and waits until the receive thread has parsed them.</summary>
    public void Send(Func<bool> parsed, params string[] bodies)
    {
        StringBuilder sb = new StringBuilder();
        foreach (string body in bodies)
            sb.Append(body.StartsWith("$") ? body : Nmea(body)).Append("\r\n");
        System.IO.File.AppendAllText(File("COM1:"), sb.ToString());
        WaitFor(parsed);
    }

    public static string Nmea(string body)
    {
        int sum = 0;
        foreach (char c in body)
            sum ^= c;
        return "$" + body + "*" + sum.ToString("X2");
    }

    public static string Rmc(string time, string status, string lat, string lon, double knots, double course, string date = "151226")
    {
        return string.Format("GPRMC,{0},{1},{2},N,{3},E,{4:0.00},{5:0.00},{6},,", time, status, lat, lon, knots, course, date);
    }

    public static void WaitFor(Func<bool> done)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Runs action; each dialog it opens is handed to the answers in turn, and closed when none
    /// is left. An answer that does not fit the dialog (such as Mono's own notice that a folder
    /// is missing) closes it and waits for the next. Returns the texts of the message boxes.
    /// </summary>
    public static List<string> Dialogs(Action action, params Func<Form, bool>[] answers)
    {
        List<string> texts = new List<string>();
        Queue<Func<Form, bool>> queue = new Queue<Func<Form, bool>>(answers);
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            if (Application.OpenForms.Count == 0)
                return;
            Form dialog = Application.OpenForms[Application.OpenForms.Count - 1];
            if (dialog is Form1 || !dialog.Visible)
                return;
            FieldInfo field = dialog.GetType().GetField("msgbox_text", All);
            string text = field == null ? null : (string)field.GetValue(dialog);
            if (queue.Count > 0 && !queue.Peek()(dialog))
            {
                dialog.Close();
                return;
            }
            if (queue.Count > 0)
                queue.Dequeue();
            else
                dialog.Close();
            if (text != null)
                texts.Add(text);
        };
        timer.Start();
        try
        {
            action();
        }
        finally
        {
            timer.Dispose();
        }
        return texts;
    }

    /// <summary>
    /// Answers a file dialog with path. The dialog is first moved to the file's folder, since
    /// Mono's dialog may open in a folder that does not exist and then refuses any file.
    /// </summary>
    public static Func<Form, bool> Pick(string path)
    {
        return delegate(Form dialog)
        {
            foreach (Control c in dialog.Controls)
                if (c.GetType().Name == "MWFFileView")
                    c.GetType().GetMethod("ChangeDirectory", All, null, new[] { typeof(object), typeof(string) }, null)
                        .Invoke(c, new object[] { null, Path.GetDirectoryName(path) });
            foreach (Control c in dialog.Controls)
            {
                ComboBox box = c as ComboBox;
                if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                {
                    box.Text = path;
                    return Press(dialog.Text == "Save As" ? "Save" : "Open")(dialog);
                }
            }
            return false;
        };
    }

    /// <summary>Answers a dialog with its button of that caption, once the answering tick is over.</summary>
    public static Func<Form, bool> Press(string caption)
    {
        return delegate(Form dialog)
        {
            foreach (Control c in dialog.Controls)
                if (c is Button && c.Text == caption)
                {
                    dialog.BeginInvoke(new MethodInvoker(((Button)c).PerformClick));
                    return true;
                }
            return false;
        };
    }

    public void Dispose()
    {
        if (!Form.IsDisposed)
            Form.Close();
        Form.Dispose();
        Environment.CurrentDirectory = Path.GetTempPath();
        Directory.Delete(Dir, true);
    }
}
