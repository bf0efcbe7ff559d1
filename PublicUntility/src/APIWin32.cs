/*
 * Declares two Win32 functions for P/Invoke, SendMessage from user32 and ShellExecute from
 * shell32, both with CharSet.Auto so strings marshal as Unicode.
 */
using System;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    public static class APIWin32
    {
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, int nShowCmd);
    }
}
