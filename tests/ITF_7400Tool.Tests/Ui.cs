using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ITF_7400Tool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ITF_7400Tool.Tests
{
    // Runs the tool's main window on a UI thread of its own with a message loop, as the program does,
    // and reaches its private members by name.
    sealed class Tool : IDisposable
    {
        public readonly FRM_Main Form;
        readonly Thread thUi;

        public Tool()
        {
            FRM_Main frm = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            thUi = new Thread(() =>
            {
                frm = new FRM_Main();
                frm.Shown += (s, e) => ready.Set();
                Application.Run(frm);
            });
            thUi.SetApartmentState(ApartmentState.STA);
            thUi.IsBackground = true;
            thUi.Start();
            Assert.True(ready.WaitOne(20000), "main window did not open");
            Form = frm;
        }

        public T Run<T>(Func<T> f) { return (T)Form.Invoke(f); }
        public void Run(Action a) { Form.Invoke(a); }

        public T Get<T>(string name)
        {
            return Run(() => (T)typeof(FRM_Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form));
        }

        public void Set(string name, object value)
        {
            Run(() => typeof(FRM_Main).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Form, value));
        }

        public string Text(string name) { return Run(() => Get<Control>(name).Text); }

        // A click as the user makes it: through the control's own event wiring.
        public void Click(string name) { Run(() => Get<Button>(name).PerformClick()); }

        public void Choose(string combo, int index)
        {
            Run(() =>
            {
                ComboBox cb = Get<ComboBox>(combo);
                cb.SelectedIndex = index;
                typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(cb, new object[] { EventArgs.Empty });
            });
        }

        // Answers a file dialog as the user does: types the path and presses its open or save button.
        public Action<Form> PickFile(string dialog, string path)
        {
            return f =>
            {
                FileDialog d = Get<FileDialog>(dialog);
                BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(d)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", flags).GetValue(d)).PerformClick();
            };
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
            {
                Run(() => Form.Dispose());
            }
            thUi.Join(5000);
        }
    }

    // Answers the boxes and dialogs that pop up, on whichever thread shows them, and keeps the text of
    // each message box. Each popup takes the next queued answer; with none queued it gets OK.
    sealed class Popups : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        readonly Queue<Action<Form>> answers = new Queue<Action<Form>>();
        readonly HashSet<Form> seen = new HashSet<Form>();
        readonly Thread thWatch;
        volatile bool stop;

        public Popups()
        {
            thWatch = new Thread(Watch);
            thWatch.IsBackground = true;
            thWatch.Start();
        }

        public Popups Then(DialogResult result) { return Then(f => f.DialogResult = result); }

        public Popups Then(Action<Form> answer)
        {
            lock (answers)
            {
                answers.Enqueue(answer);
            }
            return this;
        }

        // Waits until n message boxes have been answered and are gone, as a user closes a box before
        // the next click (Mono's windows are not safe for two threads' boxes at once); returns the
        // n-th one's text.
        public string WaitFor(int n, int ms = 15000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end)
            {
                lock (Texts)
                {
                    if (Texts.Count >= n && !PopupOpen())
                    {
                        Thread.Sleep(100);
                        return Texts[n - 1];
                    }
                }
                Thread.Sleep(20);
            }
            throw new TimeoutException("boxes seen: " + string.Join(" | ", Texts));
        }

        static bool PopupOpen()
        {
            try
            {
                return Application.OpenForms.Cast<Form>().Any(f => !(f is FRM_Main) && f.Visible);
            }
            catch (InvalidOperationException)
            {
                return true;
            }
        }

        void Watch()
        {
            while (!stop)
            {
                Form[] forms;
                try
                {
                    forms = Application.OpenForms.Cast<Form>().ToArray();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                foreach (Form f in forms)
                {
                    lock (seen)
                    {
                        if (f is FRM_Main || !f.IsHandleCreated || !f.Visible || !seen.Add(f))
                        {
                            continue;
                        }
                    }
                    Action<Form> answer = b => b.DialogResult = DialogResult.OK;
                    lock (answers)
                    {
                        if (answers.Count > 0)
                        {
                            answer = answers.Dequeue();
                        }
                    }
                    FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    f.BeginInvoke((MethodInvoker)(() =>
                    {
                        // A dialog that is shown again (the same form) is answered again, however soon.
                        f.VisibleChanged -= Hidden;
                        f.VisibleChanged += Hidden;
                        answer(f);
                        if (text != null)
                        {
                            lock (Texts)
                            {
                                Texts.Add((string)text.GetValue(f));
                            }
                        }
                    }));
                }
                Thread.Sleep(20);
            }
        }

        void Hidden(object sender, EventArgs e)
        {
            lock (seen)
            {
                if (!((Form)sender).Visible)
                {
                    seen.Remove((Form)sender);
                }
            }
        }

        public void Dispose()
        {
            stop = true;
            thWatch.Join();
        }
    }
}
