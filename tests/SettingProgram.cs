/*
 * Tests pass actions to one STA background thread through a blocking queue. Run queues a job that
 * sets currentDir, shows a new form, runs the steps, disposes the form and signals. It then
 * rethrows any error on the test's thread. The other helpers run inside those steps on the form's
 * thread. They pump messages with DoEvents or a WinForms timer so that async work and modal
 * dialogs can finish.
 */
using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using SettingForm = iServerExpressUI.iServerExpressUI;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Runs the setting program's window as Program.Main does, in a folder of the test's, on one thread
    /// for all the tests: Mono's WindowsFormsSynchronizationContext stays with the first thread that makes it.
    /// </summary>
    public static class SettingProgram
    {
        /// <summary>
        /// The queue is never completed, so the consumer thread loops for the life of the process.
        /// </summary>
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static SettingProgram()
        {
            Thread thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable())
                    action();
            });
            // As a background thread it does not keep the test process alive after the last test.
            thread.IsBackground = true;
            // The apartment state must be set before Start, and WinForms dialogs need STA.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(string dir, Action<SettingForm> steps)
        {
            // The error is written inside the queued job and read only after WaitOne, so the event
            // orders the write before the read.
            Exception error = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                work.Add(() =>
                {
                    try
                    {
                        SettingForm.currentDir = dir;
                        using (SettingForm form = new SettingForm())
                        {
                            form.Show();
                            steps(form);
                        }
                    }
                    catch (Exception e)
                    {
                        error = e;
                    }
                    // Set runs after the catch, so a failing step still releases the waiting test
                    // instead of leaving WaitOne blocked.
                    done.Set();
                });
                done.WaitOne();
            }
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Verifies the user on the Home tab, as the Verify button does, and opens the Setting tab.
        public static void Verify(SettingForm form, string user, string password)
        {
            Cranberry.Start();
            form.Get<TextBox>("txtUserID").Text = user;
            form.Get<TextBox>("txtPwd").Text = password;
            form.Get<Button>("btnLogin").PerformClick();
            // Returns once btnLogin is enabled again, which marks the end of the verify call.
            WaitUntil(() => form.Get<Button>("btnLogin").Enabled);
            form.Get<TabControl>("tabControl").SelectedIndex = 1;
        }

        public static void WaitUntil(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "timed out");
                // The loop runs on the form's own thread, so DoEvents is what lets pending
                // messages and posted callbacks run.
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Get<T>(this Form form, string name) where T : Control
        {
            // Find searches nested controls too. Single throws when no control or more than one
            // control has that name.
            return (T)form.Controls.Find(name, true).Single();
        }

        // Answers the next dialog that the window opens.
        public static void AnswerDialog(Form form, Action<Form> answer)
        {
            // A WinForms timer ticks on this thread through the message loop, so it still fires
            // while a modal dialog runs its own loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                // The dialog is the first visible open form other than the main one. The timer is
                // disposed before answering so the answer is given once.
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Visible);
                if (dialog != null)
                {
                    timer.Dispose();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        public static string NewFolder()
        {
            // The N format gives 32 hex digits without hyphens, so each call makes a new folder
            // under one common parent.
            string dir = Path.Combine(Path.GetTempPath(), "iServerExpressTests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
