/*
 * Builds a two-pane menu for picking a profile icon. On the left, category rows are split into a
 * Format group and a Device group; the Device group can scroll. On the right, SubPan shows the
 * icons of the hovered category, three per row. Callers add categories with ItemMenuAdd and icons
 * with SubIcon. Hovering a row starts SubLoadTim, whose tick calls GoToSub to rebuild the grid
 * from SubIconList. The Device group shows at most 12 rows and is shifted in 26-pixel steps by the
 * wheel, clicks and held-button timers, with DeviceItemLoct tracking the top row. Releasing the
 * mouse on an icon raises SubClick and closes the owning ProFiles.
 */
using Profile.CustomControls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using System.Drawing.Drawing2D;
using WebcamMax;

namespace ProFile.Controls
{
    /// <summary>
    /// Keeps three lists in step: MainItemList holds the category rows, SubIconList holds all icon
    /// data, and SubItemList holds only the icon controls now shown. OldItemPan and OldItemSubPan
    /// point at the highlighted entries of the first and last lists.
    /// </summary>
    public class ProfilesForm : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        #region 数据定义
 
        private const int LeftWidth = 22;//左边游廊的宽度
        private const int ItemsWidth = 139;//菜单的宽度
        private const int ItemsHeight = 26;//每项菜单的高度

        private OpenFileDialog openFileDialog1;
        private Panel FormatPan;
        private Panel DevicePan;
        public XuImageButton CustBtn;
        private XuImageButton UpBtn;
        private XuImageButton DownBtn;
        private System.Windows.Forms.Timer UpTim;
        private System.Windows.Forms.Timer DownTim;
        private Panel SubPan;
        private ToolTip SubTip;
        private System.Windows.Forms.Timer DownTimB;
        private System.Windows.Forms.Timer UpTimB;
        private CustomScrollbar vScrollBarEx1;
        private System.Windows.Forms.Timer SubLoadTim;

        private ProFiles _Profiles;

        /// <summary>
        /// Value type, so every copy is independent. Changing the copy passed to SubClick does not
        /// change the entry kept in SubIconList. GroupID ties an icon to a row's CategoryId, and Id
        /// is what OldSubTag and the icon Tag are compared against.
        /// </summary>
        public struct ProfileIcon
        {
            public int Id;//图片中的ID
            public int GroupID;//GroupID
            public string Name;//GroupName
            public string DisplayName;//解析的显示名称
            public string Description;//Description
            public bool Enabled;//可用否
            public string Icon;//图片路径
            public Rectangle ItemRect;//位置
            public Image Image;//图片
            public string Format;//Format
            public string ExtName;//实现类型
            public string Type;//VideoCapture,VideoRenderer
            public string Device;//属性设备类型
            /// <summary>
            /// 不属于XML配置的颜外多余参数
            /// 这里是webcamMax特别定义区域，属于XML之外其它参数。
            /// </summary>
            public List<TagConfigItem> CusConfigList;//相应的配置
        }
        public struct TListItem
        {
            public string m_strName;
            public string m_strValue;
        }
        //新增属性结构
        public struct TagConfigItem
        {
            public string name;//属性名称
            public string group;//分组名
            public int readyOnly;//只读
            public string displayType;//显示类型
            public string valueType;//值数据类型:int,string
            public string labels;//下拉列表每项的名称，如:自动,不自动
            public string desc;//描述
            public List<TListItem> ListItems;//下拉每项，如:-1,0
            public int listItemNum;//下拉列表数量
            public string defaultValue;//下拉列表框中默认项，与ListItems中的m_strValue相对应
        }
        private Color _SideLineColor = Color.Black;     //边线颜色
        /// <summary>
        /// Number of device rows actually shown, capped at 12 in ItemMenuAdd. DeviceItemCount
        /// counts every device row, so the gap between the two is how far the Device list can
        /// scroll.
        /// </summary>
        private int _DeviceCount = 0;                   //设备菜单项的数量
        private int _FormatCount = 0;                   //格式菜单的数量
        private Color _FormatBackColor = ColorTranslator.FromHtml("#6990a6");   // Format moduel back color
        private Color _FormatPanBackColor = ColorTranslator.FromHtml("#ecf2f5"); // Format panel back color
        private Color _DeviceBackColor = ColorTranslator.FromHtml("#436375");   // Device moduel back color
        private Color _DevicePanBackColor = ColorTranslator.FromHtml("#ecf2f5"); // Device pannel back color
        private Color _FormBackColor = ColorTranslator.FromHtml("#d9e4ea");     // Formback color
        private Color _BottomBackColor = ColorTranslator.FromHtml("#3a5053");   // Botton back color
        /// <summary>
        /// Each handler that highlights a row first resets the row stored here, so only one row
        /// keeps the MouseDown look.
        /// </summary>
        private ItemPanel OldItemPan = null;            //选择菜单中前一条菜单
        private ItemSubPanel OldItemSubPan = null;      //Sub菜单中前一条
        private int _OldSubTag = -1;                    //切换菜单时显示相应Tag的图标
        private int DeviceItemCount = 0;                //Device菜单中有多少个菜单项     
        /// <summary>
        /// Taken from the Tag of whichever device row lands at Top 0 after a shift. A value of 0
        /// means the list is at its top; DeviceItemCount - _DeviceCount means the last row is
        /// showing.
        /// </summary>
        private int DeviceItemLoct = 0;                 //Device菜单中的位置
        /// <summary>
        /// Set by the wheel handler and cleared by the next mouse move over a row. While it is set,
        /// SubLoadTim_Tick does not load, so rows sliding under a still cursor cannot swap the icon
        /// grid.
        /// </summary>
        private bool IsMouseWheel = false;
        /// <summary>
        /// Screen position of the last wheel event, or (-1, -1) when none is pending. Ip_MouseMove
        /// uses it to tell a real cursor move from rows moving under a still cursor.
        /// </summary>
        private Point mousePoint = new Point(-1, -1);
        
        /// <summary>
        /// Icons of every category in one list. GoToSub and AfreshLoc filter it by GroupID and
        /// search it by Id.
        /// </summary>
        private List<ProfileIcon> SubIconList = new List<ProfileIcon>();

        private List<ItemPanel> MainItemList = new List<ItemPanel>(); //主菜单
        private List<ItemSubPanel> SubItemList = new List<ItemSubPanel>();//每个菜单下的Sub菜单上的图标

        #endregion

        #region 自定义事件
        public delegate void SubClickDel(ProfileIcon e);
        /// <summary>
        /// Raised from Isp_MouseUp with a copy of the released icon's data, right before the owning
        /// ProFiles is closed.
        /// </summary>
        public event SubClickDel SubClick;
        #endregion
        
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ProfilesForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only this constructor turns on double-buffered user painting, hooks the wheel handler
        /// and applies the colour fields. The parameterless constructor keeps the designer values.
        /// </summary>
        public ProfilesForm(ProFiles Profiles)
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            _Profiles = Profiles;
            //ProfilesForm窗体的鼠标滚动事件
            this.MouseWheel += new MouseEventHandler(ProfilesForm_MouseWheel);   

            this.BackColor = _FormBackColor;
            FormatPan.BackColor = _FormatPanBackColor;
            DevicePan.BackColor = _DevicePanBackColor;

            // A 1 ms reshow delay lets the description follow the cursor from icon to icon without
            // pause. ShowAlways keeps tips appearing even when the window is not active.
            SubTip.ReshowDelay = 1;
            SubTip.ShowAlways = true;
        }
        #endregion

        #region 组件设计器生成的代码
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. ProfilesForm_Load and ItemMenuAdd overwrite the panel, scrollbar and
        /// button positions at run time, so most positions set here are replaced.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProfilesForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.FormatPan = new System.Windows.Forms.Panel();
            this.DevicePan = new System.Windows.Forms.Panel();
            this.UpTim = new System.Windows.Forms.Timer(this.components);
            this.DownTim = new System.Windows.Forms.Timer(this.components);
            this.SubPan = new System.Windows.Forms.Panel();
            this.SubTip = new System.Windows.Forms.ToolTip(this.components);
            this.DownTimB = new System.Windows.Forms.Timer(this.components);
            this.UpTimB = new System.Windows.Forms.Timer(this.components);
            this.vScrollBarEx1 = new Profile.CustomControls.CustomScrollbar();
            this.SubLoadTim = new System.Windows.Forms.Timer(this.components);
            this.DownBtn = new WebcamMax.XuImageButton();
            this.UpBtn = new WebcamMax.XuImageButton();
            this.CustBtn = new WebcamMax.XuImageButton();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // FormatPan
            // 
            this.FormatPan.BackColor = System.Drawing.Color.Transparent;
            this.FormatPan.Location = new System.Drawing.Point(48, 23);
            this.FormatPan.Name = "FormatPan";
            this.FormatPan.Size = new System.Drawing.Size(200, 92);
            this.FormatPan.TabIndex = 2;
            // 
            // DevicePan
            // 
            this.DevicePan.BackColor = System.Drawing.Color.Transparent;
            this.DevicePan.Location = new System.Drawing.Point(48, 133);
            this.DevicePan.Name = "DevicePan";
            this.DevicePan.Size = new System.Drawing.Size(200, 92);
            this.DevicePan.TabIndex = 3;
            this.DevicePan.MouseEnter += new System.EventHandler(this.DevicePan_MouseEnter);
            // 
            // UpTim
            // 
            this.UpTim.Tick += new System.EventHandler(this.UpTim_Tick);
            // 
            // DownTim
            // 
            this.DownTim.Tick += new System.EventHandler(this.DownTim_Tick);
            // 
            // SubPan
            // 
            this.SubPan.AutoScroll = true;
            this.SubPan.BackColor = System.Drawing.Color.Transparent;
            this.SubPan.Location = new System.Drawing.Point(276, 23);
            this.SubPan.Name = "SubPan";
            this.SubPan.Size = new System.Drawing.Size(200, 202);
            this.SubPan.TabIndex = 7;
            this.SubPan.SizeChanged += new System.EventHandler(this.SubPan_SizeChanged);
            this.SubPan.MouseCaptureChanged += new System.EventHandler(this.SubPan_MouseCaptureChanged);
            this.SubPan.MouseHover += new System.EventHandler(this.SubPan_MouseHover);
            // 
            // DownTimB
            // 
            this.DownTimB.Interval = 500;
            this.DownTimB.Tick += new System.EventHandler(this.DownTimB_Tick);
            // 
            // UpTimB
            // 
            this.UpTimB.Interval = 500;
            this.UpTimB.Tick += new System.EventHandler(this.UpTimB_Tick);
            // 
            // vScrollBarEx1
            // 
            this.vScrollBarEx1.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.vScrollBarEx1.ChannelColor = System.Drawing.Color.Gainsboro;
            this.vScrollBarEx1.DownArrowImage = (System.Drawing.Image)resources.GetObject("vScrollBarEx1.DownArrowImage");
            this.vScrollBarEx1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.vScrollBarEx1.LargeChange = 10;
            this.vScrollBarEx1.Location = new System.Drawing.Point(254, 182);
            this.vScrollBarEx1.Maximum = 100;
            this.vScrollBarEx1.Minimum = 0;
            this.vScrollBarEx1.MinimumSize = new System.Drawing.Size(15, 85);
            this.vScrollBarEx1.Name = "vScrollBarEx1";
            this.vScrollBarEx1.Size = new System.Drawing.Size(15, 138);
            this.vScrollBarEx1.SmallChange = 1;
            this.vScrollBarEx1.TabIndex = 0;
            this.vScrollBarEx1.ThumbBottomImage = (System.Drawing.Image)resources.GetObject("vScrollBarEx1.ThumbBottomImage");
            this.vScrollBarEx1.ThumbBottomSpanImage = (System.Drawing.Image)resources.GetObject("vScrollBarEx1.ThumbBottomSpanImage");
            this.vScrollBarEx1.ThumbMiddleImage = (System.Drawing.Image)resources.GetObject("vScrollBarEx1.ThumbMiddleImage");
            this.vScrollBarEx1.ThumbTopImage = (System.Drawing.Image)resources.GetObject("vScrollBarEx1.ThumbTopImage");
            this.vScrollBarEx1.ThumbTopSpanImage = (System.Drawing.Image)resources.GetObject("vScrollBarEx1.ThumbTopSpanImage");
            this.vScrollBarEx1.UpArrowImage = (System.Drawing.Image)resources.GetObject("vScrollBarEx1.UpArrowImage");
            this.vScrollBarEx1.Value = 0;
            this.vScrollBarEx1.MouseCaptureChanged += new System.EventHandler(this.vScrollBarEx1_MouseCaptureChanged);
            // 
            // SubLoadTim
            // 
            this.SubLoadTim.Interval = 300;
            this.SubLoadTim.Tick += new System.EventHandler(this.SubLoadTim_Tick);
            // 
            // DownBtn
            // 
            this.DownBtn.Caption = null;
            this.DownBtn.Enabled = false;
            this.DownBtn.LabHint = true;
            this.DownBtn.Location = new System.Drawing.Point(197, 231);
            this.DownBtn.MouDisabled = (System.Drawing.Bitmap)resources.GetObject("DownBtn.MouDisabled");
            this.DownBtn.MouDisabledB = null;
            this.DownBtn.MouMouseDown = (System.Drawing.Bitmap)resources.GetObject("DownBtn.MouMouseDown");
            this.DownBtn.MouMouseDownB = null;
            this.DownBtn.MouMouseOn = (System.Drawing.Bitmap)resources.GetObject("DownBtn.MouMouseOn");
            this.DownBtn.MouMouseOnB = null;
            this.DownBtn.MouNormal = (System.Drawing.Bitmap)resources.GetObject("DownBtn.MouNormal");
            this.DownBtn.MouNormalB = null;
            this.DownBtn.Name = "DownBtn";
            this.DownBtn.SetTip = null;
            this.DownBtn.Size = new System.Drawing.Size(20, 18);
            this.DownBtn.TabIndex = 6;
            this.DownBtn.Click += new System.EventHandler(this.DownBtn_Click);
            this.DownBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DownBtn_MouseDown);
            this.DownBtn.MouseLeave += new System.EventHandler(this.DownBtn_MouseLeave);
            this.DownBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DownBtn_MouseUp);
            // 
            // UpBtn
            // 
            this.UpBtn.Caption = null;
            this.UpBtn.Enabled = false;
            this.UpBtn.LabHint = true;
            this.UpBtn.Location = new System.Drawing.Point(171, 231);
            this.UpBtn.MouDisabled = (System.Drawing.Bitmap)resources.GetObject("UpBtn.MouDisabled");
            this.UpBtn.MouDisabledB = null;
            this.UpBtn.MouMouseDown = (System.Drawing.Bitmap)resources.GetObject("UpBtn.MouMouseDown");
            this.UpBtn.MouMouseDownB = null;
            this.UpBtn.MouMouseOn = (System.Drawing.Bitmap)resources.GetObject("UpBtn.MouMouseOn");
            this.UpBtn.MouMouseOnB = null;
            this.UpBtn.MouNormal = (System.Drawing.Bitmap)resources.GetObject("UpBtn.MouNormal");
            this.UpBtn.MouNormalB = null;
            this.UpBtn.Name = "UpBtn";
            this.UpBtn.SetTip = null;
            this.UpBtn.Size = new System.Drawing.Size(20, 18);
            this.UpBtn.TabIndex = 5;
            this.UpBtn.Click += new System.EventHandler(this.UpBtn_Click);
            this.UpBtn.MouseDown += new System.Windows.Forms.MouseEventHandler(this.UpBtn_MouseDown);
            this.UpBtn.MouseLeave += new System.EventHandler(this.UpBtn_MouseLeave);
            this.UpBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.UpBtn_MouseUp);
            // 
            // CustBtn
            // 
            this.CustBtn.Caption = null;
            this.CustBtn.LabHint = true;
            this.CustBtn.Location = new System.Drawing.Point(110, 231);
            this.CustBtn.MouDisabled = (System.Drawing.Bitmap)resources.GetObject("CustBtn.MouDisabled");
            this.CustBtn.MouDisabledB = null;
            this.CustBtn.MouMouseDown = (System.Drawing.Bitmap)resources.GetObject("CustBtn.MouMouseDown");
            this.CustBtn.MouMouseDownB = null;
            this.CustBtn.MouMouseOn = (System.Drawing.Bitmap)resources.GetObject("CustBtn.MouMouseOn");
            this.CustBtn.MouMouseOnB = null;
            this.CustBtn.MouNormal = (System.Drawing.Bitmap)resources.GetObject("CustBtn.MouNormal");
            this.CustBtn.MouNormalB = null;
            this.CustBtn.Name = "CustBtn";
            this.CustBtn.SetTip = null;
            this.CustBtn.Size = new System.Drawing.Size(55, 18);
            this.CustBtn.TabIndex = 4;
            this.CustBtn.Load += new System.EventHandler(this.CustBtn_Load_1);
            this.CustBtn.Click += new System.EventHandler(this.CustBtn_Click);
            // 
            // ProfilesForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            // Rows are placed and scrolled in 26-pixel steps; Mono's wider stand-in font scaled them off that grid.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(51, 51, 62);
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.vScrollBarEx1);
            this.Controls.Add(this.SubPan);
            this.Controls.Add(this.DownBtn);
            this.Controls.Add(this.UpBtn);
            this.Controls.Add(this.CustBtn);
            this.Controls.Add(this.DevicePan);
            this.Controls.Add(this.FormatPan);
            this.DoubleBuffered = true;
            this.Name = "ProfilesForm";
            this.Size = new System.Drawing.Size(500, 415);
            this.Load += new System.EventHandler(this.ProfilesForm_Load);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ProfilesForm_Paint);
            this.ResumeLayout(false);
        }
        #endregion

        #region 自定义属性
        /// <summary>
        /// Sub选择的项，下次点开菜单时定位这个图标
        /// </summary>
        [Category("自定义自定义属性"), Description("Sub选择的项，下次点开菜单时定位这个图标")]
        public int OldSubTag
        {
            get
            {
                return _OldSubTag;
            }

            set
            {
                // Going through the property also highlights the icon's category and rebuilds the
                // grid at once. A plain write to the field only records the Id.
                _OldSubTag = value;
                AfreshLoc(_OldSubTag);
            }
        }
        /// <summary>
        /// Maps an icon Id to its category. It finds the first icon with that Id and takes its
        /// GroupID, or 0 if no icon matches. It then highlights the first row with that CategoryId
        /// and loads its icons with IsFirst set. If no row has that category, nothing changes.
        /// Example: subTag 7 on an icon with GroupID 2 selects the row whose CategoryId is 2.
        /// </summary>
        private void AfreshLoc(int subTag)
        {
            int catid = 0;
            foreach (ProfileIcon p in SubIconList)
            {
                if (p.Id == subTag)
                {
                    catid = p.GroupID;
                    break;
                }
            }
            foreach (ItemPanel p in MainItemList)
            {
                if (p.CategoryId == catid)
                {
                    if (OldItemPan != null)
                        OldItemPan.State = State.MouseLeave;
                    p.State = State.MouseDown;
                    OldItemPan = p;
                    GoToSub(p.CategoryId, true);
                    break;
                }
            }
        }
        private Bitmap _MouOn;

        /// <summary>
        /// /Sub菜单鼠标在上
        /// </summary>
        [Category("自定义自定义属性"), Description("/Sub菜单鼠标在上")]
        public Bitmap MouOn
        {
            get
            {
                return _MouOn;
            }
            set
            {
                _MouOn = value;
            }
        }
        private Bitmap _PitchOn;

        /// <summary>
        /// Sub菜单鼠标选中
        /// </summary>
        [Category("自定义自定义属性"), Description("Sub菜单鼠标选中")]
        public Bitmap PitchOn
        {
            get
            {
                return _PitchOn;
            }
            set
            {
                _PitchOn = value;
            }
        }

        /// <summary>
        /// 控件边线颜色
        /// </summary>
        [Category("自定义自定义属性"),Description("控件边线颜色")]
        public Color SideLineColor
        {
            get
            {
                return _SideLineColor;
            }
            set
            {
                _SideLineColor = value;
            }
        }

        /// <summary>
        /// Format总数
        /// </summary>
        [Category("自定义自定义属性"), Description("Format总数")]
        public int FormatCount
        {
            get
            {
                return _FormatCount;
            }
            set
            {
                _FormatCount = value;
                // Repaint is needed because ProfilesForm_Paint computes the band heights and the
                // divider position from this count.
                this.Invalidate();
            }
        }


        /// <summary>
        /// Device总数
        /// </summary>
        [Category("自定义自定义属性"), Description("Device总数")]
        public int DeviceCount
        {
            get
            {
                return _DeviceCount;
            }
            set
            {
                _DeviceCount = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Format背景颜色
        /// </summary>
        [Category("自定义自定义属性"), Description("Format背景颜色")]
        public Color FormatBackColor
        {
            get
            {
                return _FormatBackColor;
            }
            set
            {
                _FormatBackColor = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Device背景颜色
        /// </summary>
        [Category("自定义自定义属性"), Description("Device背景颜色")]
        public Color DeviceBackColor
        {
            get
            {
                return _DeviceBackColor;
            }
            set
            {
                _DeviceBackColor = value;
                this.Invalidate();
            }
        }
        
        #endregion 
        /// <summary>
        /// 提交Sub数据
        /// </summary>
        /// <param name="ProfileIconR">Sub图标数据</param>
        /// <param name="tag">图标标识</param>
        public void SubIcon(ProfileIcon ProfileIconR, int tag)
        {
            // Only appends to the list. A category that is already shown is not refreshed until
            // GoToSub runs for it again.
            SubIconList.Add(ProfileIconR);
        }

        /// <summary>
        /// Paints the left-hand decoration: vertical dividers at x=22 and x=161, a line under the
        /// Format rows, a Format band and a Device band each with a turned label, and a dark fill
        /// below them. Example: FormatCount 3 and DeviceCount 5 give a Format band from y=0 to 78,
        /// a Device band from 78 to 209, and the bottom fill from 209.
        /// </summary>
        private void ProfilesForm_Paint(object sender, PaintEventArgs e)
        {
            Pen pen = new Pen(Color.Black);
            e.Graphics.DrawLine(pen, new Point(LeftWidth, 0), new Point(LeftWidth, this.Height));
            e.Graphics.DrawLine(pen, new Point(161, 0), new Point(161, this.Height));
            e.Graphics.DrawLine(pen, new Point(LeftWidth, ItemsHeight * _FormatCount), new Point(161, ItemsHeight * _FormatCount));
            pen.Dispose();
            
            int FWidth = 0;
            int FHeight = 0;
            Rectangle rect = new Rectangle(0, 0, LeftWidth, ItemsHeight * _FormatCount);
            Brush brush = new SolidBrush(FormatBackColor);
            e.Graphics.FillRectangle(brush, rect);
            Bitmap bmp = (Bitmap)GetFBmp("Format", ref FWidth, ref FHeight);
            // The label is drawn only if its turned length fits the band. Example: text measuring
            // 60 by 16 in a 78-pixel band is drawn at x=(22-16)/2=3, y=78-60-4=14, so it ends 4
            // pixels above the band's bottom.
            if (FWidth <= rect.Height)
                e.Graphics.DrawImage(bmp, new Point((LeftWidth - FHeight) / 2, ItemsHeight * FormatCount - FWidth - 4));
            brush.Dispose();
            bmp.Dispose();

            brush = new SolidBrush(DeviceBackColor);
            rect = new Rectangle(0, ItemsHeight * _FormatCount, LeftWidth, ItemsHeight * DeviceCount + 1);
            e.Graphics.FillRectangle(brush, rect);
            bmp = (Bitmap)GetFBmp("Device", ref FWidth, ref FHeight);
            if (FWidth <= rect.Height)
                e.Graphics.DrawImage(bmp, new Point((LeftWidth - FHeight) / 2, ItemsHeight * (_FormatCount + DeviceCount) - FWidth - 4));
            brush.Dispose();
            bmp.Dispose();

            brush = new SolidBrush(_BottomBackColor);
            rect = new Rectangle(0, ItemsHeight * _FormatCount + ItemsHeight * DeviceCount + 1, 162, ItemsHeight * DeviceCount + ItemsHeight * _FormatCount);
            e.Graphics.FillRectangle(brush, rect);
            brush.Dispose();
        }
        /// <summary>
        /// Draws the text rotated 270 degrees into a square bitmap whose side is the text width, so
        /// the rotated text fits. FWidth returns the text width, which becomes the vertical
        /// extent. FHeight returns the text height, which is used to center the label in the 22
        /// pixel band.
        /// </summary>
        private Image GetFBmp(string text, ref int FWidth, ref int FHeight)
        {
            // This screen Graphics is used only to measure the text and is disposed before any
            // drawing. The drawing goes onto the bitmap's own Graphics.
            Graphics gra = this.CreateGraphics();
            Font Fo = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, ((byte)(134)));
            Brush MyBrush = new SolidBrush(Color.White);

            SizeF StrSize = gra.MeasureString(text, Fo);
            gra.Dispose();
            FWidth = (int)StrSize.Width;
            FHeight = (int)StrSize.Height;
            Bitmap bmp = new Bitmap((int)StrSize.Width, (int)StrSize.Width);

            Graphics rotated = Graphics.FromImage(bmp);
            rotated.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            rotated.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
            // Rotating about the square's centre rather than its corner keeps the turned text
            // inside the bitmap.
            rotated.TranslateTransform((int)StrSize.Width / 2, (int)StrSize.Width / 2);
            rotated.RotateTransform(270);
            rotated.TranslateTransform(-(int)StrSize.Width / 2, -(int)StrSize.Width / 2);
            MyBrush.Dispose();
            MyBrush = new SolidBrush(Color.White);
            rotated.DrawString(text, Fo, MyBrush, new PointF(0, 0));
            rotated.ResetTransform();
            rotated.Dispose();
            MyBrush.Dispose();
            Fo.Dispose();
            return bmp;
        }
        private void xuImageButton1_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// The row last entered while no load was pending; SubLoadTim_Tick loads its category.
        /// </summary>
        ItemPanel EnIp = null;
        /// <summary>
        /// Highlights the entered category at once but delays loading its icons through SubLoadTim.
        /// While the timer is running, newly entered items are ignored until it fires or the cursor
        /// leaves.
        /// </summary>
        private void Ip_MouseEnter(object sender, EventArgs e)
        {
            if (!SubLoadTim.Enabled)
            {
                EnIp = (ItemPanel)sender;
                if (OldItemPan != null)
                    OldItemPan.State = State.MouseLeave;
                EnIp.State = State.MouseDown;
                OldItemPan = EnIp;
                SubLoadTim.Enabled = true;
            }
        }
        #region 解析XML数据
        /// <summary>
        /// Adds one category row. Class "1" or "3" puts it in the Format group; any other value
        /// puts it in the Device group. Afterwards the group panel sizes, DevicePan's offset, the
        /// control height, the bottom buttons and the Up/Down enable states are all recomputed from
        /// the counters.
        /// </summary>
        public void ItemMenuAdd(Image icon, string text, string Class, int id)
        {            
            // The row receives the current DeviceItemCount, for Format rows as well.
            ItemPanel Ip = new ItemPanel((Bitmap)icon,text, DeviceItemCount);
            Ip.CategoryId=id;
            if (Class == "1" || Class=="3")
            {
                Ip.Parent = FormatPan;
                // Placed before FormatCount grows, so each new Format row goes directly under the
                // previous one.
                Ip.Top = FormatCount * Ip.Height;
            }
            else
            {
                Ip.Parent = DevicePan;
                // A new device row is placed relative to the current scroll. Example: with
                // DeviceItemLoct 3 and 15 device rows so far, it goes to Top 12 times the row
                // height, the first slot below the 12 visible rows.
                Ip.Top = (DeviceItemCount - DeviceItemLoct) * Ip.Height;
            }
            Ip.Width = 138;
            Ip.MouseEnter += new EventHandler(Ip_MouseEnter);
            Ip.MouseLeave += new EventHandler(Ip_MouseLeave);
            Ip.MouseMove += new MouseEventHandler(Ip_MouseMove);
            MainItemList.Add(Ip);

            if (Class == "1" || Class == "3")
            {
                FormatCount += 1;
                FormatPan.Size = new Size(138, ItemsHeight * FormatCount);
            }
            else
            {
                DeviceItemCount++;
                _DeviceCount++;
                // DeviceItemCount keeps counting while _DeviceCount stops at 12. DevicePan
                // therefore never grows past 12*26=312 pixels; extra rows lie outside it and are
                // reached by scrolling.
                if (DeviceItemCount > 12)
                {
                    _DeviceCount = 12;
                }
                DevicePan.Size = new Size(138, ItemsHeight * DeviceCount);
            }
            DevicePan.Top = ItemsHeight * FormatCount + 1;
            // Example: 3 Format rows and 5 Device rows give 26*8+32=240, the buttons sit at y=220
            // and SubPan gets 238. A total below 104 is raised to 114; one row of each gives 84,
            // which becomes 114. Totals from 104 to 113, such as 110, are kept.
            this.Height = ItemsHeight * DeviceCount + ItemsHeight * FormatCount + 32;
            if (this.Height < 104)
                this.Height = 114;

            CustBtn.Location = new Point(61, this.Height - 20);		
            UpBtn.Location = new Point(120, this.Height - 20);
            DownBtn.Location = new Point(140, this.Height - 20);
			
            SubPan.Height = this.Height - 2;

            // Together the four checks cover every combination of being at the top (DeviceItemLoct
            // 0) and having more than 12 rows from the top row on. Up is enabled only away from
            // the top, and Down only while rows remain beyond the visible ones.
            if (DeviceItemLoct == 0 && DeviceItemCount <= 12)
            {
                UpBtn.Enabled = false;
                DownBtn.Enabled = false;
            }
            if (DeviceItemLoct == 0 && DeviceItemCount > 12)
            {
                UpBtn.Enabled = false;
                DownBtn.Enabled = true;
            }
            if (DeviceItemLoct != 0 && (DeviceItemCount - DeviceItemLoct > 12))
            {
                UpBtn.Enabled = true;
                DownBtn.Enabled = true;
            }
            if (DeviceItemLoct != 0 && (DeviceItemCount - DeviceItemLoct <= 12))
            {
                UpBtn.Enabled = true;
                DownBtn.Enabled = false;
            }           
        }
        #endregion
        private void Ip_MouseLeave(object sender, EventArgs e)
        {
            // Cancels a pending delayed load, so crossing a row in under 300 ms changes its
            // highlight but not the icon grid.
            SubLoadTim.Enabled = false;
        }
        /// <summary>
        /// Handles rows that the wheel moved under a still cursor. Any move clears IsMouseWheel so
        /// delayed loads can run again. The row under the cursor is highlighted only if its screen
        /// position differs from the wheel position, and mousePoint is then reset so later moves do
        /// nothing here. Normal highlighting comes from Ip_MouseEnter.
        /// </summary>
        private void Ip_MouseMove(object sender, MouseEventArgs e)
        {
            ItemPanel Ip = (ItemPanel)sender;
            if (IsMouseWheel)
            {
                IsMouseWheel = false;
            }
            if (mousePoint != new Point(-1, -1) && mousePoint != Ip.PointToScreen(new Point(e.X, e.Y)))
            {
                if (OldItemPan != null)
                    OldItemPan.State = State.MouseLeave;
                Ip.State = State.MouseDown;
                OldItemPan = Ip;
                mousePoint = new Point(-1, -1);
            }
        }
        #region Device的菜单改变位置,向上单击和向上滚动,向下单击和向下滚动时各执行一组
        //DevicePanel相关按钮的执行,类别direction=1列表下移,direction=0列表上移
        private void DevicePanItemLoct(int direction)
        {
            // Suspends layout while many rows move. Resuming with false performs no layout pass
            // afterwards.
            this.SuspendLayout();
            int j;
            if (direction == 1)
            {
                if (DeviceItemCount <= _DeviceCount || DeviceItemLoct == DeviceItemCount - _DeviceCount)
                {
                    this.ResumeLayout(false);
                    return;
                }
                else
                {
                    // Reads DevicePan.Controls by index, so that panel must hold only the
                    // DeviceItemCount device rows.
                    for (j = DeviceItemCount - 1; j >= 0; j--)
                    {
                        ItemPanel Ip = (ItemPanel)DevicePan.Controls[j];
                        Ip.Top = Ip.Top - ItemsHeight;
                        if (Ip.Top == 0)
                            DeviceItemLoct = (int)Ip.Tag;
                    }
                }
            }
            else
            {
                if (DeviceItemLoct == 0)
                {
                    this.ResumeLayout(false);
                    return;
                }
                else
                {
                    for (j = 0; j < DeviceItemCount; j++)
                    {
                        ItemPanel Ip = (ItemPanel)DevicePan.Controls[j];
                        Ip.Top = Ip.Top + ItemsHeight;
                        if (Ip.Top == 0)
                            DeviceItemLoct = (int)Ip.Tag;
                    }
                }
               
            }
            this.ResumeLayout(false);
            // A button disabled at the list end gets no mouse-up or leave, so a hold on it stops
            // here.
            if (DeviceItemLoct == 0)
                UpBtn.Enabled = UpTimB.Enabled = UpTim.Enabled = false;
            else
                UpBtn.Enabled = true;
            // DeviceItemCount - DeviceItemLoct equals _DeviceCount exactly when the last row is
            // the bottom visible one, for example 15 - 3 = 12.
            if (DeviceItemCount - DeviceItemLoct == _DeviceCount)
                DownBtn.Enabled = DownTimB.Enabled = DownTim.Enabled = false;
            else
                DownBtn.Enabled = true;
        }

        #endregion
        /// <summary>
        /// 控件的鼠标滚动事件
        /// </summary>
        private void ProfilesForm_MouseWheel(object sender, MouseEventArgs e)
        {
            // e.X and e.Y are relative to this control. Adding its Location gives parent
            // coordinates, which the parent converts to screen coordinates, the same space as
            // DevicePan's screen rectangle. The value is kept in mousePoint for Ip_MouseMove.
            mousePoint = new Point(e.X, e.Y);
            mousePoint.Offset(this.Location.X, this.Location.Y);
            mousePoint = this.Parent.PointToScreen(mousePoint);
            Rectangle ScreenRect = DevicePan.RectangleToScreen(DevicePan.DisplayRectangle);
            
            if (ScreenRect.Contains(mousePoint))
            {
                this.SuspendLayout();
                // A negative Delta is a turn toward the user; it moves the rows up to reveal later
                // ones.
                if (e.Delta < 0)
                {
                    if (DeviceItemCount <= _DeviceCount || DeviceItemLoct == DeviceItemCount - _DeviceCount)
                    {
                        this.ResumeLayout(false);
                        return;
                    }
                    // Set before the items move so SubLoadTim does not switch categories while the
                    // list slides under the cursor.
                    IsMouseWheel = true;
                    if (DeviceItemCount - DeviceItemLoct - _DeviceCount < 4)
                    {
                        int rows = DeviceItemCount - DeviceItemLoct - _DeviceCount;
                        for (int i = DeviceItemCount - 1; i >= 0; i--)
                        {
                            ItemPanel Ip = (ItemPanel)DevicePan.Controls[i];
                            Ip.Top = Ip.Top - ItemsHeight * rows;
                            if (Ip.Top == 0)
                                DeviceItemLoct = (int)Ip.Tag;
                        }
                    }
                    else
                    {
                        for (int i = DeviceItemCount - 1; i >= 0; i--)
                        {
                            ItemPanel Ip = (ItemPanel)DevicePan.Controls[i];
                            Ip.Top = Ip.Top - ItemsHeight * 4;
                            if (Ip.Top == 0)
                                DeviceItemLoct = (int)Ip.Tag;
                        }
                    }
                }
                else
                {
                    if (DeviceItemLoct == 0)
                    {
                        this.ResumeLayout(false);
                        return;
                    }
                    IsMouseWheel = true;
                    if (DeviceItemLoct < 4)
                    {
                        int rows = DeviceItemLoct;
                        for (int i = 0; i < DeviceItemCount; i++)
                        {
                            ItemPanel Ip = (ItemPanel)DevicePan.Controls[i];
                            Ip.Top = Ip.Top + ItemsHeight * rows;
                            if (Ip.Top == 0)
                                DeviceItemLoct = (int)Ip.Tag;
                        }
                    }
                    else
                    {
                        for (int i = 0; i < DeviceItemCount; i++)
                        {
                            ItemPanel Ip = (ItemPanel)DevicePan.Controls[i];
                            Ip.Top = Ip.Top + ItemsHeight * 4;
                            if (Ip.Top == 0)
                                DeviceItemLoct = (int)Ip.Tag;
                        }
                    }
                }
                this.ResumeLayout(false);
                if (DeviceItemLoct == 0)
                    UpBtn.Enabled = false;
                else
                    UpBtn.Enabled = true;
                if (DeviceItemCount - DeviceItemLoct == _DeviceCount)
                    DownBtn.Enabled = false;
                else
                    DownBtn.Enabled = true;            
            }
        }

        private void DevicePan_MouseEnter(object sender, EventArgs e)
        {
            DevicePan.Focus();
        }
        /// <summary>
        /// Lays out the three areas from the width constants. The Format and Device rows start at
        /// x=23, and Device starts one pixel below the Format rows. SubPan starts at x=163 and
        /// takes the remaining width minus 4, with the 17-pixel scrollbar laid over its right edge.
        /// Example: at width 500, SubPan is 335 wide and the scrollbar sits at x=481.
        /// </summary>
        private void ProfilesForm_Load(object sender, EventArgs e)
        {
            FormatPan.Parent = this;
            FormatPan.Location = new Point(LeftWidth+1, 0);
            FormatPan.Parent = this;
            DevicePan.Location = new Point(LeftWidth+1, ItemsHeight * FormatCount + 1); 

            SubPan.Parent = this;
            SubPan.Location = new Point(LeftWidth + ItemsWidth + 2, 0);
            vScrollBarEx1.Width = 17;
            SubPan.Width = this.Width - (LeftWidth + ItemsWidth + 4);
            vScrollBarEx1.Location = new Point(LeftWidth + ItemsWidth + 2 + SubPan.Width - vScrollBarEx1.Width, 0);
            DevicePan.Focus();
            vScrollBarEx1.Minimum = 0;
            vScrollBarEx1.Maximum = SubPan.VerticalScroll.Maximum;
            vScrollBarEx1.LargeChange = SubPan.VerticalScroll.LargeChange;
        }

        /// <summary>
        /// A short press steps once here and cancels the pending hold delay. If the repeat timer
        /// UpTim has already started, the click adds no extra step.
        /// </summary>
        private void UpBtn_Click(object sender, EventArgs e)
        {
            if (UpTimB.Enabled)
                UpTimB.Enabled = false;
            if (!UpTim.Enabled)
                DevicePanItemLoct(0);
        }
        private void DownBtn_Click(object sender, EventArgs e)
        {
            if (DownTimB.Enabled)
                DownTimB.Enabled = false;
            if (!DownTim.Enabled)
                DevicePanItemLoct(1);
        }
        /// <summary>
        /// Each tick moves one row. UpTim keeps the Timer default interval of 100 ms.
        /// </summary>
        private void UpTim_Tick(object sender, EventArgs e)
        {
            DevicePanItemLoct(0);
        }
        private void DownTim_Tick(object sender, EventArgs e)
        {
            DevicePanItemLoct(1);
        }

        /// <summary>
        /// Pressing starts a 500 ms delay; UpTimB_Tick then starts UpTim, which steps on every tick
        /// until release, leave or the list end.
        /// </summary>
        private void UpBtn_MouseDown(object sender, MouseEventArgs e)
        {
            UpTimB.Enabled = true;
        }

        /// <summary>
        /// Releasing the button or leaving it stops both the delay timer and the repeat timer,
        /// ending a hold.
        /// </summary>
        private void UpBtn_MouseUp(object sender, MouseEventArgs e)
        {
            UpTimB.Enabled = false;
            UpTim.Enabled = false;
        }

        private void UpBtn_MouseLeave(object sender, EventArgs e)
        {
            UpTimB.Enabled = false;
            UpTim.Enabled = false;
        }

        private void DownBtn_MouseDown(object sender, MouseEventArgs e)
        {
            DownTimB.Enabled = true;
        }

        private void DownBtn_MouseUp(object sender, MouseEventArgs e)
        {
            DownTimB.Enabled = false;
            DownTim.Enabled = false;
        }

        private void DownBtn_MouseLeave(object sender, EventArgs e)
        {
            DownTimB.Enabled = false;
            DownTim.Enabled = false;
        }

        #region 清空所有

        /// <summary>
        /// Disposes every row and icon control and resets the counters, scroll offset and
        /// highlights, so ItemMenuAdd can rebuild from empty. OldSubTag and the bottom button
        /// positions are left unchanged. The FormatCount and DeviceCount setters trigger a repaint.
        /// </summary>
        public void ItesClear()
        {
            foreach (ItemPanel item in MainItemList)
            {
                item.Dispose();
            }
            foreach (ItemSubPanel isp in SubItemList)
            {
                isp.Dispose();
            }
            FormatCount = 0;
            DeviceItemCount = 0;
            DeviceCount = 0;
            DeviceItemLoct = 0;
            SubIconList.Clear();
            MainItemList.Clear();
            SubItemList.Clear();
            OldItemPan = null;
            OldItemSubPan = null;
        }

        #endregion

        private void listView1_DrawItem(object sender, DrawListViewItemEventArgs e)
        {

        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Lazily yields the icons whose GroupID equals tag, in the order they were added; GoToSub
        /// places them in that order.
        /// </summary>
        private IEnumerable<ProfileIcon> LookUpSub(int tag)
        {
            foreach (ProfileIcon iconProfile in SubIconList)
            {
                if (iconProfile.GroupID == tag)
                    yield return iconProfile;
            }
        }     
        /// <summary>
        /// Rebuilds the icon grid for one category. It disposes the icons now shown and creates one
        /// ItemSubPanel per matching icon, three to a row. It marks the icon matching OldSubTag and
        /// scrolls it into view. The custom scrollbar is reset to 0 and shown only if the icons
        /// overflow SubPan. IsFirst is passed only by AfreshLoc.
        /// </summary>
        private void GoToSub(int tag,bool IsFirst=false)
        {          
            int i = 0;
            OldItemSubPan = null;
            foreach (Control Isp in SubItemList)
            {
                Isp.Dispose();
            }
            SubItemList.Clear();
            vScrollBarEx1.Visible = false;
            vScrollBarEx1.Value = 0;
            foreach (ProfileIcon iconProfile in LookUpSub(tag))
            {
                ItemSubPanel Isp = new ItemSubPanel(iconProfile);//Tag存的是图片上的Id
                Isp.Parent = this.SubPan;              
                // Child positions inside an auto-scrolling panel are relative to the current view,
                // so the scroll offset is subtracted. Example: index 4 is row 1, column 1, so Top
                // = height - offset and Left = width + 5. Columns 1 and 2 get a 5-pixel gap;
                // column 0 starts at 0.
                Isp.Top = (i / 3) * Isp.Height - SubPan.VerticalScroll.Value;
                if ((i % 3) == 0)
                    Isp.Left = (i % 3) * Isp.Width;
                else
                    Isp.Left = (i % 3) * Isp.Width + 5;

                Isp.MouseEnter += new EventHandler(Isp_MouseEnter);
                Isp.MouseLeave += new EventHandler(Isp_MouseLeave);
                Isp.MouseDown += new MouseEventHandler(Isp_MouseDown);
                Isp.MouseUp += new MouseEventHandler(Isp_MouseUp);
                Isp.MouseHover += new EventHandler(SubPan_MouseHover);
                SubTip.SetToolTip(Isp, "adsvedfd");
                // The Tag, read as an int, is compared with the remembered icon Id. The match is
                // highlighted and kept in OldItemSubPan for scrolling below.
                if ((int)Isp.Tag == OldSubTag)
                {
                    Isp.SubState = SubState.PitchOn;
                    OldItemSubPan = Isp;
                }
                SubItemList.Add(Isp);
                // Checked for every icon, but later icons sit lower, so the result for the last
                // icon sets the final visibility.
                if (Isp.Top + Isp.Height > SubPan.Height)
                {
                    vScrollBarEx1.BringToFront();
                    vScrollBarEx1.Minimum = 0;
                    vScrollBarEx1.Maximum = SubPan.VerticalScroll.Maximum;
                    vScrollBarEx1.LargeChange = SubPan.VerticalScroll.LargeChange;
                    vScrollBarEx1.Visible = true;
                }
                else
                {
                     vScrollBarEx1.Visible = false;
                }
             
                i++;
            }
            if (OldItemSubPan != null)
            {  
                int top = OldItemSubPan.Top;
                SubPan.ScrollControlIntoView(OldItemSubPan);
                // AutoScrollPosition reads back as a negative offset, so it is negated to get the
                // scrollbar Value.
                vScrollBarEx1.Value = -(SubPan.AutoScrollPosition.Y);
                // Only when called from AfreshLoc, and only if the scroll left the icons in place
                // (they had no windows yet), each icon is also moved up by the scroll offset.
                if (IsFirst && OldItemSubPan.Top == top)
                {
                    foreach (var itemSub in SubItemList)
                    {
                        itemSub.Top = itemSub.Top - ((-SubPan.AutoScrollPosition.Y));
                    }
                }               
            }
        }

        /// <summary>
        /// Passes the icon's data to SubClick subscribers. It then goes up three parents (SubPan,
        /// this control, then this control's parent) and closes that parent as a ProFiles, so this
        /// control must sit directly inside a ProFiles.
        /// </summary>
        private void Isp_MouseUp(object sender, MouseEventArgs e)
        {
            ItemSubPanel Isp = (ItemSubPanel)sender;
            if (SubClick != null)
            {
                SubClick(Isp.ProfileIconR);
            }
            ProFiles profiles = (ProFiles)Isp.Parent.Parent.Parent;
            profiles.Close();
        }
        /// <summary>
        /// Marks the pressed icon as chosen and writes its Id straight to the field, which avoids
        /// the property setter's grid rebuild. It then clears the look of the previous choice.
        /// </summary>
        private void Isp_MouseDown(object sender, MouseEventArgs e)
        {
            ItemSubPanel Isp = (ItemSubPanel)sender;
            Isp.SubState = SubState.PitchOn;
            _OldSubTag = (int)Isp.Tag;
            if (OldItemSubPan != null)
                OldItemSubPan.SubState = SubState.MouLeave;
            OldItemSubPan = Isp;
        }

        /// <summary>
        /// A chosen icon keeps its PitchOn look when the cursor leaves; other icons return to
        /// normal, and the tooltip is switched off.
        /// </summary>
        private void Isp_MouseLeave(object sender, EventArgs e)
        {
            ItemSubPanel Isp = (ItemSubPanel)sender;
            SubTip.Active = false;
            if (Isp.SubState != SubState.PitchOn)
                Isp.SubState = SubState.MouLeave;     
        }

        /// <summary>
        /// Focusing SubPan and scrolling this icon into view makes a partly hidden icon fully
        /// visible. The description tooltip is placed just below the icon.
        /// </summary>
        private void Isp_MouseEnter(object sender, EventArgs e)
        {
            ItemSubPanel Isp = (ItemSubPanel)sender;
            Isp.Parent.Focus();//更新滚动条
            SubPan.ScrollControlIntoView(Isp);
            SubTip.Active = true;
            // Mono's ToolTip.Show casts the control's top level to a Form; in the drop-down it is
            // the ToolStripDropDown, so there the description is not shown.
            try { SubTip.Show(Isp.ProfileIconR.Description, Isp, new Point(0, Isp.Height)); }
            catch (InvalidCastException) { }
            if (Isp.SubState != SubState.PitchOn)
                Isp.SubState = SubState.MouOn;
        }
        /// <summary>
        /// After the 500 ms hold delay, starts the repeating DownTim. DownTimB keeps ticking until
        /// release, which only re-enables DownTim.
        /// </summary>
        private void DownTimB_Tick(object sender, EventArgs e)
        {
            DownTim.Enabled = true;
        }

        /// <summary>
        /// Starts the repeating step after the 500 ms hold delay; UpTimB itself keeps running until
        /// MouseUp, MouseLeave or the list end.
        /// </summary>
        private void UpTimB_Tick(object sender, EventArgs e)
        {
            UpTim.Enabled = true;
        }

        private void SubPan_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the custom scrollbar the same height as SubPan, which ItemMenuAdd resizes
            // along with the control.
            vScrollBarEx1.Height = SubPan.Height; 
        }

        /// <summary>
        /// When the scrollbar lets go of the mouse, SubPan is scrolled to the bar's Value. The next
        /// two handlers copy the other way, from SubPan's scroll to the bar.
        /// </summary>
        private void vScrollBarEx1_MouseCaptureChanged(object sender, EventArgs e)
        {
            SubPan.AutoScrollPosition = new System.Drawing.Point(0, vScrollBarEx1.Value); 
        }

        private void SubPan_MouseCaptureChanged(object sender, EventArgs e)
        {
            vScrollBarEx1.Value = SubPan.VerticalScroll.Value;  
        }

        private void SubPan_MouseHover(object sender, EventArgs e)
        {
            vScrollBarEx1.Value = SubPan.VerticalScroll.Value;  
        }

        private void CustBtn_Load_1(object sender, EventArgs e)
        {
        }

        private void CustBtn_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Loads EnIp's category once the row has been hovered for 300 ms. While a wheel scroll is
        /// pending, the timer stays on and retries every 300 ms. The load then happens on the first
        /// tick after a mouse move clears IsMouseWheel, unless MouseLeave stops the timer first.
        /// </summary>
        private void SubLoadTim_Tick(object sender, EventArgs e)
        {
            if (!IsMouseWheel)
            {
                GoToSub(EnIp.CategoryId);
                SubLoadTim.Enabled = false;
            }
        }
    }
}
