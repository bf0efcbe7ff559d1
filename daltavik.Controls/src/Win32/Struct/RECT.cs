namespace daltavik.Controls.Win32.Struct {
    using System.Runtime.InteropServices;

    /// <summary>
    /// Win32 RECT: left, top, right, bottom edges in this order, as native code reads them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct RECT {
        public int Left;
        public int Top;
        public int Right;
        public int Bottom;

        public RECT(int left, int top, int right, int bottom) {
            this.Left = left;
            this.Top = top;
            this.Right = right;
            this.Bottom = bottom;
        }
    }//struct RECT
}
