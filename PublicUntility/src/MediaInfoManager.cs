using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace PublicUntility
{
    /// <summary>
    /// Decoder information per media file, asked of the engine once and kept until removed.
    /// </summary>
    public static class MediaInfoManager
    {
        /// <summary>
        /// Folder the engine writes thumbnails into; the program sets it to its thumbnail folder.
        /// </summary>
        public static string ThumbnailPath = Path.GetTempPath();

        private static readonly Dictionary<string, DECODER_INFO> infos = new Dictionary<string, DECODER_INFO>();

        [DllImport("VideoBuilder.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int VideoEdit_GetMediaInfo([MarshalAs(UnmanagedType.LPWStr)] string szFileName, [MarshalAs(UnmanagedType.LPWStr)] string szThumbnailFolder, ref DECODER_INFO info);

        /// <summary>
        /// Duration, size and a thumbnail of the file; all zero when the engine cannot read it.
        /// </summary>
        public static DECODER_INFO GetMediaInfo(string filePath)
        {
            DECODER_INFO info;
            lock (infos)
            {
                if (infos.TryGetValue(filePath, out info))
                    return info;
            }
            info = new DECODER_INFO();
            info.cbSize = Marshal.SizeOf(typeof(DECODER_INFO));
            Directory.CreateDirectory(ThumbnailPath);
            VideoEdit_GetMediaInfo(filePath, ThumbnailPath, ref info);
            lock (infos)
            {
                infos[filePath] = info;
            }
            return info;
        }

        public static void EditMediaInfo(string filePath, DECODER_INFO info)
        {
            lock (infos)
            {
                infos[filePath] = info;
            }
        }

        public static void RemoveMediaInfo(string filePath)
        {
            lock (infos)
            {
                infos.Remove(filePath);
            }
        }
    }
}
