/*
 * Builds a collapsible sidebar section: a 20-pixel header drawn by hand with a frame image, an
 * arrow and the caption, above a white auto-scrolling inner panel that holds picture-group
 * sub-items. A left click in the header sets IsExpand, which raises OnExpanded when it turns true,
 * while collapsing shrinks the control back to the header height. Every click also runs
 * AddSubItem, which lays ListSubItem out as a grid of SubItemCount columns inside the inner panel.
 * AddGroup is a separate path that stacks added groups vertically again each time one of them
 * resizes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using CustomSideBarSubItem = daltavik.Controls.PicGroup;

namespace daltavik.Controls
{
    [Serializable]
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CustomSideBarItem : Panel
    {
        public Panel HintPan;
        public PictureBox HintPic;

        public delegate void ExpandedHandler(CustomSideBarItem sender);

        /// <summary>
        /// 展开通知属性
        /// </summary>
        public bool IsExpand
        {
            get { return isExpand; }
            set
            {
                // Only a real change acts, so assigning the current value again neither raises
                // OnExpanded a second time nor resets Height.
                if (isExpand != value)
                {
                    isExpand = value;
                    if (isExpand && OnExpanded != null)
                    {
                        OnExpanded(this);
                    }
                    // Collapsing shrinks the control to the 20-pixel header that the paint handler
                    // draws. Expanding does not restore any height here.
                    if (!isExpand)
                        this.Height = 20;
                }
            }
        }

        private Image backImage;

        /// <summary>
        /// 绑定的类ID
        /// </summary>
        public int ClassId
        {
            get { return classId; }
            set
            {
                classId = value;
            }
        }
        /// <summary>
        /// 显示文本
        /// </summary>
        public string Text
        {
            get { return text; }
            set
            {
                // Stored only in this field, so the base control's Text is not set. The header
                // paint draws this value as the caption.
                text = value;
            }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                // Stored only in this field, so the base control's Name is not set.
                name = value;
            }
        }
        /// <summary>
        /// 背景图
        /// </summary>
        public Image BackImage
        {
            get { return backImage; }
            set
            {
                backImage = value;
            }
        }
        private int subItemCount;
        /// <summary>
        /// 每行显示数量
        /// </summary>
        public int SubItemCount
        {
            get { return subItemCount; }
            set
            {
                // Column count for AddSubItem's grid. Layout divides by it, so zero makes
                // AddSubItem throw DivideByZeroException.
                subItemCount = value;
            }
        }
        private List<CustomSideBarSubItem> listSubItem;
        /// <summary>
        /// 子项目集合
        /// </summary>
        public List<CustomSideBarSubItem> ListSubItem
        {
            get { return listSubItem; }
            set
            {
                listSubItem = value;
            }
        }

        private bool isExpand = false;
        private int classId = 0;
        private string text = string.Empty;
        private string name = string.Empty;


        public Panel innerPanel { get; set; }

        /// <summary>
        /// 被按下的控件
        /// </summary>
        public CustomSideBarSubItem NextSelectSubItem;

        /// <summary>
        /// An empty item: no sub-items, one per row, collapsed, so a click lays out nothing.
        /// </summary>
        public CustomSideBarItem()
            : this(0, string.Empty, string.Empty, 1, new List<CustomSideBarSubItem>(), false)
        {

        }

        public CustomSideBarItem(int classID, string name, string text, int subItemCount, List<CustomSideBarSubItem> list, bool isExpand)
        {
            // isExpand starts false, so passing true takes the expand path while OnExpanded has no
            // subscribers yet. No one is notified and Height is left alone. Passing false changes
            // nothing.
            IsExpand = isExpand;
            ClassId = classID;
            Name = name;
            this.Text = text;
            this.SubItemCount = subItemCount;
            this.ListSubItem = list;
            this.AutoScroll = false;
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.AllowDrop = true;
            // User paint plus double buffering lets the hand-drawn header repaint in one buffered
            // pass.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.DoubleBuffered = true;
            this.Paint += new PaintEventHandler(CustomSideBarItem_Paint);
            this.MouseWheel += new MouseEventHandler(CustomSideBarItem_MouseWheel);
            // HintPan starts hidden, with HintPic filling it, and lives inside innerPanel.
            HintPan = new Panel();
            HintPan.Visible = false;
            HintPic = new PictureBox();
            HintPic.Dock = DockStyle.Fill;
            HintPan.Controls.Add(HintPic);
            innerPanel = new Panel();
            innerPanel.Controls.Add(HintPan);
            this.innerPanel.AutoScroll = true;
            this.innerPanel.BackColor = Color.White;
            // Places the inner panel under the 20-pixel header with 2-pixel side margins, sized
            // from the control's current size. The four-side anchor then keeps those margins as
            // the control resizes.
            this.innerPanel.SetBounds(2, 20, this.Width - 4, this.Height - 20);
            this.innerPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.innerPanel.Controls.Add(HintPan);
            this.Controls.Add(innerPanel);
            // Clicking empty space in the inner panel focuses it, so the wheel scrolls its
            // content.
            innerPanel.MouseClick += (a, b) =>
            {
                innerPanel.Focus();
            };
        }

        /// <summary>
        /// Moves focus to innerPanel, so later wheel input reaches the scrollable inner panel
        /// rather than this outer control.
        /// </summary>
        void CustomSideBarItem_MouseWheel(object sender, MouseEventArgs e)
        {
            this.innerPanel.Focus();
        }


        bool _mouseIn;

        /// <summary>
        /// Tracks whether the pointer is over the header strip. Only a change repaints a narrow
        /// band and switches between the hand and default cursors.
        /// </summary>
        bool mouseIn
        {
            get { return _mouseIn; }
            set
            {
                if (_mouseIn != value)
                {
                    _mouseIn = value;
                    this.Invalidate(new Rectangle(4, 12, this.Width - 9, 7));
                    this.Cursor = _mouseIn ? Cursors.Hand : Cursors.Default;
                }
            }
        }

        void CustomSideBarItem_Paint(object sender, PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            Pen p = new Pen(Color.FromArgb(215, 240, 255));
            // The frame is drawn at a fixed 200 by 20, whatever the control's Width.
            e.Graphics.DrawImage(Properties.Resources.Frm, new Rectangle(0, 0, 200, 20));
            // Draws the Down arrow at 7 by 4 when expanded and the Up arrow at 4 by 7 when
            // collapsed.
            if (IsExpand)
            {
                e.Graphics.DrawImage(Properties.Resources.Down_bt1, 10, 5, 7, 4);
            }
            else
            {
                e.Graphics.DrawImage(Properties.Resources.Up_bt1, 10, 5, 4, 7);
            }
            e.Graphics.DrawString(Text, this.Font, Brushes.SteelBlue, 20, 3);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);

            // A fixed 200 by 26 area, taller than the 20-pixel header and not tied to Width.
            Rectangle handRect = new Rectangle(0, 0, 200, 26);
            if (handRect.Contains(e.Location))
                mouseIn = true;
            else
                mouseIn = false;
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            mouseIn = false;
        }

        /// <summary>
        /// 是否展开通知事件
        /// </summary>
        public event ExpandedHandler OnExpanded;

        /// <summary>
        /// Each time any added group resizes, every PicGroup child of innerPanel is stacked again
        /// top to bottom in collection order. Other controls, such as HintPan, are skipped.
        /// </summary>
        public void AddGroup(CustomSideBarSubItem subItem)
        {
            this.innerPanel.Controls.Add(subItem);
            subItem.SizeChanged += (a, b) =>
            {
                // Starts at the negative scroll offset because child Top is in scrolled client
                // coordinates. With a scroll value of 30 and heights of 50 and 40, the tops become
                // -30 and 20.
                int top = innerPanel.VerticalScroll.Visible ? -innerPanel.VerticalScroll.Value : 0;
                for (int i = 0; i < innerPanel.Controls.Count; i++)
                {
                    CustomSideBarSubItem child = innerPanel.Controls[i] as CustomSideBarSubItem;
                    if (child == null)
                    {
                        continue;
                    }
                    child.Top = top;
                    top += child.Height;
                }
            };
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Only a left click inside the header strip expands, and a click never collapses, so
            // IsExpand = false must come from code.
            if (e.Button == MouseButtons.Left)
            {
                Rectangle headerRect = new Rectangle(3, 0, this.Width - 7, 20);
                if (headerRect.Contains(e.Location))
                {
                    if (!IsExpand)
                        IsExpand = true;
                }
            }
            // These steps run for any click anywhere on the control with any button, so every
            // click lays out ListSubItem again.
            this.Focus();
            AddSubItem();
            this.Invalidate();
        }

        private void innerPanel_Paint(object sender, PaintEventArgs e)
        {
        }

        public void AddSubItem()
        {
            // Resets the scroll to 0 first, so the grid positions below are measured from the top
            // of the content.
            if (innerPanel.VerticalScroll.Visible)
                innerPanel.VerticalScroll.Value = 0;
            // An empty list places nothing. A null ListSubItem throws NullReferenceException here.
            if (listSubItem.Count == 0) return;
            List<CustomSideBarSubItem> container = new List<CustomSideBarSubItem>();
            int len = listSubItem.Count;
            for (int i = 0; i < len; i++)
            {
                CustomSideBarSubItem subItem = listSubItem[i];
                // Setting Parent moves the sub-item into innerPanel, and SideBarItem links it back
                // to this section.
                subItem.Parent = innerPanel;
                subItem.SideBarItem = this;
                // container.Count equals i, which gives column i % subItemCount and row i /
                // subItemCount. Each item uses its own size plus a 4-pixel horizontal gap and a
                // 2-pixel vertical gap. For example, with 3 per row and 60 by 40 items, index 4
                // lands at column 1, row 1: Left 68, Top 44.
                subItem.Left = container.Count % subItemCount * (subItem.Width + 4) + 4;
                subItem.Top = container.Count / subItemCount * (subItem.Height + 2) + 2;
                subItem.Invalidate();
                container.Add(subItem);
            }
        }
    }
}
