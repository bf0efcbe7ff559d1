/*
 * Describes one tool to a Win32 tooltip control: owning window, tool id, bounding rectangle, text
 * and application data. The constructor sets cbSize to this struct's marshalled size, which the
 * tooltip control reads to tell which layout it was given, and zeroes all other fields except the
 * flags.
 */
namespace daltavik.Controls.Win32.Struct {
    using System;
    using System.Runtime.InteropServices;

    internal struct TOOLINFO {
        public int cbSize;
        public int uFlags;
        public IntPtr hwnd;
        public IntPtr uId;
        public RECT rect;

        public IntPtr hinst;
        public IntPtr lpszText;
        public IntPtr lParam;

        internal TOOLINFO(int flags) {
            this.cbSize = Marshal.SizeOf(typeof(TOOLINFO));
            this.uFlags = flags;
            this.hwnd = IntPtr.Zero;
            this.uId = IntPtr.Zero;
            this.rect = new RECT(0, 0, 0, 0);
            this.hinst = IntPtr.Zero;
            this.lpszText = IntPtr.Zero;
            this.lParam = IntPtr.Zero;
        }
    }//struct TOOLINFO
}
