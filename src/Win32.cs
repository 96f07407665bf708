using System;
using System.Runtime.InteropServices;

namespace Speech.Win32
{
    /// <summary>
    /// The messages of the clipboard-viewer chain
    /// </summary>
    public enum Msgs
    {
        WM_DRAWCLIPBOARD = 0x0308,
        WM_CHANGECBCHAIN = 0x030D
    }

    /// <summary>
    /// The clipboard-viewer chain of user32.dll
    /// </summary>
    public class User32
    {
        [DllImport("user32.dll")]
        public static extern IntPtr SetClipboardViewer(IntPtr hWndNewViewer);

        [DllImport("user32.dll")]
        public static extern bool ChangeClipboardChain(IntPtr hWndRemove, IntPtr hWndNewNext);

        [DllImport("user32.dll")]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
    }
}
