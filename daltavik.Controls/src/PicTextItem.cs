using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Text-template tile of the text settings group; a press makes it the group's
    /// NextSelectTextSubItem.
    /// </summary>
    public class PicTextItem : PicTile
    {
        /// <summary>Text: library template tile; TextSub: text template.</summary>
        public enum ItemType { Text, TextSub }

        public delegate void _ItemClick(object sender, MouseEventArgs e);
        public event _ItemClick ItemClick;

        public ItemType PicItemType { get; set; }
        public ItemType CurItemType { get; set; }

        public PicTextItem(Image itemImage, int imageWidth, int imageHeight, string filePath, string imageName,
            string fileThumiPath, double duration, int margin, int extraWidth, int captionHeight)
            : base(itemImage, imageWidth, imageHeight, filePath, imageName, fileThumiPath, duration, margin, extraWidth, captionHeight) { }

        protected override void ItemPressed(MouseEventArgs e)
        {
            PicGroup group = Parent as PicGroup;
            if (group != null)
            {
                if (group.NextSelectTextSubItem != null && group.NextSelectTextSubItem != this) group.NextSelectTextSubItem.IsMouseDown = false;
                group.NextSelectTextSubItem = this;
            }
            if (ItemClick != null) ItemClick(this, e);
        }

        protected override void ItemDragStart() { }
    }
}
