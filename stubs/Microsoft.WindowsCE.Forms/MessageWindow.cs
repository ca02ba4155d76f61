// Stand-in for the .NET Compact Framework's Microsoft.WindowsCE.Forms assembly (Windows CE only).
// It holds just what Launcher.Program calls. There is no window of another process to reach
// here, so a message is built but goes nowhere.
using System;

namespace Microsoft.WindowsCE.Forms
{
    public struct Message
    {
        public IntPtr HWnd;
        public int Msg;
        public IntPtr WParam;
        public IntPtr LParam;

        public static Message Create(IntPtr hWnd, int msg, IntPtr wparam, IntPtr lparam)
        {
            Message m = new Message();
            m.HWnd = hWnd;
            m.Msg = msg;
            m.WParam = wparam;
            m.LParam = lparam;
            return m;
        }
    }

    public class MessageWindow
    {
        public static void SendMessage(ref Message m)
        {
        }
    }
}
