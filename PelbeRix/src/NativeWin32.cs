using System.Runtime.InteropServices;

namespace PelbeRix
{
    public class NativeWin32
    {
        [DllImport("user32.dll")]
        public static extern int SendMessage(int hWnd, uint Msg, int wParam, int lParam);
    }
}
