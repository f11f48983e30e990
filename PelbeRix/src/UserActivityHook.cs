using System.Drawing;
using System.Windows.Forms;

namespace PelbeRix
{
    /// <summary>
    /// Raises OnMouseActivity with the pointer's screen position whenever it moves, wherever it
    /// is. There is no global mouse hook under Mono, so the position is polled.
    /// </summary>
    public class UserActivityHook
    {
        public event MouseEventHandler OnMouseActivity;

        private Timer timer;
        private Point lastPosition;

        public UserActivityHook()
        {
            lastPosition = Cursor.Position;
            timer = new Timer();
            timer.Interval = 50;
            timer.Tick += new System.EventHandler(timer_Tick);
            timer.Start();
        }

        private void timer_Tick(object sender, System.EventArgs e)
        {
            Point position = Cursor.Position;
            if (position != lastPosition)
            {
                lastPosition = position;
                if (OnMouseActivity != null)
                    OnMouseActivity(this, new MouseEventArgs(Control.MouseButtons, 0, position.X, position.Y, 0));
            }
        }
    }
}
