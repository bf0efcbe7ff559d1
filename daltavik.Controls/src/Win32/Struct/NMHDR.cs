namespace daltavik.Controls.Win32.Struct {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Win32 notification header (NMHDR) that starts every WM_NOTIFY structure.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NMHDR {
        internal IntPtr hwndFrom;
        internal IntPtr idFrom;
        internal int code;

        internal NMHDR(int code) {
            this.hwndFrom = IntPtr.Zero;
            this.idFrom = IntPtr.Zero;
            this.code = code;
        }
    }//struct NMHDR
}
