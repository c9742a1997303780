/*
 * Provides test support for code that opens modal Windows Forms dialogs. A timer handles whichever
 * dialog is open, recording and answering message boxes and closing other modal forms, so tests
 * run without a person. It also resets the shared settings and offers reflection and XML helpers.
 * Parallel test runs are disabled because all tests share static Algemeen state and
 * Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxvoZo.Tests
{
    /// <summary>
    /// While it lives, a timer handles the newest open form other than the main window: a message
    /// box is answered through Answer and its text kept in Messages; with CloseDialogs, any other
    /// dialog has its type name kept in Dialogs and is closed.
    /// </summary>
    sealed class Ui : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Dialogs = new List<string>();
        public Func<string, DialogResult> Answer = text => DialogResult.No;
        public bool CloseDialogs;
        /// <summary>
        /// A Windows Forms timer ticks on the message loop, so it still fires while a modal
        /// dialog's own loop keeps the test blocked.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 50 };

        public Ui()
        {
            // Starts every test from default settings with the changed flag cleared.
            Algemeen.SettingsInstance = new Settings();
            Algemeen.InstellingenGewijzigd = false;
            timer.Tick += delegate
            {
                // The last entry in OpenForms is the most recently opened form; the main window is
                // never touched.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => !(f is frmMain));
                if (form == null) return;
                if (form.GetType().Name == "MessageBoxForm")
                {
                    string text = Field<string>(form, "msgbox_text");
                    Messages.Add(text);
                    // Setting DialogResult on a modal form ends its loop, returning this answer to
                    // the code that showed it.
                    form.DialogResult = Answer(text);
                }
                else if (CloseDialogs && form.Modal)
                {
                    Dialogs.Add(form.GetType().Name);
                    form.Close();
                }
            };
            timer.Start();
        }

        public static T Field<T>(object owner, string name)
        {
            // Looks up public or non-public instance fields only; an unknown name leaves GetField
            // returning null, so GetValue throws.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(owner);
        }

        public static string Xml(Settings settings)
        {
            var text = new System.IO.StringWriter();
            new System.Xml.Serialization.XmlSerializer(typeof(Settings)).Serialize(text, settings);
            return text.ToString();
        }

        public static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        public static void Pump(int milliseconds)
        {
            // Runs queued messages about every 10 ms until the time is up, so timer ticks can run
            // even when no modal loop is active.
            for (DateTime end = DateTime.Now.AddMilliseconds(milliseconds); DateTime.Now < end; System.Threading.Thread.Sleep(10))
            {
                Application.DoEvents();
            }
        }

        public void Dispose()
        {
            // Stops the timer so it cannot act on forms belonging to a later test.
            timer.Dispose();
        }
    }
}
