using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Template tile of a PicGroup: a transition, text or effect template, or an effect applied to
    /// a clip. A press makes it the group's CurrobjPicGroup.
    /// </summary>
    public class PicTextTranItem : PicTile
    {
        /// <summary>
        /// Text: library template tile; TransSub / TextSub / EffectSub: transition, text and effect
        /// templates; Effect: effect applied to a clip.
        /// </summary>
        public enum ItemType { Text, TransSub, TextSub, EffectSub, Effect }

        public delegate void _ItemClick(object sender, MouseEventArgs e);
        public delegate void _ItemClicks(PicTextTranItem item, MouseEventArgs e);
        public delegate void _ItemMove(PicTextTranItem item);
        public delegate void _ItemDragClose();
        public event _ItemClick ItemClick;
        public event _ItemClicks ItemClicks;
        public event _ItemMove ItemMove;
        public event _ItemDragClose ItemDragClose;

        public ItemType PicItemType { get; set; }
        public ItemType CurItemType { get; set; }
        public int XmlId { get; set; }
        public PicGroup ObjPicGroup { get; set; }

        public PicTextTranItem(Image itemImage, int imageWidth, int imageHeight, string filePath, string imageName,
            string fileThumiPath, double duration, int margin, int extraWidth, int captionHeight)
            : base(itemImage, imageWidth, imageHeight, filePath, imageName, fileThumiPath, duration, margin, extraWidth, captionHeight) { }

        protected override void ItemPressed(MouseEventArgs e)
        {
            PicGroup group = ObjPicGroup ?? Parent as PicGroup;
            if (group != null)
            {
                if (group.CurrobjPicGroup != null && group.CurrobjPicGroup != this) group.CurrobjPicGroup.IsMouseDown = false;
                group.CurrobjPicGroup = this;
                group.NextSelectTextTranSubItem = this;
            }
            if (ItemClick != null) ItemClick(this, e);
            if (ItemClicks != null) ItemClicks(this, e);
        }

        protected override void ItemDragStart()
        {
            if (ItemMove != null) ItemMove(this);
        }

        protected override void ItemDragEnd()
        {
            if (ItemDragClose != null) ItemDragClose();
        }
    }
}
