using System;
using System.Windows.Forms;

namespace JALNERO
{
    /// <summary>
    /// Fades a window out and closes it, or brings it back from the taskbar or tray and fades it in.
    /// </summary>
    public static class FadeForm
    {
        public static void Close(IntPtr handle)
        {
            Form form = Control.FromHandle(handle) as Form;
            if (form == null)
            {
                return;
            }
            DefaultForm defaultForm = form as DefaultForm;
            if (defaultForm != null)
            {
                defaultForm.closing = true;
            }
            Fade(form, -0.1);
        }

        public static void Restore(IntPtr handle)
        {
            Form form = Control.FromHandle(handle) as Form;
            if (form == null)
            {
                return;
            }
            DefaultForm defaultForm = form as DefaultForm;
            if (defaultForm != null && defaultForm.MinimizeToTray)
            {
                form.ShowInTaskbar = true;
            }
            form.Opacity = 0;
            form.WindowState = FormWindowState.Normal;
            form.Show();
            form.Activate();
            Fade(form, 0.1);
        }

        private static void Fade(Form form, double step)
        {
            Timer timer = new Timer();
            timer.Interval = 15;
            int steps = 10;
            timer.Tick += delegate
            {
                steps--;
                if (!form.IsDisposed)
                {
                    form.Opacity = steps == 0 ? (step > 0 ? 1 : 0) : form.Opacity + step;
                }
                if (steps > 0)
                {
                    return;
                }
                timer.Dispose();
                if (step < 0 && !form.IsDisposed)
                {
                    form.Close();
                }
            };
            timer.Start();
        }
    }
}
