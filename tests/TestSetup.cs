using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ixdalin.Logging;

namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Marks a method that the runtime calls when the test assembly is loaded (not in .NET Framework 4.8).
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}

namespace Ixdalin.Tests
{
    internal static class TestSetup
    {
        /// <summary>
        /// Each Sequencer (ScrewDriverLib, the programs' windows) keeps a pool thread for its main loop until it is
        /// stopped. The simulated tools answer from pool timers within the Sequencer's 500 ms, so the pool starts
        /// with threads to spare instead of adding one at a time.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void StartThreadPoolWithThreadsToSpare()
        {
            ThreadPool.SetMinThreads(64, 64);
        }

        /// <summary>
        /// Mono's file dialogs open in the folder used last (kept in ~/.mono/mwf_config) or, where that is gone, in
        /// the desktop. A missing desktop (a new machine) is reported in a message box from inside the click that
        /// opens the chosen file, where the tests' answering timers would wait on it, so the desktop is made.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void MakeTheDesktop()
        {
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
        }

        /// <summary>
        /// Gives a log item the time of day that a handler subscribed before the view shows.
        /// </summary>
        internal static void SetTimestamp(LogItem item, int hour, int minute, int second, int millisecond)
        {
            typeof(LogItem).GetProperty("Timestamp").SetValue(item, item.Timestamp.Date + new TimeSpan(0, hour, minute, second, millisecond));
        }

        /// <summary>
        /// A log listener that notes the errors logged (unread parameters, invalid values read) in the list.
        /// </summary>
        internal static EventHandler<LogItem> KeepErrors(List<string> errors)
        {
            return (sender, item) =>
            {
                if (item.LogType == LogEventType.Error)
                {
                    lock (errors)
                    {
                        errors.Add(item.Content.ToString());
                    }
                }
            };
        }

        /// <summary>
        /// Handles this thread's messages, as the main window's thread does, until the condition holds or the time is
        /// up (false); a timer in the message loop closes message boxes, also those shown modally from it.
        /// </summary>
        internal static bool PumpUntil(Func<bool> condition, int milliseconds, List<string> boxTitles)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) => CloseMessageBoxes(boxTitles);
                timer.Start();
                DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
                while (!condition())
                {
                    if (DateTime.Now >= end)
                    {
                        return false;
                    }
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
                return true;
            }
        }

        /// <summary>
        /// Polls the condition without handling this thread's messages; false when it did not hold in time.
        /// </summary>
        internal static bool WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(50);
            }
            return true;
        }

        /// <summary>
        /// Closes the open message boxes, also those the library shows on its sequencer thread, noting their titles.
        /// </summary>
        internal static void CloseMessageBoxes(List<string> boxTitles)
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(form => form.GetType().Name == "MessageBoxForm").ToArray())
            {
                boxTitles.Add(box.Text);
                if (!box.InvokeRequired)
                {
                    box.Close();
                    continue;
                }
                CloseMessageBox(box);
                WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(box), 5000);
            }
        }

        /// <summary>
        /// Closes a message box. One that the library shows on another thread re-enables this thread's windows from
        /// there as it closes, which Mono's X11 driver does not bear while this thread paints them: this thread
        /// handles no messages until that box is gone.
        /// </summary>
        internal static void CloseMessageBox(Form box)
        {
            box.BeginInvoke(new MethodInvoker(box.Close));
            Stopwatch watch = Stopwatch.StartNew();
            while (box.InvokeRequired && watch.ElapsedMilliseconds < 5000)
            {
                try
                {
                    if (!Application.OpenForms.Cast<Form>().Contains(box))
                    {
                        break;
                    }
                }
                catch (InvalidOperationException)
                {
                    // The list changed while it was read.
                }
                Thread.Sleep(20);
            }
        }
    }
}
