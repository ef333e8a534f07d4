using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ClientManager.Tests
{
    /// <summary>
    /// Runs a test's body on an STA thread with a Windows Forms message loop, and reaches the
    /// forms' private controls and handlers the way a click would.
    /// </summary>
    public static class Ui
    {
        private static readonly List<System.Windows.Forms.Timer> Timers = new List<System.Windows.Forms.Timer>();
        private static Exception _handlerFailure;

        private static readonly Lazy<SynchronizationContext> Loop = new Lazy<SynchronizationContext>(() =>
        {
            SynchronizationContext context = null;
            var ready = new ManualResetEventSlim();
            var thread = new Thread(() =>
            {
                context = new WindowsFormsSynchronizationContext();
                SynchronizationContext.SetSynchronizationContext(context);
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            return context;
        });

        /// <summary>
        /// Runs the body on the one UI thread of the test run (Mono's Windows Forms keeps to one),
        /// then closes every form it left open.
        /// </summary>
        public static void Run(Func<Task> body)
        {
            var done = new TaskCompletionSource<bool>();
            Loop.Value.Post(async _ =>
            {
                try
                {
                    _handlerFailure = null;
                    await body();
                    if (_handlerFailure != null) throw _handlerFailure;
                    done.SetResult(true);
                }
                catch (Exception ex) { done.SetException(ex); }
                finally
                {
                    Timers.ForEach(t => t.Dispose());
                    Timers.Clear();
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
                }
            }, null);
            if (Task.WhenAny(done.Task, Task.Delay(TimeSpan.FromSeconds(60))).Result != done.Task)
                throw new TimeoutException("UI test did not finish");
            done.Task.GetAwaiter().GetResult();
        }

        /// <summary>
        /// Handles the next visible form of type T once it shows, e.g. a modal dialog. Where the
        /// handler fails, the form is disposed and Until or Run reports the failure.
        /// </summary>
        public static void WhenShown<T>(Action<T> handle, Func<T, bool> which = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            Timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (which == null || which(f)));
                if (form == null) return;
                timer.Stop();
                timer.Dispose();
                try { handle(form); }
                catch (Exception ex) { _handlerFailure = ex; form.Dispose(); }
            };
            timer.Start();
        }

        /// <summary>Answers every message box with OK and keeps its message.</summary>
        public static List<string> CollectMessages()
        {
            var messages = new List<string>();
            var timer = new System.Windows.Forms.Timer { Interval = 20 };
            Timers.Add(timer);
            timer.Tick += (s, e) =>
            {
                foreach (var box in Application.OpenForms.OfType<XtraMessageBoxForm>().Where(f => f.Visible).ToList())
                {
                    messages.Add(box.Message);
                    box.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            return messages;
        }

        public static async Task Until(Func<bool> condition, int seconds = 20)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (_handlerFailure != null) throw _handlerFailure;
                if (DateTime.Now > end) throw new TimeoutException("Condition not met in time");
                await Task.Delay(20);
            }
        }

        /// <summary>Types a value into an editor and leaves it, which validates it as focus moving on does.</summary>
        public static void Type(Control editor, object value)
        {
            ((BaseEdit)editor).EditValue = value;
            Leave(editor);
        }

        /// <summary>Moves the focus off an editor; fails where its validation keeps the focus there.</summary>
        public static void Leave(Control editor)
        {
            var args = new System.ComponentModel.CancelEventArgs();
            typeof(Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { args });
            if (args.Cancel) throw new InvalidOperationException(editor.Name + " keeps the focus");
        }

        /// <summary>The file name box of a file dialog, which opens holding its default name.</summary>
        public static Control FileName(Form dialog) => All(dialog).Where(c => c.GetType() == typeof(ComboBox)).Last();

        /// <summary>Presses a dialog's button by its text.</summary>
        public static void Press(Form dialog, string text) =>
            All(dialog).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();

        private static IEnumerable<Control> All(Control root) =>
            new[] { root }.Concat(root.Controls.Cast<Control>().SelectMany(All));

        public static T Get<T>(object owner, string field) =>
            (T)owner.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);

        /// <summary>Calls a form's event handler as its control would.</summary>
        public static void Raise(object owner, string handler, EventArgs args = null) =>
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { owner, args ?? EventArgs.Empty });

        /// <summary>Shows a control on a form of its own, which raises its Load.</summary>
        public static Form Host(Control control)
        {
            var form = new Form { ClientSize = new System.Drawing.Size(1200, 760) };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            return form;
        }
    }
}
