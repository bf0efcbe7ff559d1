using System;
using System.Drawing;
using TimeAxisControl;
using TimeAxisNew;
using static PublicUntility.VideoBuilderEditor;

namespace PublicUntility.Model
{
    /// <summary>
    /// 时间轴项目数据: one timeline item and its engine settings, for the project file and for
    /// undo (GetSetInfo fills it, SetSetInfo applies it).
    /// </summary>
    [Serializable]
    public class SerializationDataItem
    {
        public string Text;
        public bool IsDisplayImage;
        public bool IsDisplayText;
        public TimeAxisItem.DorpStructR Tag;
        public Timelines Group;
        public Tramsition Tramsition;
        public Rectangle showRect;
        public Rectangle cropRect;
        public AudioSettings audioSetInfo;
        public VideoAdjust videoSetInfo;
        public SubtitleItem textSetInfo;
        public int angle;
        public int flipx;
        public int flipy;
        /// <summary>
        /// Parent ids of the item's effects; null when it has none.
        /// </summary>
        public int[] effectsId_xml;
    }
}
