using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace eSavingTests
{
    /// <summary>
    /// Starts dalvaRix's own Program.Main on a UI thread of its own and hands the open MainForm to
    /// the test on that thread; also writes the config.xml that the program reads beside the
    /// assembly.
    /// </summary>
    static class FormDriver
    {
        public static readonly string ConfigPath = AppDomain.CurrentDomain.BaseDirectory + Path.DirectorySeparatorChar + "config.xml";

        public static void WriteConfig(bool noServiceMode, string clientInterface)
        {
            File.WriteAllText(ConfigPath,
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Setting>" +
                "<ProgramConfig><ModuleName>eSavingClient</ModuleName><LogLevel>Warning</LogLevel></ProgramConfig>" +
                "<UIConfig><NoServiceMode>" + (noServiceMode ? "true" : "false") + "</NoServiceMode></UIConfig>" +
                "<NetworkConfig><InterfaceListIPv4>" + clientInterface + "</InterfaceListIPv4><InterfaceListIPv6 /></NetworkConfig>" +
                "</Setting>");
        }

        public static T Field<T>(Form form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Runs Program.Main(args), calls body on the form's thread once the form is shown, and
        /// returns when the program has ended. The form is closed after body unless body closed it.
        /// </summary>
        public static void RunProgram(string[] args, Action<Form> body)
        {
            Exception failure = null;
            MethodInfo main = typeof(dalvaRix.MainForm).Assembly.EntryPoint;
            Thread ui = new Thread(() =>
            {
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    if (Application.OpenForms.Count == 0)
                        return;
                    Application.Idle -= idle;
                    Form form = Application.OpenForms[0];
                    try
                    {
                        body(form);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                    }
                    if (!form.IsDisposed)
                        form.Close();
                };
                Application.Idle += idle;
                try
                {
                    main.Invoke(null, new object[] { args });
                }
                catch (Exception ex)
                {
                    failure = failure ?? ex;
                }
                Application.Idle -= idle;
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            if (!ui.Join(60000))
                throw new TimeoutException("dalvaRix did not end");
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Calls a control's own On... method, which raises the event as user input would.
        /// </summary>
        public static void Raise(Control control, string onEvent, EventArgs args)
        {
            control.GetType().GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>
        /// Answers the next message boxes, in turn, with the given results, from a timer that runs
        /// inside the box's modal loop. Each box is recorded as "caption: text".
        /// </summary>
        public static List<string> AnswerBoxes(params DialogResult[] answers)
        {
            List<string> shown = new List<string>();
            Form answered = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is dalvaRix.MainForm) && f != answered);
                if (box == null)
                    return;
                // Mono's message box keeps its text in this field.
                shown.Add(box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                answered = box;
                box.DialogResult = answers[shown.Count - 1];
                if (shown.Count == answers.Length)
                    timer.Dispose();
            };
            timer.Start();
            return shown;
        }

        /// <summary>
        /// Lets the form's timers and queued events run for the given time.
        /// </summary>
        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
