using System;
using System.Drawing;

namespace PublicUntility
{
    /// <summary>
    /// A clip's transition as saved in a project file. VideoEndTime holds the transition's length.
    /// </summary>
    [Serializable]
    public class Tramsition
    {
        public string FilePath;
        public int HId;
        public int ItemId;
        public long MediaTime;
        public Image ThumbnailImage;
        public string ThumbnailPath;
        public long VideoEndTime;
    }
}
