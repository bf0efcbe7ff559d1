using System;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    /// <summary>
    /// 媒体文件解码信息，由引擎填写
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct DECODER_INFO
    {
        public Int32 cbSize;
        public Int32 m_Width;
        public Int32 m_Height;
        /// <summary>
        /// Duration in MEDIA_TIME_UNITS (1e6 a second).
        /// </summary>
        public Int64 m_Duration;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string m_ThumbnailPath;
    }
}
