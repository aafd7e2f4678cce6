using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using K = Kamerton.Kamerton;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Kamerton.Tests
{
    /// <summary>
    /// One run of the program against the device stand-in: the stand-in on /dev/ttyUSB0, a
    /// Kamerton window built by its own constructor, on a UI thread of its own. Message boxes and
    /// dialogs are recorded and closed by a timer, as a user would close them.
    /// </summary>
    public sealed class Rig
    {
        public static readonly string Root = FindRoot();
        public K Form;
        public readonly List<string> Boxes = new List<string>();
        public readonly List<Form> Dialogs = new List<Form>();
        /// <summary>Answer to a Yes/No box, by its title.</summary>
        public Func<string, DialogResult> Answer = title => DialogResult.Yes;
        /// <summary>Called with each dialog before it is closed.</summary>
        public Action<Form> OnDialog = dialog => { };
        private readonly string stateFile = Path.GetTempFileName();
        private readonly List<Process> stubs = new List<Process>();

        /// <summary>Starts the stand-in with these options, builds the window and runs the test on it.</summary>
        public static void Run(Action<Rig> test, params string[] stubOptions)
        {
            Bare(rig => { rig.StartStub("/dev/ttyUSB0", stubOptions); rig.Open(); test(rig); });
        }

        /// <summary>Runs the test on a UI thread of its own, with the box-closing timer running.</summary>
        public static void Bare(Action<Rig> test)
        {
            Exception failure = null;
            var thread = new Thread(() =>
            {
                var rig = new Rig();
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) => rig.CloseModals();
                timer.Start();
                try { test(rig); }
                catch (Exception exc) { failure = exc; }
                finally { rig.Shutdown(); timer.Stop(); }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        public void StartStub(string link, params string[] options)
        {
            string state = stubs.Count == 0 ? stateFile : Path.GetTempFileName();
            var args = new List<string> { Path.Combine(Root, "stubs", "sonata_ip4.py"), "--link", link, "--state", state };
            args.AddRange(options);
            var info = new ProcessStartInfo("python3", string.Join(" ", args.Select(a => "\"" + a + "\"")))
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            stubs.Add(Process.Start(info));
            var until = DateTime.Now.AddSeconds(10);
            while (!File.Exists(link) && DateTime.Now < until)
                Thread.Sleep(50);
        }

        /// <summary>Stops or resumes the stand-in: a unit that does not answer. On resuming, its late
        /// answers to what was sent meanwhile are let in before the test goes on.</summary>
        public void PauseStub(bool paused)
        {
            foreach (Process stub in stubs)
                Process.Start("kill", (paused ? "-STOP " : "-CONT ") + stub.Id).WaitForExit();
            if (!paused)
                Thread.Sleep(500);
        }

        /// <summary>Builds the window the way Program.cs does, and shows it.</summary>
        public void Open()
        {
            typeof(K).GetField("commPort_This", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new CommPort());
            typeof(K).GetField("startInfo", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, new StartInfo());
            CommPort.Response_Description.Clear();
            CommPort.PortIndex_Response.Clear();
            CommPort.Description_PortIndex.Clear();
            CommPort.str_DeviceDescription = null;
            Form = new K();
            if ((bool)Member(Form, "DeviceIsFind"))
            {
                Form.Show();
                Application.DoEvents();
            }
        }

        private void CloseModals()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!form.Modal || !form.Visible)
                    continue;
                FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    Boxes.Add(form.Text + ": " + text.GetValue(form));
                    form.DialogResult = Answer(form.Text);
                }
                else
                {
                    Dialogs.Add(form);
                    OnDialog(form);
                    form.DialogResult = DialogResult.OK;
                }
            }
        }

        private void Shutdown()
        {
            if (Form != null && !Form.IsDisposed)
            {
                Form.Close();
                Form.Dispose();
            }
            var port = (CommPort)typeof(K).GetField("commPort_This", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            if (port.IsOpen)
                port.Close();
            foreach (Process stub in stubs.Where(stub => !stub.HasExited))
            {
                stub.Kill();
                stub.WaitForExit();
            }
            foreach (string link in Directory.GetFiles("/dev", "ttyUSB*"))
                File.Delete(link);
        }

        // ---- the stand-in's state ----------------------------------------------------------
        public Dictionary<string, object> State
        {
            get { return new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(File.ReadAllText(stateFile)); }
        }

        public List<string> Log
        {
            get { return ((System.Collections.ArrayList)State["log"]).Cast<string>().ToList(); }
        }

        /// <summary>A field of the device at this address in the stand-in, as text.</summary>
        public string Device(string address, string field)
        {
            var bus = (Dictionary<string, object>)State["bus"];
            return Convert.ToString(((Dictionary<string, object>)bus[address])[field]);
        }

        /// <summary>The commands the program sent while the action ran.</summary>
        public List<string> Sent(Action action)
        {
            int mark = Log.Count;
            action();
            return Log.Skip(mark).ToList();
        }

        // ---- the window's own members ------------------------------------------------------
        public T Get<T>(string name)
        {
            return (T)Member(Form, name);
        }

        public static object Member(object target, string name)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field = target.GetType().GetField(name, flags);
            return field != null ? field.GetValue(target) : target.GetType().GetProperty(name, flags).GetValue(target);
        }

        /// <summary>Calls a method of the window, e.g. an event handler.</summary>
        public object Call(string name, params object[] args)
        {
            return Call(Form, name, args);
        }

        public static object Call(object target, string name, params object[] args)
        {
            MethodInfo method = target.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length);
            try { return method.Invoke(target, args); }
            catch (TargetInvocationException exc) { throw exc.InnerException; }
        }

        /// <summary>Clicks a handler that takes (sender, EventArgs).</summary>
        public void Click(string handler, object sender = null)
        {
            Call(handler, sender, EventArgs.Empty);
        }

        /// <summary>Selects a cell of the address grid with the arrow keys, as a user does.</summary>
        public void Select(string address)
        {
            var grid = Get<DataGridView>("dataGridView_CustAddresses");
            int value = Convert.ToInt32(address, 16);
            grid.CurrentCell = grid[value % 16, value / 16];
            Call("dataGridView_CustAddresses_KeyUp", grid, new KeyEventArgs(Keys.Right));
        }

        public void Diagnostic()
        {
            Get<ToolStripButton>("toolStripButton_Diagnostic").PerformClick();
        }

        /// <summary>A new empty folder as the current one, for the files the program writes.</summary>
        public static string TempDirectory()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            return dir;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            return dir;
        }
    }
}
