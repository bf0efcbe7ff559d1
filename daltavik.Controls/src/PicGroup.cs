/*
 * Hosts tiles in a scrolling, double-buffered white panel that lays them out in a grid of
 * SubItemCount columns. PicGroupItem tiles are placed by the AddSubItem overloads and re-packed by
 * ChangeLocation after deleteItem removes one. Template tiles go through AddTile, which uses the
 * gap and interval properties instead. A tile whose ImageName is one of three "Add ..." values is
 * renamed "Add Controls", and every PicGroupItem add first removes the tile with that name. Two
 * custom drag messages are relayed to the parent window, and each resize clips the panel to a
 * shape with stepped top corners.
 */
namespace daltavik.Controls {
    using daltavik.Controls.Win32;
    using daltavik.Controls.Win32.Struct;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Drawing.Imaging;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    [Serializable, TypeConverter(typeof(ExpandableObjectConverter))]
    public class PicGroup : UserControl {
        public const int WM_USER = 0x400;

        /// <summary>
        /// WM_USER + 12, a private window message that WndProc forwards unchanged to the parent
        /// window instead of handling it.
        /// </summary>
        public const int CM_TRANSITION_TEMPLATE_DRAG = WM_USER + 12;

        /// <summary>
        /// WM_USER + 13, forwarded to the parent the same way as the transition message.
        /// </summary>
        public const int CM_SUBTITLE_TEMPLATE_DRAG = WM_USER + 13;

        /// <summary>
        /// The parameterless AddSubItem replaces this on each call and fills it with the items it
        /// placed from listSubItem, in order.
        /// </summary>
        private List<PicGroupItem> list;

        public System.Windows.Forms.Form DragForm;

        /// <summary>
        /// 每列放置Item的个数
        /// </summary>
        private int subItemCount;

        /// <summary>
        /// 最内侧的item列表
        /// </summary>
        private List<PicGroupItem> listSubItem;

        /// <summary>
        /// 下一个被选择的图片组子列表
        /// </summary>
        public PicGroupItem NextSelectSubItem;

        /// <summary>
        /// Backing field for mouseIn; true while the pointer is over the 25-pixel header strip,
        /// cleared when the pointer leaves the control.
        /// </summary>
        private bool _mouseIn;

        /// <summary>
        /// The side bar item this group is the sub item of.
        /// </summary>
        public CustomSideBarItem SideBarItem;

        /// <summary>
        /// The selected template tile (PicTextTranItem) of this group.
        /// </summary>
        public PicTextTranItem CurrobjPicGroup { get; set; }

        public PicTextTranItem CustomobjPicGroup { get; set; }

        public PicTextItem NextSelectTextSubItem { get; set; }

        public PicTextTranItem NextSelectTextTranSubItem { get; set; }

        public List<PicTextTranItem> ListTextTranSubItem { get; set; }

        /// <summary>
        /// Whether tiles may be dragged out of the group.
        /// </summary>
        public bool CanDragDrop { get; set; }

        /// <summary>
        /// Template tile grid: WithGap is the left margin, WithInterval the space between columns,
        /// HeightGap the top margin and HeightInterval the space between rows.
        /// </summary>
        public int WithGap { get; set; }

        public int WithInterval { get; set; }

        public int HeightGap { get; set; }

        public int HeightInterval { get; set; }

        /// <summary>
        /// Used by WndProc to pass the drag messages to the parent's window; the call returns only
        /// after that window has processed the message.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern int SendMessage(IntPtr hWnd, int msg, IntPtr wParam, IntPtr lParam);

        /// <summary>
        /// AllowDrop is what lets OnDragEnter run, and the wheel handler moves the vertical scroll
        /// in fixed steps of 10.
        /// </summary>
        public PicGroup() {
            this.InitializeComponent();
            this.AutoScroll = true;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.BackColor = Color.White;
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.UpdateStyles();
            this.AllowDrop = true;

            this.MouseWheel += new MouseEventHandler(this.PicGroup_MouseWheel);
        }

        /// <summary>
        /// 每列放置Item的个数
        /// </summary>
        public int SubItemCount {
            get {
                return this.subItemCount;
            }
            set {
                this.subItemCount = value;
            }
        }

        /// <summary>
        /// ListSubItem
        /// </summary>
        public List<PicGroupItem> ListSubItem {
            get {
                return this.listSubItem;
            }
            set {
                this.listSubItem = value;
            }
        }

        /// <summary>
        /// The setter assigns the field only when the value actually changes.
        /// </summary>
        private bool mouseIn {
            get {
                return this._mouseIn;
            }
            set {
                if(this._mouseIn != value) {
                    this._mouseIn = value;
                }
            }
        }

        /// <summary>
        /// 鼠标移动事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            // Header strip is the top 25 pixels, inset 3 on the left and 4 on the right; for a
            // 200-wide control it covers x 3 to 195.
            Rectangle headerRect = new Rectangle(3, 0, this.Width - 7, 25);

            if(headerRect.Contains(e.Location)) {
                this.mouseIn = true;
            } else {
                this.mouseIn = false;
            }
        }

        /// <summary>
        /// 鼠标离开事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e) {
            base.OnMouseLeave(e);
            this.mouseIn = false;
        }

        /// <summary>
        /// 当前活动控件在其工作区内滚动时发生的
        /// </summary>
        /// <param name="activeControl"></param>
        /// <returns></returns>
        protected override Point ScrollToControl(Control activeControl) {
            // Returning the current position keeps the view still when a child gets focus, rather
            // than scrolling that child into view.
            return this.AutoScrollPosition;
        }

        /// <summary>
        ///  PicGroupItem 图片组子项添加
        /// </summary>
        /// <param name="sideBarSubItem"></param>
        public void AddSubItem(PicGroupItem sideBarSubItem) {
            // Scrolling to the top first makes the Left and Top set below unscrolled grid
            // positions.
            this.VerticalScroll.Value = 0;
            if(sideBarSubItem == null) {
                return;
            }

            // Removing the old "Add Controls" tile first means the count below excludes it, so the
            // incoming tile takes its slot.
            if(this.Controls.ContainsKey("Add Controls")) {
                this.Controls.RemoveByKey("Add Controls");
            }

            int count = this.Controls.Count;
            if(sideBarSubItem.ImageName.Equals("Add Videos") || sideBarSubItem.ImageName.Equals("Add Audios") || sideBarSubItem.ImageName.Equals("Add Images")) {
                sideBarSubItem.Name = "Add Controls";
            }

            // Setting Parent already places the tile in Controls; its slot comes from count, which
            // was read before that.
            sideBarSubItem.Parent = this;
            sideBarSubItem.ObjPicGroup = this;
            // Columns touch with no gap and rows are 2 apart. With SubItemCount 3, a 100x80 tile
            // and count 4, Left = 1*100+1 = 101 and Top = 1*82+2 = 84. SubItemCount must be
            // nonzero here.
            sideBarSubItem.Left = (count % this.SubItemCount) * sideBarSubItem.Width + 1;
            sideBarSubItem.Top = (count / this.SubItemCount) * (sideBarSubItem.Height + 2) + 2;
            sideBarSubItem.Invalidate();

            this.Controls.Add(sideBarSubItem);
        }

        /// <summary>
        /// Template tiles go into the next grid slot, SubItemCount per row, spaced by the gap and
        /// interval properties.
        /// </summary>
        public void AddSubItem(PicTextTranItem item) {
            item.ObjPicGroup = this;
            this.AddTile(item);
        }

        public void AddSubItem(PicTextItem item) {
            this.AddTile(item);
        }

        private void AddTile(Control item) {
            // A SubItemCount of zero or less falls back to one tile per row, so the divisions
            // below cannot divide by zero.
            int perRow = this.SubItemCount > 0 ? this.SubItemCount : 1;
            int count = this.Controls.Count;
            // AutoScrollPosition is zero or negative, so adding it keeps the tile at its
            // unscrolled slot. With WithGap 5, WithInterval 10, a 60-wide tile, perRow 4 and count
            // 6, not scrolled: Left = 5 + 2*70 = 145.
            item.Left = this.AutoScrollPosition.X + this.WithGap + (count % perRow) * (item.Width + this.WithInterval);
            item.Top = this.AutoScrollPosition.Y + this.HeightGap + (count / perRow) * (item.Height + this.HeightInterval);
            this.Controls.Add(item);
        }

        //PicGroupItem 添加
        public void AddSubItem() {
            if(this.VerticalScroll.Visible) {
                this.VerticalScroll.Value = 0;
            }

            // An empty list leaves the children as they are, including any "Add Controls" tile.
            if(this.listSubItem.Count == 0)
                return;
            if(this.Controls.ContainsKey("Add Controls")) {
                this.Controls.RemoveByKey("Add Controls");
            }

            list = new List<PicGroupItem>();
            int length = this.listSubItem.Count;
            // count is read once, before the loop. Item i then goes to slot count + i, because
            // list.Count grows by one per placed item.
            int count = this.Controls.Count;

            for(int i = 0; i < length; i++) {
                PicGroupItem sideBarSubItem;

                sideBarSubItem = this.listSubItem[i];

                if(sideBarSubItem.ImageName.Equals("Add Videos") || sideBarSubItem.ImageName.Equals("Add Audios") || sideBarSubItem.ImageName.Equals("Add Images")) {
                    sideBarSubItem.Name = "Add Controls";
                }

                sideBarSubItem.Parent = this;
                sideBarSubItem.ObjPicGroup = this;
                // This spacing puts 1 pixel between columns. With subItemCount 4, count 2 and the
                // third item (list.Count 2), the slot is 4, giving Left = 1 and Top = h + 4.
                sideBarSubItem.Left = ((list.Count + count) % this.subItemCount) * (sideBarSubItem.Width + 1) + 1;
                sideBarSubItem.Top = ((list.Count + count) / this.subItemCount) * (sideBarSubItem.Height + 2) + 2;
                sideBarSubItem.Invalidate();
                list.Add(sideBarSubItem);
            }
        }

        //isDel作用界定是否为删除标志；deleteItem 删除
        bool isDel = true;

        /// <summary>
        /// Removes the first child whose Name matches, compared case-insensitively, then re-packs
        /// the rest. If no child has that name, nothing happens.
        /// </summary>
        public void deleteItem(string name) {
            isDel = true;
            if(this.Controls.ContainsKey(name)) {
                this.Controls.RemoveByKey(name);
                this.Refresh();
                this.ChangeLocation();
            }
        }

        //移动需要修改的地方
        public void ChangeLocation() {
            // Re-packs the visible children, in Controls order, into consecutive slots, so hidden
            // children leave no hole. Hidden children keep their old positions. Nothing moves when
            // subItemCount is 0.
            try {
                if(subItemCount != 0) {
                    List<Control> controls = new List<Control>();
                    for(int i = 0; i < this.Controls.Count; i++) {
                        Control child = this.Controls[i];
                        if(child.Visible) {
                            // Scrolling back to the top before each placement makes the
                            // coordinates below unscrolled positions.
                            this.VerticalScroll.Value = 0;
                            child.Parent = this;
                            // Uses the same spacing as the single-item AddSubItem: no column gap,
                            // 2 pixels between rows, offsets of 1 and 2.
                            child.Left = (controls.Count % this.subItemCount) * child.Width + 1;
                            child.Top = (controls.Count / this.subItemCount) * (child.Height + 2) + 2;
                            controls.Add(child);
                        }
                    }
                }
            } catch(Exception ex) {
                throw ex;
            }
        }

        /// <summary>
        /// Designer setup that subscribes the Scroll and KeyUp handlers.
        /// </summary>
        private void InitializeComponent()
        {

            this.SuspendLayout();

            // 
            // PicGroup
            // 
            this.Name = "PicGroup";
            this.Scroll += new System.Windows.Forms.ScrollEventHandler(this.PicGroup_Scroll);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.PicGroup_KeyUp);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// 开始拖动
        /// </summary>
        /// <param name="drgevent"></param>
        protected override void OnDragEnter(DragEventArgs drgevent) {
            base.OnDragEnter(drgevent);
            // Only drags that carry a "DragItem" format get the move effect; every other drag is
            // refused.
            if(drgevent.Data.GetDataPresent("DragItem")) {
                drgevent.Effect = DragDropEffects.Move;
            } else {
                drgevent.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// 窗体大小调整时
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClientSizeChanged(EventArgs e) {
            // Rebuilds the clip region on each resize as a polygon whose top corners step
            // diagonally over 6 pixels and whose bottom edge is square. The repeated (w, h) and
            // (0, h) points do not change the shape.
            base.OnClientSizeChanged(e);
            List<Point> pts = new List<Point>();

            int w = this.Width;
            int h = this.Height;

            pts.Add(new Point(0, 6));
            pts.Add(new Point(1, 6));
            pts.Add(new Point(1, 5));
            pts.Add(new Point(1, 4));
            pts.Add(new Point(2, 4));
            pts.Add(new Point(2, 3));
            pts.Add(new Point(3, 3));
            pts.Add(new Point(3, 2));
            pts.Add(new Point(4, 2));
            pts.Add(new Point(4, 1));
            pts.Add(new Point(5, 1));
            pts.Add(new Point(6, 1));
            pts.Add(new Point(6, 0));
            pts.Add(new Point(w - 6, 0));
            pts.Add(new Point(w - 6, 1));
            pts.Add(new Point(w - 5, 1));
            pts.Add(new Point(w - 4, 1));
            pts.Add(new Point(w - 4, 2));
            pts.Add(new Point(w - 3, 2));
            pts.Add(new Point(w - 3, 3));
            pts.Add(new Point(w - 2, 3));
            pts.Add(new Point(w - 2, 4));
            pts.Add(new Point(w - 1, 4));
            pts.Add(new Point(w - 1, 5));
            pts.Add(new Point(w - 1, 6));
            pts.Add(new Point(w, 6));
            pts.Add(new Point(w, h));
            pts.Add(new Point(w, h));
            pts.Add(new Point(w, h));
            pts.Add(new Point(w, h));
            pts.Add(new Point(w, h));
            pts.Add(new Point(w, h));
            pts.Add(new Point(w, h));
            pts.Add(new Point(w, h));
            pts.Add(new Point(w, h));
            pts.Add(new Point(0, h));
            pts.Add(new Point(0, h));
            pts.Add(new Point(0, h));
            pts.Add(new Point(0, h));
            pts.Add(new Point(0, h));
            pts.Add(new Point(0, h));
            pts.Add(new Point(0, h));
            pts.Add(new Point(0, h));
            pts.Add(new Point(0, h));
            Point[] ptarry = pts.ToArray();
            // The previous region is disposed only after the new one is assigned, so the control
            // never holds a disposed region.
            Region old = this.Region;
            using(GraphicsPath p = new GraphicsPath()) {
                p.AddPolygon(ptarry);
                this.Region = new Region(p);
            }
            if(old != null)
                old.Dispose();
        }
        //自动滚动窗体
        private void PicGroup_Scroll(object sender, ScrollEventArgs e) {
            // Repaints at once after each scroll so the user-painted content follows the new
            // offset.
            this.Refresh();
        }

        private void PicGroup_KeyUp(object sender, KeyEventArgs e) {
            if(e.KeyCode == Keys.Delete)
                MessageBox.Show("Test Delete");
        }


        #region 缩略图
        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="OriginImage">原图片</param>
        /// <param name="DestWidth">压缩后的图片宽度</param>
        /// <param name="DestHeight">压缩后的图片高度</param>
        /// <returns>一个 System.Drawing.Bitmap 对象</returns>
        public Bitmap ThumbAsJPG(Image OriginImage, int DestWidth, int DestHeight) {
            // Returns a new DestWidth by DestHeight bitmap, owned by the caller. The source is
            // scaled to fit with its aspect kept and centred on black, and a source that already
            // fits is not enlarged.
            int copyWidth = 0, copyHeight = 0;
            //获取原图片的宽高
            int wt = OriginImage.Width, ht = OriginImage.Height;

            if(wt > DestWidth || ht > DestHeight) {
                // Cross-multiplying compares aspect ratios without floating point, and the
                // relatively wider side is pinned. For 400x200 into 100x100, 40000 > 20000, so the
                // copy is 100x50, drawn at (0, 25).
                if(wt * DestHeight > ht * DestWidth) {
                    copyWidth = DestWidth;
                    copyHeight = (DestWidth * ht) / wt;
                } else {
                    copyHeight = DestHeight;
                    copyWidth = (DestHeight * wt) / ht;
                }
            } else {
                copyWidth = wt;
                copyHeight = ht;
            }

            Bitmap bitmap = new Bitmap(DestWidth, DestHeight);
            using(Graphics graphics = Graphics.FromImage(bitmap)) {
                graphics.Clear(Color.Black);
                graphics.CompositingQuality = CompositingQuality.HighQuality;
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;

                // The source keeps its aspect, centred; the black clear fills the bands beside it.
                graphics.DrawImage(OriginImage, new Rectangle((DestWidth - copyWidth) / 2, (DestHeight - copyHeight) / 2, copyWidth, copyHeight));
                graphics.Dispose();
            }

            return bitmap;

        }
        #endregion

        //PicGroupItem:拖动控制
        protected override void WndProc(ref Message m) {
            // The two drag messages go to the parent's window with the same wParam and lParam and
            // skip the base handler. This needs a parent, because Parent.Handle is read. All other
            // messages go to the base handler.
            switch(m.Msg) {
                case PicGroup.CM_TRANSITION_TEMPLATE_DRAG:
                    SendMessage(this.Parent.Handle, CM_TRANSITION_TEMPLATE_DRAG, m.WParam, m.LParam);
                    break;
                case PicGroup.CM_SUBTITLE_TEMPLATE_DRAG:
                    SendMessage(this.Parent.Handle, CM_SUBTITLE_TEMPLATE_DRAG, m.WParam, m.LParam);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Starting at -1 lets the first downward wheel step always run. After that it holds the
        /// value the last step left, so downward wheeling stops once a step no longer moves the
        /// bar.
        /// </summary>
        int lastVerticalScrollValue = -1;//上次垂直滚动条值方便按住鼠标滚轮滚动滚动条

        private void PicGroup_MouseWheel(object sender, MouseEventArgs e) {
            // Skips the step when already at the top while wheeling up, and when the value did not
            // move since the last step while wheeling down. Otherwise it moves 10 the wheel's way,
            // not above the top.
            if(this.VerticalScroll.Visible && !(this.VerticalScroll.Value == 0 && e.Delta > 0) && !(this.VerticalScroll.Value == lastVerticalScrollValue && e.Delta < 0)) {
                // Wheeling up from 25 gives max(0, 15) = 15, and from 5 gives max(0, -5) = 0.
                this.VerticalScroll.Value = Math.Max(0, this.VerticalScroll.Value + (e.Delta > 0 ? -10 : 10));
                lastVerticalScrollValue = this.VerticalScroll.Value;
                this.Refresh();
                this.Invalidate();
                this.Update();
            }
        }
    }
}
