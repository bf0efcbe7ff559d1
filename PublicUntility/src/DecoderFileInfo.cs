using System;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    /// <summary>
    /// A media file named to the decoder: the struct size and the file path.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DecoderFileInfo
    {
        public Int32 cbSize;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string file;
    }
}
