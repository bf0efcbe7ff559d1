using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Storyboard grid: PicItem tiles (clip slot, transition slot, ...) laid out left to right,
    /// SubItemCount per row. CurrPicItem is the selected tile, CurrPicTranItem the transition slot
    /// after it.
    /// </summary>
    public class PGroup : Panel
    {
        public PGroup()
        {
            AutoScroll = true;
            DoubleBuffered = true;
        }

        public int SubItemCount { get; set; }
        public PicItem CurrPicItem { get; set; }
        public PicItem CurrPicTranItem { get; set; }

        /// <summary>Places the tile in the next grid slot, after every tile already added.</summary>
        public void AddSubItem(PicItem item)
        {
            int count = Controls.Count;
            int perRow = SubItemCount > 0 ? SubItemCount * 2 : 1;
            int left = AutoScrollPosition.X + 2, top = AutoScrollPosition.Y + 2, rowHeight = 0;
            for (int i = 0; i < count; i++)
            {
                Control c = Controls[i];
                if (i % perRow == 0 && i > 0) { left = AutoScrollPosition.X + 2; top += rowHeight + 2; rowHeight = 0; }
                left += c.Width + 1;
                if (c.Height > rowHeight) rowHeight = c.Height;
            }
            if (count % perRow == 0 && count > 0) { left = AutoScrollPosition.X + 2; top += rowHeight + 2; }
            item.Location = new System.Drawing.Point(left, top);
            Controls.Add(item);
        }
    }
}
