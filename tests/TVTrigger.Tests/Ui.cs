using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TVTrigger.Tests
{
    /// <summary>
    /// Answers the modal dialog a test opens: once it shows, the answer runs on the UI thread. A
    /// dialog still open after ten seconds is closed, so that no test hangs.
    /// </summary>
    static class Ui
    {
        public static T WhileModal<T>(Func<T> show, Action<Form> answer)
        {
            DateTime deadline = DateTime.Now.AddSeconds(10);
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (form != null && form.Opacity > 0)
                {
                    timer.Stop();
                    answer(form);
                }
                else if (DateTime.Now > deadline)
                {
                    timer.Stop();
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                        open.Close();
                }
            };
            timer.Start();
            try
            {
                return show();
            }
            finally
            {
                timer.Dispose();
            }
        }

        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        }

        /// <summary>The visible control with this text, searched depth-first.</summary>
        public static Control Find(Control parent, string text)
        {
            foreach (Control child in parent.Controls)
            {
                if (!child.Visible)
                    continue;
                if (child.Text == text)
                    return child;
                Control found = Find(child, text);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>Runs the message loop until the condition holds or two seconds pass.</summary>
        public static bool Until(Func<bool> condition)
        {
            DateTime deadline = DateTime.Now.AddSeconds(2);
            while (!condition() && DateTime.Now < deadline)
                Application.DoEvents();
            return condition();
        }

        /// <summary>
        /// Runs the message loop until the condition holds or thirty seconds pass, answering each
        /// modal dialog that opens meanwhile; one still open then is closed.
        /// </summary>
        public static bool Until(Func<bool> condition, Action<Form> answer)
        {
            DateTime deadline = DateTime.Now.AddSeconds(30);
            List<Form> answered = new List<Form>();
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && f.Opacity > 0);
                if (form != null && !answered.Contains(form))
                {
                    answered.Add(form);
                    answer(form);
                }
                else if (form != null && DateTime.Now > deadline)
                    form.Close();
            };
            timer.Start();
            try
            {
                while (!condition() && DateTime.Now < deadline)
                    Application.DoEvents();
                return condition();
            }
            finally
            {
                timer.Dispose();
            }
        }
    }
}
