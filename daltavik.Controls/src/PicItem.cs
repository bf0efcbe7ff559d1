using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Storyboard tile of a PGroup: a clip slot (Group) or the transition slot after it.
    /// </summary>
    public class PicItem : PicTile
    {
        /// <summary>Group (the default): clip slot; Transition: transition slot; None: no slot.</summary>
        public enum ItemType { Group, Transition, None }

        public delegate void _ItemMove(PicItem item);
        public event _ItemMove ItemMove;

        public ItemType PicItemType { get; set; }
        public ItemType CurItemType { get; set; }
        public PGroup ObjPicGroup { get; set; }

        public PicItem() { }

        public PicItem(Image itemImage, int imageWidth, int imageHeight, string filePath, string imageName,
            string fileThumiPath, double duration, int margin, int extraWidth, int captionHeight)
            : base(itemImage, imageWidth, imageHeight, filePath, imageName, fileThumiPath, duration, margin, extraWidth, captionHeight)
        {
            // Every slot takes drops: the main window hangs its DragEnter and DragDrop on each.
            AllowDrop = true;
        }

        protected override void ItemPressed(MouseEventArgs e)
        {
            // The storyboard keeps one selected tile: the one pressed last.
            PGroup group = ObjPicGroup ?? Parent as PGroup;
            if (group != null && group.CurrPicItem != this)
            {
                if (group.CurrPicItem != null) group.CurrPicItem.IsMouseDown = false;
                group.CurrPicItem = this;
            }
        }

        protected override void ItemDragStart()
        {
            if (ItemMove != null) ItemMove(this);
        }
    }
}
