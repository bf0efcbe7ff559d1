/*
 * Declares user32 SetWindowPos for P/Invoke, taking window handles as HandleRef.
 */
using System.Runtime.InteropServices;

namespace PublicUntility.ffPlayer
{
    public static class NativeMethods
    {
        [DllImport("user32.dll")]
        public static extern bool SetWindowPos(HandleRef hWnd, HandleRef hWndInsertAfter, int x, int y, int cx, int cy, int flags);
    }
}
