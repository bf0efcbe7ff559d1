/*
 * Describes one disc track, with its audio flag and sector range, as a struct whose fields keep
 * declaration order when marshalled.
 */
using System.Runtime.InteropServices;

namespace PublicUntility
{
    /// <summary>
    /// 光盘轨道数据结构
    /// </summary> 
    [StructLayout(LayoutKind.Sequential)]
    public struct DISCTRACK_INFO
    {
        #region Public 数据
        public bool bAudioTrack; //音频轨道
        public uint ulongStartSector; //开始扇区
        public uint ulongEndSector; //结束扇区
        #endregion
    }
}
