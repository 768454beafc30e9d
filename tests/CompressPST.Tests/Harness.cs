using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace CompressPST.Tests
{
    // Drives the main form as a user would, without waiting on its dialogs: each dialog that
    // opens is read, answered and closed.
    static class Harness
    {
        // Starts the program as Program.Main does, behind the licence check: Load runs,
        // and the nag it shows is answered with Continue.
        public static CompressPST Start(List<string> seen = null)
        {
            MyStaticClass.TypeOfDelete = string.Empty; // as in a new process
            CompressPST form = new CompressPST();
            // Show runs Load, whose modal nag returns only after the timer in Answering presses
            // Continue.
            List<string> dialogs = Answering(form.Show, dialog => Press(dialog, "&Continue"));
            if (seen != null)
            {
                seen.AddRange(dialogs);
            }
            return form;
        }

        // Calls one of the form's handlers, as a click on its control does.
        public static void Click(CompressPST form, string handler)
        {
            try
            {
                // The sender is null, so a handler that reads it fails here.
                typeof(CompressPST).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { null, EventArgs.Empty });
            }
            catch (TargetInvocationException ex)
            {
                // Rethrown unwrapped so tests can assert the handler's own exception type; its
                // original stack trace is lost.
                throw ex.InnerException;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
        }

        // Runs act; each dialog it opens is handed to answer, then closed if still open.
        // Gives the text that each dialog showed.
        public static List<string> Answering(Action act, Action<Form> answer = null)
        {
            List<string> seen = new List<string>();
            List<Form> answered = new List<Form>();
            // A Forms timer ticks on this thread only while messages are pumped, as a modal
            // dialog's loop does.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Dialogs of other threads are left to WaitFor; each dialog is handled once even
                // if it stays open over several ticks.
                foreach (Form dialog in Dialogs().Where(d => !d.InvokeRequired).Except(answered))
                {
                    answered.Add(dialog);
                    seen.Add(TextOf(dialog));
                    if (answer != null)
                    {
                        answer(dialog);
                    }
                    // Closed only if the answer neither closed it nor set a result that ends its
                    // modal loop.
                    if (dialog.Visible && dialog.DialogResult == DialogResult.None)
                    {
                        dialog.Close();
                    }
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // Stops the ticks so later dialogs are not answered by this call.
                timer.Dispose();
            }
            return seen;
        }

        // Picks files in the file dialog of Add Files, as a user selecting several at once.
        // The dialog opens in their folder (Mono's would open in the last one used, maybe gone).
        public static void AddFiles(CompressPST form, params string[] paths)
        {
            Get<OpenFileDialog>(form, "openFileDialog1").InitialDirectory = Path.GetDirectoryName(paths[0]);
            Answering(() => Click(form, "btnAdd_Click"), dialog =>
            {
                // Only an exact ComboBox in DropDown style is taken, never a derived type; quoting
                // each path lets names with spaces be picked together.
                Controls(dialog).OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown)
                    .Text = string.Join(" ", paths.Select(p => "\"" + p + "\""));
                Press(dialog, "Open");
            });
        }

        // Picks a folder in one of the form's folder dialogs.
        public static void PickFolder(CompressPST form, string dialogField, string handler, string path)
        {
            Get<FolderBrowserDialog>(form, dialogField).SelectedPath = path;
            Answering(() => Click(form, handler), dialog => Press(dialog, "OK"));
        }

        // Pumps this thread's messages until done holds for the texts of the message boxes that
        // the worker thread showed, closing each of them.
        public static List<string> WaitFor(Func<List<string>, bool> done)
        {
            List<string> seen = new List<string>();
            // Gives up after sixty seconds, and the assertion below then fails with "timed out".
            DateTime end = DateTime.Now.AddSeconds(60);
            while (!done(seen) && DateTime.Now < end)
            {
                Application.DoEvents();
                // InvokeRequired picks the dialogs owned by another thread, which only that thread
                // may close.
                foreach (Form dialog in Dialogs().Where(d => d.InvokeRequired))
                {
                    seen.Add(TextOf(dialog));
                    dialog.Invoke((MethodInvoker)dialog.Close);
                }
                Thread.Sleep(20);
            }
            Assert.True(done(seen), "timed out");
            // The worker hands its last update of the window to this thread after its message box.
            for (DateTime settled = DateTime.Now.AddMilliseconds(300); DateTime.Now < settled; Thread.Sleep(20))
            {
                Application.DoEvents();
            }
            return seen;
        }

        public static void Press(Form dialog, string button)
        {
            Controls(dialog).OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                {
                    yield return grandChild;
                }
            }
        }

        static List<Form> Dialogs()
        {
            lock (Application.OpenForms)
            {
                // ToList copies inside the lock, so callers walk a fixed list while forms open and
                // close.
                return Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
            }
        }

        // A message box's text (held in a field of Mono's message box form), else the labels' text.
        static string TextOf(Form dialog)
        {
            FieldInfo message = dialog.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            if (message != null)
            {
                return (string)message.GetValue(dialog);
            }
            return string.Join(Environment.NewLine, Controls(dialog).OfType<Label>().Select(l => l.Text));
        }
    }

    // The test assembly run as a program of its own, for the jobs that end the process: it runs
    // Program.Main, answers the nag with Continue, and once the window is up does what its
    // argument says ("start": nothing, "exit": File > Exit, "close": closes the window).
    static class ChildProgram
    {
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                CompressPST form = Application.OpenForms.OfType<CompressPST>().FirstOrDefault(f => f.Visible);
                if (form == null || Application.OpenForms.Cast<Form>().Any(f => f.Modal))
                {
                    return;
                }
                timer.Stop();
                // Written only once the window is up, so a run that ends earlier prints nothing.
                Console.Write("started");
                if (args[0] == "exit")
                {
                    Harness.Click(form, "exitToolStripMenuItem_Click");
                }
                else if (args[0] == "close")
                {
                    form.Close();
                }
                Console.Write(", still running");
                // Reached only if the action did not end the process; exit code 1 and the added
                // text show it.
                Environment.Exit(1);
            };
            timer.Start();
            Harness.Answering(() => typeof(CompressPST).Assembly.EntryPoint.Invoke(null, null), dialog => Harness.Press(dialog, "&Continue"));
        }
    }
}
