/*
 * Record for the Win32 tooltip get-display-info notification: a notification header, text
 * pointers, instance handle, flags and application data. The constructor sets only the flags and
 * zeroes everything else.
 */
namespace daltavik.Controls.Win32.Struct {
    using System;

    internal struct NMTTDISPINFO {
        internal NMHDR hdr;
        internal IntPtr lpszText;
        internal IntPtr szText;
        internal IntPtr hinst;
        internal int uFlags;
        internal IntPtr lParam;

        internal NMTTDISPINFO(int flags) {
            this.hdr = new NMHDR(0);
            this.lpszText = IntPtr.Zero;
            this.szText = IntPtr.Zero;
            this.hinst = IntPtr.Zero;
            this.uFlags = flags;
            this.lParam = IntPtr.Zero;
        }
    }//struct NMTTDISPINFO
}
