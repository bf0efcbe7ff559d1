/*
 * Draws one thumbnail tile of a media list as a user control: a frame bitmap chosen by media type
 * and by mouse state, plus the item's name underneath, cut short with "..." when it is too wide.
 * Mouse, key and child-button input become the item's events: a press raises ItemClick and
 * snapshots the tile into BackImg, the first diagonal move of that press raises ItemMove, a double
 * click raises ItemDoubleClick, and the delete button or the '.' key raises ItemDeleteClick with
 * the file path. isMouseOn, isMouseDown and downPoint are shared between the handlers and OnPaint,
 * and every change to hover or press state invalidates the tile so that OnPaint redraws it. Tiles
 * named "Add Videos", "Add Audios" or "Add Images" never show the delete button and never start a
 * move.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using daltavik.Controls.Properties;

namespace daltavik.Controls
{
    public class PicGroupItem : UserControl
    {

        public delegate void _ItemClick(object sender, MouseEventArgs e);
        public delegate void _ItemDeleteClick(string FilePath);
        public delegate void _ItemDoubleClick(string filePath);
        public delegate void _ItemMouseDown(string filePath, string fileThumiPath, double duration, MouseEventArgs e);
        public delegate void _ItemMove(PicGroupItem item);
        public delegate void _ItemDragClose();
        public event _ItemDeleteClick ItemDeleteClick;
        /// <summary>
        /// Child button in the tile's top-right corner. Its visibility is set only inside OnPaint,
        /// from the hover and selection state.
        /// </summary>
        private ImageButton Delete_IB;
        /// <summary>
        /// When the pointer moves from the tile onto this child button, WinForms sends the tile a
        /// MouseLeave. Setting isMouseOn back to true here keeps the hover frame and the button
        /// showing while the button is under the pointer.
        /// </summary>
        private void Delete_IB_MouseEnter(object sender, EventArgs e)
        {
            isMouseOn = true;
            this.Invalidate();
        }
        private void Delete_IB_MouseLeave(object sender, EventArgs e)
        {
            isMouseOn = false;
            this.Invalidate();
        }
        /// <summary>
        /// Raises ItemDeleteClick with this tile's FilePath. If no handler is attached, the click
        /// does nothing.
        /// </summary>
        private void Delete_IB_Click(object sender, EventArgs e)
        {
            if (ItemDeleteClick != null)
            {
                ItemDeleteClick(FilePath);
            }
        }

        /// <summary>
        /// The double click reports only the file path, not the tile or the mouse arguments.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (ItemDoubleClick != null)
                ItemDoubleClick(FilePath);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
        }
        /// <summary>
        /// ItemClick handlers get the tile itself as sender. They run before the tile marks itself
        /// pressed and before downPoint is updated.
        /// </summary>
        public event _ItemClick ItemClick;
        public event _ItemDoubleClick ItemDoubleClick;
        public event _ItemMouseDown ItemMouseDown;
        public event _ItemMove ItemMove;
        public event _ItemDragClose ItemDragClose;
        /// <summary>
        /// Image, Video and Audio each have their own frame bitmaps. Every other value uses the bg
        /// frames, and only those other values also have itemImage drawn onto the tile.
        /// </summary>
        public enum ItemType
        {
            Image, Video, Audio, Transitions, Text, Null
        }

        #region Fields

        private ItemType curItemType;

        public ItemType CurItemType
        {
            get { return curItemType; }
            set { curItemType = value; }
        }
        /// <summary>
        /// Drives every frame choice in OnPaint.
        /// </summary>
        private ItemType picItemType;

        public ItemType PicItemType
        {
            get { return picItemType; }
            set { picItemType = value; }
        }

        private Image itemAddImage;
        private Image itemImage;

        public Image ItemImage
        {
            get { return itemImage; }
            set { itemImage = value; }
        }
        private string filePath;

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }
        private string fileThumiPath;

        public string FileThumiPath
        {
            get { return fileThumiPath; }
            set { fileThumiPath = value; }
        }
        private double duration;

        public double Duration
        {
            get { return duration; }
            set { duration = value; }
        }
        private string imageName;

        public string ImageName
        {
            get { return imageName; }
            set { imageName = value; }
        }
        private int imageWidth;

        public int ImageWidth
        {
            get { return imageWidth; }
            set { imageWidth = value; }
        }
        private int imageHeight;

        public int ImageHeight
        {
            get { return imageHeight; }
            set { imageHeight = value; }
        }
        /// <summary>
        /// The group whose NextSelectSubItem decides which tile is drawn as the selection. It stays
        /// null until a caller assigns it, and OnPaint copes with that through the null-conditional
        /// checks.
        /// </summary>
        private PicGroup objPicGroup;

        public PicGroup ObjPicGroup
        {
            get { return objPicGroup; }
            set { objPicGroup = value; }
        }
        #endregion
        #region

        /// <summary>
        /// True while the pointer is over the tile or over its delete button.
        /// </summary>
        private bool isMouseOn;
        /// <summary>
        /// Set by a press and never cleared by the tile itself. Only the IsMouseDown setter can
        /// clear it, so a tile stays pressed until its owner resets it.
        /// </summary>
        private bool isMouseDown;
        private bool isMouseEnter;
        private bool isMouseMove;
        /// <summary>
        /// (0,0) means no press is in progress: OnMouseUp resets to it and OnMouseMove tests for
        /// it. A press exactly at the tile's top-left pixel therefore counts as no press.
        /// </summary>
        private Point downPoint;
        #endregion
        public PicGroupItem()
        {
        }
        /// <summary>
        /// type is 1 for every caller; the tile is drawn the same whatever it is.
        /// </summary>
        public PicGroupItem(Image itemImage, int imageWidth, int imageHeight,
            string filePath, string imageName, string fileThumiPath, double duration, int type)
            : this(itemImage, imageWidth, imageHeight, filePath, imageName, fileThumiPath, duration)
        {
        }
        /// <summary>
        /// True while the tile is shown pressed (selected).
        /// </summary>
        public bool IsMouseDown
        {
            get { return isMouseDown; }
            // Invalidates so that the pressed or normal frame appears at once when the owner
            // changes the selection.
            set { isMouseDown = value; this.Invalidate(); }
        }
        /// <summary>
        /// Holds the tile as it looked at the last press, in a new bitmap the size of the tile.
        /// </summary>
        public Bitmap BackImg;
        public PicGroupItem(Image itemImage, int imageWidth, int imageHeight,
            string filePath, string imageName, string fileThumiPath, double duration)
        {
            this.itemImage = itemImage;
            this.imageHeight = imageHeight;
            this.imageWidth = imageWidth;
            this.filePath = filePath;
            this.imageName = imageName;
            // The extra 35 pixels of height hold the name text, which OnPaint draws at imageHeight
            // + 3. For example, a 135 by 50 image gives a 150 by 85 tile.
            this.Height = imageHeight + 35;
            this.Width = imageWidth + 15;
            this.fileThumiPath = fileThumiPath;
            this.duration = duration;
            this.Name = imageName;
            // User-painted and double-buffered, so the frame, the image and the text are composed
            // off-screen and the tile does not flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                       ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.DoubleBuffered = true;
            this.BackColor = Color.Transparent;
            this.Delete_IB = new ImageButton();
            this.Delete_IB.Width = 22;
            this.Delete_IB.Height = 22;
            // A fixed offset that does not depend on the image size. With a 150-wide tile, the
            // 22-pixel button spans x 125 to 147.
            this.Delete_IB.Left = 125;
            this.Delete_IB.Top = 0;
            this.Delete_IB.Visible = false;
            this.Delete_IB.BackColor = System.Drawing.Color.Transparent;
            this.Delete_IB.NormalImage = Resources.itemdelete_1;
            this.Delete_IB.HoverImage = Resources.itemdelete_2;
            this.Delete_IB.DownImage = Resources.itemdelete_3;
            this.Delete_IB.UpImage = Resources.itemdelete_1;
            Delete_IB.MouseEnter += new EventHandler(Delete_IB_MouseEnter);
            Delete_IB.Click += new EventHandler(Delete_IB_Click);
            Delete_IB.MouseLeave += new EventHandler(Delete_IB_MouseLeave);
            this.Controls.Add(Delete_IB);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            // Every frame bitmap is stretched to the image area only; the text strip below it
            // stays uncovered.
            Rectangle rect = new Rectangle(0, 0, ImageWidth, ImageHeight);
            SolidBrush brush = new SolidBrush(Color.Black);
            // The font and brush are created on each paint and released at its end.
            Font font = new Font("Microsoft Sans Serif", 9);
            if (isMouseDown)
            {
                // The delete button's visibility is decided here during painting. It is shown only
                // in the hover branch. It is hidden here only on the group's selected tile: any other
                // tile takes one of the two branches below, which set it once per paint (hiding it
                // first, then showing it again, made a pressed tile under the pointer paint itself
                // again at once, without end). Each branch sets it before its frame: under Mono a
                // change paints the tile at once, which drops what this paint drew before it.
                if (this.objPicGroup?.NextSelectSubItem == this && !this.ImageName.Equals("Add Videos") && !this.ImageName.Equals("Add Audios") && !this.ImageName.Equals("Add Images"))
                {
                    Delete_IB.Visible = false;
                }
                // The _03 bitmaps are the pressed frames.
                if (this.picItemType == ItemType.Video)
                {
                    g.DrawImage(Resources.video_03, rect);
                }
                else if (this.picItemType == ItemType.Audio)
                {
                    g.DrawImage(Resources.Audio_03, rect);
                }
                else if (this.picItemType == ItemType.Image)
                {
                    g.DrawImage(Resources.Images_03, rect);
                }
                else
                {
                    g.DrawImage(Resources.bg3, rect);
                }
            }
            // The tile that is the group's NextSelectSubItem skips the hover and normal frames. A
            // tile not yet in a group (its handle made before WM_ADDVIDEO adds it) has no group.
            if (this.isMouseOn && this.objPicGroup?.NextSelectSubItem != this)
            {
                if (!this.ImageName.Equals("Add Videos") && !this.ImageName.Equals("Add Audios") && !this.ImageName.Equals("Add Images"))
                {
                    Delete_IB.Visible = true;
                }
                // The _02 bitmaps are the hover frames.
                if (this.picItemType == ItemType.Video)
                {
                    g.DrawImage(Resources.video_02, rect);
                }
                else if (this.picItemType == ItemType.Audio)
                {
                    g.DrawImage(Resources.Audio_02, rect);
                }
                else if (this.picItemType == ItemType.Image)
                {
                    g.DrawImage(Resources.Images_02, rect);
                }
                else
                {
                    g.DrawImage(Resources.bg2, rect);
                }
            }
            if (!this.isMouseOn && this.objPicGroup?.NextSelectSubItem != this)
            {
                if (!this.ImageName.Equals("Add Videos") && !this.ImageName.Equals("Add Audios") && !this.ImageName.Equals("Add Images"))
                {
                    Delete_IB.Visible = false;
                }
                // The _01 bitmaps are the normal frames.
                if (this.picItemType == ItemType.Video)
                {
                    g.DrawImage(Resources.video_01, rect);
                }
                else if (this.picItemType == ItemType.Audio)
                {
                    g.DrawImage(Resources.Audio_01, rect);
                }
                else if (this.picItemType == ItemType.Image)
                {
                    g.DrawImage(Resources.Images_01, rect);
                }
                else
                {
                    g.DrawImage(Resources.bg1, rect);
                }
            }
            // The branches above draw each tile's frame but that of the group's selection when it
            // is not pressed, which gets the normal frame here; no frame is drawn over another.
            bool noFrame = !this.isMouseDown && this.objPicGroup?.NextSelectSubItem == this;
            if (this.picItemType == ItemType.Video)
            {
                if (noFrame) g.DrawImage(Resources.video_01, rect);
            }
            else if (this.picItemType == ItemType.Audio)
            {
                if (noFrame) g.DrawImage(Resources.Audio_01, rect);
            }
            else if (this.picItemType == ItemType.Image)
            {
                if (noFrame) g.DrawImage(Resources.Images_01, rect);
            }
            else
            {
                if (noFrame) g.DrawImage(Resources.bg1, rect);
                // Only tiles whose type is not Image, Video or Audio show itemImage. It is drawn
                // at its own size, 5.5 pixels in from the corner, over the frame.
                g.DrawImage(itemImage, new PointF(5.5f,5.5f));
            }

            PointF point;
            // Example with a 150-wide tile: a name that measures up to 146 pixels is centred; a
            // longer one is trimmed until the text plus "..." measures no more than 118.
            SizeF sizeF = g.MeasureString(this.ImageName, font);
            string nameSub = this.ImageName;
            if (sizeF.Width > this.Width - 4)
            {
                // Removes one character per pass and measures again. The empty-string check ends
                // the loop even if "..." alone is too wide.
                while (g.MeasureString(nameSub + "...", font).Width > this.Width - 4-28 && nameSub != "")
                {
                    nameSub = nameSub.Remove(nameSub.Length - 1);
                }
                // If every character was removed, the tile shows just "...".
                nameSub += "...";
                // Trimmed names are left-aligned at x = 7 rather than centred.
                point = new PointF(7, imageHeight + 3);
            }
            else
            {
                // Centres the name over the whole tile width, not over the image width.
                point = new PointF(((this.Width - sizeF.Width) / 2f), imageHeight + 3);
            }
            g.DrawString(nameSub, font, brush, point);
            font.Dispose();
            brush.Dispose();
        }
        /// <summary>
        /// Returning the current scroll position stops the container from scrolling when a child
        /// control, such as the delete button, gains focus.
        /// </summary>
        protected override Point ScrollToControl(Control activeControl)
        {
            return this.AutoScrollPosition;
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Each hover change repaints so that OnPaint can swap the frame and the delete
            // button's visibility.
            isMouseOn = true;
            this.Invalidate();
        }
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isMouseOn = false;
            this.Invalidate();
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!this.ImageName.Equals("Add Videos") && !this.imageName.Equals("Add Audios") && !this.imageName.Equals("Add Images"))
            {
                // Both coordinates must differ from the press point. With a press at (10,20), a
                // move to (15,20) is ignored, while a move to (15,21) fires ItemMove.
                if (downPoint != new Point(0, 0) && downPoint.X != e.X && downPoint.Y != e.Y)
                {
                    // ItemMove fires once per press, because OnMouseDown clears isMouseMove. It is set
                    // before the drag starts: a drag's own loop may hand on moves to this item.
                    if (!isMouseMove)
                    {
                        isMouseMove = true;
                        if (ItemMove != null)
                            ItemMove(this);
                    }
                }
            }

        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (ItemClick != null)
                ItemClick(this, e);
            // The flags are set after ItemClick, so handlers still see the tile's state from
            // before the press. isMouseMove is cleared so that this press can raise ItemMove
            // again.
            isMouseDown = true;
            isMouseEnter = true;
            isMouseMove = false;
            this.Invalidate();
            if (!this.ImageName.Equals("Add Videos") && !this.ImageName.Equals("Add Audios") && !this.ImageName.Equals("Add Images"))
            {
                // Recorded only for tiles other than the "Add" tiles, so those tiles keep
                // downPoint at (0,0) and never raise ItemMove.
                downPoint = new Point(e.X, e.Y);
                BackImg = new Bitmap(this.Width, this.Height);
                // DrawToBitmap runs the tile's painting with isMouseDown already true, so the
                // snapshot shows the pressed frame.
                this.DrawToBitmap(BackImg, new Rectangle(0, 0, this.Width, this.Height));
            }
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Resetting to (0,0) stops later moves without a press from raising ItemMove.
            // isMouseDown is left as it is.
            downPoint = new Point(0, 0);
        }

        #region
        /// <summary>
        /// Returns a new DestWidth x DestHeight bitmap with the image fitted, its aspect kept, and
        /// centred on a black background; the caller owns it.
        /// </summary>
        public Bitmap ThumbAsJPG(Image OriginImage, int DestWidth, int DestHeight)
        {
            int copyWidth = 0;
            int copyHeight = 0;
            int ow = OriginImage.Width;
            int oh = OriginImage.Height;
            // Only shrinks: an image that fits inside the target keeps its size. For example,
            // 100x50 in 160x120 is drawn 100x50 at (30,35).
            if (ow > DestWidth || oh > DestHeight)
            {
                // Compares the aspect ratios by cross-multiplying, which avoids floating point.
                // For example, 1920x1080 into 160x120: 230400 > 172800, so the image is limited by
                // width and becomes 160x90 at (0,15).
                if (ow * DestHeight > oh * DestWidth)
                {
                    copyWidth = DestWidth;
                    copyHeight = DestWidth * oh / ow;
                }
                else
                {
                    copyHeight = DestHeight;
                    copyWidth = DestHeight * ow / oh;
                }
            }
            else
            {
                copyWidth = ow;
                copyHeight = oh;
            }
            Bitmap newImage = new Bitmap(DestWidth, DestHeight);
            using (Graphics g = Graphics.FromImage(newImage))
            {
                // The black fill shows as bars wherever the scaled image is narrower or shorter
                // than the target.
                g.Clear(System.Drawing.Color.Black);
                g.CompositingQuality = CompositingQuality.HighQuality;
                g.SmoothingMode = SmoothingMode.HighQuality;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Integer halving centres the image; an odd leftover pixel goes to the right or
                // bottom.
                g.DrawImage(OriginImage, new Rectangle((DestWidth - copyWidth) / 2, (DestHeight - copyHeight) / 2, copyWidth, copyHeight));
                g.Dispose();
            }

            return newImage;
        }
        #endregion

        #region Set cursor
        public void SetCursor(Bitmap cursor, Point hotPoint)
        {
            int xHotPoint = hotPoint.X;
            int yHotPoint = hotPoint.Y;
            // The bitmap is padded on the left and top so that the image's hot point lands at
            // (cursor width, cursor height). For example, a 32x32 image with hot point (8,8) gives
            // a 56x56 bitmap with the image at (24,24) and the hot point at (32,32).
            Bitmap newCursor = new Bitmap(cursor.Width * 2 - xHotPoint, cursor.Height * 2 - yHotPoint);
            Graphics g = Graphics.FromImage(newCursor);
            g.Clear(Color.FromArgb(0, 0, 0, 0));
            g.DrawImage(cursor, cursor.Width - xHotPoint, cursor.Height - yHotPoint, cursor.Width, cursor.Height);
            // Sets the cursor on the parent, not on the tile, so the tile must already be inside a
            // parent control.
            this.Parent.Cursor = new Cursor(newCursor.GetHicon());
            g.Dispose();
            // The icon handle from GetHicon is separate from the bitmap, so the bitmap can be
            // released once the cursor exists.
            newCursor.Dispose();
        }
        #endregion
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // The '.' key raises the same event as the delete button. This includes the "Add"
            // tiles, which never show that button.
            if (e.KeyChar == '.')
            {
                if (ItemDeleteClick != null)
                {
                    ItemDeleteClick(FilePath);
                }
            }
        }
        /// <summary>
        /// Designer sizing of 150 by 85, the same size the main constructor gives a 135 by 50
        /// image.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PicGroupItem
            // 
            this.Name = "PicGroupItem";
            this.Size = new System.Drawing.Size(150, 85);
            this.ResumeLayout(false);

        }
    }
}
