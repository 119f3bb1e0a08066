using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    /// <summary>
    /// Drives the programs' forms under Mono as a user would, each test with a key folder of its
    /// own, plugged in at the start.
    /// </summary>
    public abstract class Driver : IDisposable
    {
        public static readonly Xunit.TheoryData<string> Programs = new Xunit.TheoryData<string> { "NetCoreSample", "NetCoreSample2", "NetFrameworkSample" };

        protected readonly string Key = Path.Combine(Path.GetTempPath(), "key-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Mono's X11 driver gives its hidden parent window to the thread that first uses it, and
        /// 002's Main posts the quit of its Application.Exit there: a thread of its own keeps that
        /// quit from the tests' message loops.
        /// </summary>
        static Driver()
        {
            var first = new Thread(() => new Form().Dispose());
            first.Start();
            first.Join();
        }

        protected Driver()
        {
            Directory.CreateDirectory(Key);
            Environment.SetEnvironmentVariable("SECURITY_KEY_DIR", Key);
            Settle();
        }

        /// <summary>
        /// Genji.dll looks for plugs every 100 ms once 002 registered its port: lets it see a
        /// change before a form listens, so that no stray notice comes.
        /// </summary>
        protected static void Settle()
        {
            Thread.Sleep(300);
        }

        public void Dispose()
        {
            Unplug();
        }

        protected void Unplug()
        {
            if (Directory.Exists(Key)) Directory.Delete(Key, true);
            Settle();
        }

        protected static Type ProgramType(string program, string name)
        {
            return Assembly.Load(program).GetTypes().Single(t => t.Name == name);
        }

        /// <summary>Shows the program's Form1, runs the test on it, then closes it.</summary>
        protected static void WithForm1(string program, Action<Form> test)
        {
            var form = (Form)Activator.CreateInstance(ProgramType(program, "Form1"));
            form.Show();
            try { test(form); }
            finally { form.Close(); }
        }

        protected static T Find<T>(Control parent, string text) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                if (c is T found && (c.Text == text || c.Name == text)) return found;
                T inner = Find<T>(c, text);
                if (inner != null) return inner;
            }
            return null;
        }

        protected static void Pump(Func<bool> until, int seconds = 40)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        static readonly FieldInfo BoxText = typeof(MessageBox).GetNestedTypes(BindingFlags.NonPublic)
            .Single(t => t.Name == "MessageBoxForm").GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);

        static List<Form> OpenForms()
        {
            try { return Application.OpenForms.Cast<Form>().ToList(); }
            catch (InvalidOperationException) { return new List<Form>(); }
        }

        /// <summary>
        /// Runs act, then waits for the message boxes that it opens, on any thread, until expect
        /// of them came; answers each with the next of answers ("OK" past them). Returns their
        /// texts, captions after a '|'.
        /// </summary>
        protected static List<string> Boxes(Action act, int expect = 1, params string[] answers)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in OpenForms().Where(f => f.GetType() == BoxText.DeclaringType && seen.Add(f)))
                {
                    texts.Add(BoxText.GetValue(box) + (box.Text == "" ? "" : "|" + box.Text));
                    string answer = texts.Count <= answers.Length ? answers[texts.Count - 1] : "OK";
                    Button button = box.Controls.OfType<Button>().Single(b => b.Text == answer);
                    box.BeginInvoke(new Action(button.PerformClick));
                }
            };
            timer.Start();
            try
            {
                act();
                Pump(() => texts.Count >= expect);
            }
            finally { timer.Dispose(); }
            return texts;
        }

        protected static List<string> Click(Control parent, string button, int expect = 1, params string[] answers)
        {
            return Boxes(Find<Button>(parent, button).PerformClick, expect, answers);
        }

        /// <summary>Clicks the button that opens a dialog, runs the test in it, then closes it.</summary>
        protected static void InDialog(Form owner, string button, Action<Form> test)
        {
            var before = OpenForms();
            ExceptionDispatchInfo failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            timer.Tick += (s, e) =>
            {
                Form dialog = OpenForms().FirstOrDefault(f => !before.Contains(f) && f.Visible);
                if (dialog == null) return;
                timer.Stop();
                try { test(dialog); }
                catch (Exception ex) { failure = ExceptionDispatchInfo.Capture(ex); }
                dialog.Close();
            };
            timer.Start();
            Find<Button>(owner, button).PerformClick();
            timer.Dispose();
            failure?.Throw();
        }
    }
}
