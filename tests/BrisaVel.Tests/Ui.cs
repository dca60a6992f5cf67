using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EltaVik.BrisaVel.Tests
{
    /// <summary>
    /// Reaches the forms' private parts as the designer named them, pumps the message queue, and
    /// answers message boxes and file dialogs from a timer.
    /// </summary>
    internal static class Ui
    {
        private const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Get<T>(object owner, string field)
        {
            return (T)owner.GetType().GetField(field, Members).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, Members).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// Runs the message loop for a moment, so that pending messages and Application.Idle are
        /// handled as in the running program (DoEvents raises no Idle under Mono).
        /// </summary>
        public static void Pump()
        {
            ApplicationContext context = new ApplicationContext();
            Timer timer = new Timer { Interval = 30 };
            timer.Tick += (sender, e) => context.ExitThread();
            timer.Start();
            Application.Run(context);
            timer.Dispose();
        }

        /// <summary>
        /// Runs the action; the first modal form that it opens is answered with the given result.
        /// Returns that form's text, for a message box the message itself, or null if none opened.
        /// </summary>
        public static string Answer(DialogResult answer, Action action)
        {
            string text = null;
            Form[] before = Application.OpenForms.Cast<Form>().ToArray();
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !before.Contains(f) && f.Modal);
                if (box == null) return;
                timer.Stop();
                FieldInfo message = box.GetType().GetField("msgbox_text", Members);
                text = message != null ? (string)message.GetValue(box) : box.Text;
                box.DialogResult = answer;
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
            return text;
        }
    }
}
