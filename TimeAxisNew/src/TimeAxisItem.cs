/*
 * A WinForms control that draws one timeline clip and lets the user drag it or stretch it by
 * either edge. Paint draws a textured bar with end caps, a thumbnail and a caption that depend on
 * the SourceType, and it also sets the edge grab zones LeftRect and RightRect that the mouse
 * handlers test. MouseMove sets the pointer shape, and OnMouseDown reads it: the default pointer
 * makes a press a drag candidate, and the resize pointer makes it a stretch and records baseline
 * times. During a stretch, Vi_SizeChanged turns the new pixels into StartTime/EndTime and
 * ClampToNeighbours snaps the clip off any sibling it overlaps. When SetVideoEndTime is not -1,
 * the head and tail trim amounts VDateS/VDateE are also updated, and out-of-range results are
 * rolled back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

namespace TimeAxisNew
{
    using TimeAxisControl;
    /// <summary>
    /// One clip on the timeline. Its pixel position and its StartTime/EndTime describe the same
    /// span, and stretching keeps them in step through Vi_SizeChanged. Its parent must be a
    /// PictureBox that holds only TimeAxisItem controls, and that PictureBox must sit two levels
    /// below a TimeAxisView. Otherwise the casts in ClampToNeighbours, GetDate and Vi_SizeChanged throw
    /// InvalidCastException.
    /// </summary>
    public class TimeAxisItem : System.Windows.Forms.UserControl
    {
        #region Enums

        /// <summary>
        /// Selects the paint branch. Image clips are drawn with the video brushes, and Item has no
        /// paint branch; MouseMove puts it on the drag payload to mark a clip dragged from the
        /// track. Text is the default value of an unset field.
        /// </summary>
        public enum SourceType
        {
            Text,
            Video,
            Image,
            Tran,
            Audio,
            Item
        }

        #endregion

        #region Fields

        private ToolTip toolTipMsg;

        private string thumiPath;//缩略图路径
        private Guid id;//唯一标识ID
        private int index;//唯一标识
        private Image dorpImage;//要拖动的图片
        private long videoLength;//媒体长度
        private string filePath;//元素本身路径
        private SourceType sourcetype;//类型
        private string text;
        /// <summary>
        /// Edge grab zones, rebuilt from the current width on each paint: 16 px for Video/Image, 10
        /// px for Text/Tran and 14 px for Audio. They stay empty until the first paint, so no
        /// stretch can start before then. On a video clip narrower than 32 px the two zones
        /// overlap.
        /// </summary>
        private Rectangle LeftRect, RightRect;
        internal Image Thumbnailimage;//自定义的图片显示
        /// <summary>
        /// Only X is used. It is the press position inside the control. During a left stretch the
        /// control moves under the pointer, so e.X - MovePos.X is the change since the previous
        /// move event: press at 5, move 3 px right, and e.X 8 gives a delta of 3.
        /// </summary>
        private Point MovePos;

        /// <summary>
        /// StartTime and EndTime as they were at the press. The trim formulas and the rollbacks in
        /// MouseMove measure from these.
        /// </summary>
        private long YStartDate, YEndDate;//按左右键拉伸
        /// <summary>
        /// YRight records Right at a left-edge press. YGrabRight is the pointer's distance from the
        /// right edge at a right-edge press.
        /// </summary>
        private int YRight, YGrabRight;
        private bool isCutGet = false;
        private bool isSelected = false;
        private long startTime = 0;
        private long endTime = 0;
        /// <summary>
        /// The trim settings. SetVideoEndTime == -1 means free stretching. Any other value,
        /// including the default 0, turns on trim mode, where stretching is limited by
        /// VDateS/VDateE and VideoLength.
        /// </summary>
        private long setVideoStartTime = 0;
        private long setVideoEndTime = 0;

        /// <summary>
        /// The edge being stretched. Both flags can be set at once when the zones overlap on a
        /// narrow clip.
        /// </summary>
        private bool IsLeftRect = false;
        private bool IsRightRect = false;

        /// <summary>
        /// VDateS/VDateE are the amounts, in timeline units, trimmed from the head and tail of the
        /// media. A value of 0 means that end has nothing left to extend into. YDateS/YDateE are
        /// their values at the press.
        /// </summary>
        private long VDateS = 0;
        private long VDateE = 0;
        private long YDateS = 0;
        private long YDateE = 0;

        /// <summary>
        /// True while an edge stretch is running. A press on an edge zone sets it, and MouseUp or a
        /// snap in ClampToNeighbours clears it.
        /// </summary>
        private bool IsMoveMouseDown = false;//选中标记
        /// <summary>
        /// Allows a drag to start. A press on the clip body sets it, and starting a stretch or
        /// MouseUp clears it, so each drag needs a fresh press.
        /// </summary>
        private bool IsDropItem = true;

        private int changeWidth = 0;

        #endregion

        #region Constructors(and Destructor)

        public TimeAxisItem()
        {
            // Selectable lets the control take focus. Double buffering keeps the per-paint bitmap
            // copy from flickering.
            this.InitializeComponent();
            this.SetStyle(ControlStyles.Selectable |ControlStyles.AllPaintingInWmPaint 
                | ControlStyles.DoubleBuffer  | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip, so disposing it also disposes toolTipMsg.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup. Load, SizeChanged, Paint, MouseMove and MouseUp are wired as events
        /// here, while mouse down, enter and leave are handled through overrides further down.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTipMsg = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            // 
            // toolTipMsg
            // 
            this.toolTipMsg.AutoPopDelay = 5000;
            this.toolTipMsg.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.toolTipMsg.InitialDelay = 10;
            this.toolTipMsg.ReshowDelay = 100;
            // 
            // TimeAxisItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Name = "TimeAxisItem";
            this.Size = new System.Drawing.Size(150, 70);
            this.Load += new System.EventHandler(this.TimeAxisItem_Load);
            this.SizeChanged += new System.EventHandler(this.TimeAxisItem_SizeChanged);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.TimeAxisItem_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.TimeAxisItem_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.TimeAxisItem_MouseUp);
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// One texture brush per type and state, created for each instance. N brushes paint the
        /// normal look and D brushes the selected look, as Paint chooses them.
        /// </summary>
        TextureBrush mytexturebrushVideoN = new TextureBrush(Resource1.vidvideo_zh_01);
        TextureBrush mytexturebrushVideoD = new TextureBrush(Resource1.vidvideo_zh_02);
        TextureBrush mytexturebrushAudioN = new TextureBrush(Resource1.audio_zo_01);
        TextureBrush mytexturebrushAudioD = new TextureBrush(Resource1.audio_zo_02);
        TextureBrush mytexturebrushTranN = new TextureBrush(Resource1.Transitions_zh_01);
        TextureBrush mytexturebrushTranD = new TextureBrush(Resource1.Transitions_zh_02);
        TextureBrush mytexturebrushTextN = new TextureBrush(Resource1.text_zh_01);
        TextureBrush mytexturebrushTextD = new TextureBrush(Resource1.text_zh_02);

        /// <summary>
        /// isChange becomes true after any stretch move and is reset by each press.
        /// isLeftK/isRightK choose the active cap images for Video and Audio; a stretch of that
        /// edge sets them, and hitting the media boundary in trim mode clears them.
        /// </summary>
        public bool isChange = false;
        public bool isLeftK = false;
        public bool isRightK = false;
        /// <summary>
        /// 设置鼠标
        /// </summary>
        /// <param name="cursor"></param>
        /// <param name="hotPoint"></param>
        public void SetCursor(Bitmap cursor, Point hotPoint)
        {
            // Builds a canvas of (2W - hotX) by (2H - hotY) and draws the cursor image at (W -
            // hotX, H - hotY), which puts the hot point at pixel (W, H). For a 32x32 image with
            // hot point (16,16), the canvas is 48x48, the image sits at (16,16) and the hot point
            // lands at (32,32).
            int nHalfCursorWidth = hotPoint.X;
            int nHalfCursorHeight = hotPoint.Y;
            Bitmap bmp = new Bitmap(cursor.Width * 2 - nHalfCursorWidth, cursor.Height * 2 - nHalfCursorHeight);
            Graphics g = Graphics.FromImage(bmp);
            g.Clear(System.Drawing.Color.FromArgb(0, 0, 0, 0));//背景透明
            g.DrawImage(cursor, cursor.Width - nHalfCursorWidth, cursor.Height - nHalfCursorHeight, cursor.Width, cursor.Height);

            // The pointer is built from an icon handle of the canvas. The graphics and bitmap are
            // released after the Cursor is created.
            this.Cursor = new Cursor(bmp.GetHicon());
            g.Dispose();
            bmp.Dispose();
        }

        public string ThumiPath
        {
            get { return thumiPath; }
            set { thumiPath = value; }
        }

        public Guid Id
        {
            get { return id; }
            set { id = value; }
        }

        /// <summary>
        /// 是否开始裁剪获取缩略图
        /// </summary>
        public bool IsCutGet
        {
            get { return isCutGet; }
            set { isCutGet = value; }
        }

        public int Index
        {
            get { return index; }
            set { index = value; }
        }

        /// <summary>
        /// 拖动的图片
        /// </summary>
        public Image DorpImage
        {
            get { return dorpImage; }
            set { dorpImage = value; }
        }

        /// <summary>
        /// 媒体长度
        /// </summary>
        public long VideoLength
        {
            get { return videoLength; }
            set { videoLength = value; }
        }

        public string FilePath
        {
            get { return filePath; }
            set { filePath = value; }
        }

        public bool IsSelected
        {
            get { return isSelected; }
            // Selection changes the brush and caps, so the setter repaints at once. The same
            // applies to the other setters below that call Refresh.
            set { isSelected = value; Refresh(); }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        public long StartTime
        {
            get { return startTime; }
            set { startTime = value; }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        public long EndTime
        {
            get { return endTime; }
            set { endTime = value; }
        }

        /// <summary>
        /// 过滤指定视频片段的开始时间
        /// </summary>
        public long SetVideoStartTime
        {
            get { return setVideoStartTime; }
            set { setVideoStartTime = value; Refresh(); }
        }

        /// <summary>
        /// 播放时间
        /// </summary>
        public long SetVideoEndTime
        {
            // Setting -1 switches trim mode off for later stretches, as MouseMove checks this
            // value on each move.
            get { return setVideoEndTime; }
            set { setVideoEndTime = value; Refresh(); }
        }


        /// <summary>
        /// 元素类型
        /// </summary>
        public SourceType GetItemType
        {
            get { return sourcetype; }
            set { sourcetype = value; }
        }

        /// <summary>
        /// Used both as the drawn caption and as the tooltip text.
        /// </summary>
        public string Caption
        {
            get { return text; }
            set { text = value; Refresh(); }
        }

        /// <summary>
        /// Outside access to the tail and head trim amounts that MouseMove maintains. The setters
        /// repaint.
        /// </summary>
        public long SetVDateE
        {
            get { return VDateE; }
            set { VDateE = value; Refresh(); }
        }

        public long SetVDateS
        {
            get { return VDateS; }
            set { VDateS = value; Refresh(); }
        }

        #endregion

        #region Events


        private void TimeAxisItem_Load(object sender, EventArgs e)
        {
            // Forces the clip height to 70 when the control loads, whatever height it was given
            // before.
            this.Height = 70;
        }

        /// <summary>
        /// Unlike the default constructor, this one leaves out the Selectable style. It also starts
        /// the clip hidden and uses the same image as both the thumbnail and the drag image.
        /// </summary>
        public TimeAxisItem(Image image, string text, SourceType type, long length, string sfilePath, Guid gid, string sthumiPath)
        {
            InitializeComponent();

            this.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.OptimizedDoubleBuffer, true);
            this.Thumbnailimage = image;
            this.DorpImage = image;
            this.Caption = text;
            this.GetItemType = type;
            this.Visible = false;
            this.VideoLength = length;
            this.FilePath = sfilePath;
            this.id = gid;
            this.ThumiPath = sthumiPath;
        }

        /// <summary>
        /// Draws everything onto an offscreen bitmap of the control's size and copies it to the
        /// screen in one call. The layout is texture fill, then a left cap at x 0, then a right cap
        /// ending at the right border, then the thumbnail and caption if there is room.
        /// </summary>
        private void TimeAxisItem_Paint(object sender, PaintEventArgs e)
        {
            Bitmap DrawBt = new Bitmap(this.Width, this.Height);
            Graphics MyGp = Graphics.FromImage(DrawBt);
            Graphics e2gp = e.Graphics;

            Font DrawFont = new Font("Microsoft Sans Serif", 9f);
            SolidBrush BlackSB = new SolidBrush(Color.Black);

            SizeF captionSize = e2gp.MeasureString(Caption, DrawFont);

            Rectangle thumbnailRect;

            Bitmap cap = null;
            if (this.Width > 0)
            {
                // Video and Image share this branch. Only Video switches its caps with
                // isLeftK/isRightK; Image always uses the w01 caps when not selected and the w04
                // caps when selected.
                if (GetItemType == SourceType.Video || GetItemType == SourceType.Image)
                {
                    LeftRect = new Rectangle(0, 0, 16, this.Height);
                    RightRect = new Rectangle(DrawBt.Width - 16, 0, 16, this.Height);
                    if (!IsSelected)
                    {
                        if (GetItemType == SourceType.Video)
                        {
                            MyGp.FillRectangle(this.mytexturebrushVideoN, 0, 0, DrawBt.Width, DrawBt.Height);
                            cap = isLeftK ? Resource1.video_beij_w01 : Resource1.video_beij_w03;
                            MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                            cap = isRightK ? Resource1.video_you_w01 : Resource1.video_you_w03;
                            MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                        }
                        else
                        {
                            MyGp.FillRectangle(this.mytexturebrushVideoN, 0, 0, DrawBt.Width, DrawBt.Height);
                            cap = Resource1.video_beij_w01;
                            MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                            cap = Resource1.video_you_w01;
                            MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                        }
                    }
                    else
                    {
                        if (GetItemType == SourceType.Video)
                        {
                            MyGp.FillRectangle(this.mytexturebrushVideoD, 0, 0, DrawBt.Width, DrawBt.Height);
                            cap = isLeftK ? Resource1.video_beij_w02 : Resource1.video_beij_w04;
                            MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                            cap = isRightK ? Resource1.video_you_w02 : Resource1.video_you_w04;
                            MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                        }
                        else
                        {
                            MyGp.FillRectangle(this.mytexturebrushVideoD, 0, 0, DrawBt.Width, DrawBt.Height);  

                            cap = Resource1.video_beij_w04;
                            MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                            cap = Resource1.video_you_w04;
                            MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                        }
                    }
                    // The default layout is a 50x50 thumbnail at (19,10) with the caption at x 80.
                    // The caption is shown only when the width is at least 70 plus the caption
                    // width. For a caption 60 px wide, that means 130.
                    thumbnailRect = new Rectangle(19, 10, 50, 50);
                    if (this.Width < (thumbnailRect.Width + 20 + (int)captionSize.Width))
                    {
                        if (Thumbnailimage != null)
                        {
                            if (this.Width >= 55)
                            {
                                // Without room for the caption, only the thumbnail is drawn. At
                                // width 100 it is placed at x (100 - 30) / 2 = 35. Below width 55
                                // it is squeezed to width - 20 starting at x 16, so a width of 40
                                // gives a 20 px wide thumbnail.
                                thumbnailRect = new Rectangle((this.Width - 30 ) / 2, 10, 50, 50);
                            }
                            else
                            {
                                thumbnailRect = new Rectangle(16, 10, this.Width - 20, 50);
                            }
                            MyGp.DrawImage(Thumbnailimage, thumbnailRect);
                        }
                    }
                    else
                    {
                        if (Thumbnailimage != null)
                        {
                            MyGp.DrawImage(Thumbnailimage, thumbnailRect);
                            MyGp.DrawString(Caption, DrawFont, BlackSB, new Point(80, (this.Height - (int)captionSize.Height) / 2));
                        }
                    }
                }

                // Text and Tran use the same smaller layout: a 14x25 thumbnail at (12,2), the
                // caption at x 30 in a 7 pt font, and 10 px grab zones.
                if (GetItemType == SourceType.Text)
                {
                    LeftRect = new Rectangle(0, 0, 10, this.Height);
                    RightRect = new Rectangle(DrawBt.Width - 10, 0, 10, this.Height);

                    if (!IsSelected)
                    {
                        MyGp.FillRectangle(this.mytexturebrushTextN, 0, 0, DrawBt.Width, DrawBt.Height);
                        cap = Resource1.text_z_m01;
                        MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                        cap = Resource1.text_you_m01;
                        MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                    }
                    else
                    {
                        MyGp.FillRectangle(this.mytexturebrushTextD, 0, 0, DrawBt.Width, DrawBt.Height);
                        cap = Resource1.text_z_m02;
                        MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                        cap = Resource1.text_you_m02;
                        MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                    }

                    thumbnailRect = new Rectangle(12, 2, 14, 25);
                    DrawFont.Dispose();
                    BlackSB.Dispose();
                    // The font is replaced with a 7 pt one and captionSize is measured again, so
                    // the fit test below uses the font the caption will actually be drawn in.
                    DrawFont = new Font("Microsoft Sans Serif", 7f);
                    BlackSB = new SolidBrush(Color.Black);
                    captionSize = e2gp.MeasureString(Caption, DrawFont);
                    if (this.Width < (thumbnailRect.Width + 20 + (int)captionSize.Width))
                    {
                        if (Thumbnailimage != null)
                        {
                            // Below width 32 the thumbnail is squeezed to width - 18 starting at x
                            // 9. At width 32 or more it is moved to (width - 20) / 2.
                            if (this.Width >= 32)
                            {
                                thumbnailRect = new Rectangle((this.Width - 20 ) / 2, 2, 14, 25);
                            }
                            else
                            {
                                thumbnailRect = new Rectangle(9,2,this.Width - 18,25);
                            }
                            MyGp.DrawImage(Thumbnailimage, thumbnailRect);
                        }
                    }
                    else
                    {
                        if (Thumbnailimage != null)
                        {
                            MyGp.DrawImage(Thumbnailimage, thumbnailRect);
                            MyGp.DrawString(Caption, DrawFont, BlackSB, new Point(30, (this.Height - (int)captionSize.Height) / 2));
                        }
                    }
                }

                if (GetItemType == SourceType.Tran)
                {
                    LeftRect = new Rectangle(0, 0, 10, this.Height);
                    RightRect = new Rectangle(DrawBt.Width - 10, 0, 10, this.Height);

                    if (!isSelected)
                    {
                        MyGp.FillRectangle(this.mytexturebrushTranN, 0, 0, DrawBt.Width, DrawBt.Height);

                        cap = Resource1.Transitions_z_m01;
                        MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                        cap = Resource1.Transitions_y_m01;
                        MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                    }
                    else
                    {
                        MyGp.FillRectangle(this.mytexturebrushTranD, 0, 0, DrawBt.Width, DrawBt.Height);
                        cap = Resource1.Transitions_z_m02;
                        MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                        cap = Resource1.Transitions_y_m02;
                        MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                    }
                    thumbnailRect = new Rectangle(12, 2, 14, 25);
                    DrawFont.Dispose();
                    DrawFont = new Font("Microsoft Sans Serif", 7f);
                    captionSize = e2gp.MeasureString(Caption, DrawFont);
                    BlackSB.Dispose();
                    BlackSB = new SolidBrush(Color.Black);

                    if (this.Width < (thumbnailRect.Width + 20 + (int)captionSize.Width))
                    {
                        if (Thumbnailimage != null)
                        {
                            if (this.Width >= 32)
                            {
                                thumbnailRect = new Rectangle((this.Width - 20) / 2, 2, 14, 25);
                            }
                            else
                            {
                                thumbnailRect = new Rectangle(9, 2, this.Width - 18, 25);
                            }
                            MyGp.DrawImage(Thumbnailimage, thumbnailRect);
                        }
                    }
                    else
                    {
                        if (Thumbnailimage != null)
                        {
                            MyGp.DrawImage(Thumbnailimage, thumbnailRect);
                            MyGp.DrawString(Caption, DrawFont, BlackSB, new Point(30, (this.Height - (int)captionSize.Height) / 2));
                        }
                    }
                }

                // Audio draws no thumbnail. Its caption stays in the 9 pt font and is centered.
                if (GetItemType == SourceType.Audio)
                {
                    LeftRect = new Rectangle(0, 0, 14, this.Height);
                    RightRect = new Rectangle(this.Width - 14, 0, 14, this.Height);
                    if (!isSelected)
                    {
                        MyGp.FillRectangle(this.mytexturebrushAudioN, 0, 0, DrawBt.Width, DrawBt.Height);

                        cap = isLeftK ? Resource1.Audio_z_m02 : Resource1.Audio_z_m04;
                        MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                        cap = isRightK ? Resource1.Audio_you_m02 : Resource1.Audio_you_m04;
                        MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                    }
                    else
                    {
                        MyGp.FillRectangle(this.mytexturebrushAudioD, 0, 0, DrawBt.Width, DrawBt.Height);
                        cap = isLeftK ? Resource1.Audio_z_m01 : Resource1.Audio_z_m03;
                        MyGp.DrawImage(cap, new Rectangle(0, 0, cap.Width, cap.Height));
                        cap = isRightK ? Resource1.Audio_you_m01 : Resource1.Audio_you_m04;
                        MyGp.DrawImage(cap, new Rectangle(DrawBt.Width - cap.Width, 0, cap.Width, cap.Height));
                    }
                    // For width 200 and a caption 60 px wide, the caption starts at x 70.
                    MyGp.DrawString(Caption, DrawFont, BlackSB, new Point((this.Width - (int)captionSize.Width) / 2, (this.Height - (int)captionSize.Height) / 2));
                }
            }

            e2gp.DrawImage(DrawBt, 0, 0, this.Width, this.Height);
            MyGp.Dispose();
            DrawBt.Dispose();
            if (cap != null)
                cap.Dispose();
            DrawFont.Dispose();
            BlackSB.Dispose();
        }

        private void TimeAxisItem_SizeChanged(object sender, System.EventArgs e)
        {
            // Repainting on resize also rebuilds LeftRect/RightRect, so the grab zones follow the
            // new right edge.
            Refresh();
        }

        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseDown(e);
            isChange = false;
            // MouseMove sets the pointer before any press, so the pointer shape chooses the mode.
            // The default pointer makes the press a drag candidate, and the resize pointer starts
            // an edge stretch.
            if (this.Cursor == Cursors.Default)
            {
                OldPoint = e.Location;

                IsDropItem = true;
            }
            else
            {
                if (e.Y > -1)
                {
                    this.IsMoveMouseDown = true;
                    // A left-edge press saves the baselines that the trim formulas and rollbacks
                    // in MouseMove measure from.
                    if (LeftRect.Contains(e.X, e.Y))
                    {
                        IsLeftRect = true;
                        YRight = this.Right;
                        YStartDate = this.StartTime;
                        YEndDate = EndTime;
                        YDateS = VDateS;
                        YDateE = VDateE;
                    }
                    if (RightRect.Contains(e.X, e.Y))
                    {
                        IsRightRect = true;
                        // YGrabRight is the distance from the press point to the right edge, so the
                        // width keeps that offset. For example, a width of 200 pressed at x 190
                        // gives YGrabRight 10, and moving to x 250 gives width 260.
                        YGrabRight = this.Width - e.X;
                        YStartDate = this.StartTime;
                        YEndDate = EndTime;
                        YDateS = VDateS;
                        YDateE = VDateE;
                    }
                    MovePos.X = e.X;
                }
            }
        }
        /// <summary>
        /// Press location for a drag candidate. The starting value (0,0) counts as "no press
        /// recorded", so no drag starts before the first body press.
        /// </summary>
        Point OldPoint;
        private void TimeAxisItem_MouseMove(object sender, MouseEventArgs e)
        {
            // Runs on every move, even during a stretch, so the pointer shape always matches the
            // zone under it.
            if (LeftRect.Contains(e.X, e.Y) || RightRect.Contains(e.X, e.Y))
            {
                this.Cursor = Cursors.SizeWE;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
            #region 拖动
            // A drag starts only when no stretch is running, the pointer is over the body, a body
            // press was recorded, the left button is held and the pointer has moved away from the
            // press point.
            if (!IsMoveMouseDown && this.Cursor == Cursors.Default && IsDropItem)
            {
                if (e.Location != OldPoint && OldPoint != new Point(0, 0))
                {
                    if (e.Button == MouseButtons.Left)
                    {
                            #region 被拖动的结构
                            // The payload carries a snapshot of the clip, the clip itself, and PX,
                            // the pointer's x within the clip, so the drop target can place the
                            // clip by its grab point. sourcetype Item and VideoTimeLenght -1 mark
                            // it as an existing clip and not new media.
                            DorpStructR dragStruct = new DorpStructR();
                            Bitmap snapshot = new Bitmap(this.Width, this.Height);
                            DrawToBitmap(snapshot, DisplayRectangle);
                            dragStruct.caption = this.Caption;
                            dragStruct.dorpImage = snapshot;
                            dragStruct.DorpTimeAxisItem = this;
                            dragStruct.PX = e.X;
                            dragStruct.sourcetype = SourceType.Item;
                            dragStruct.VideoTimeLenght = -1;

                            // The drop target must ask for the "DragItem" format to get this
                            // payload.
                            DataObject dataObj = new DataObject("DragItem", dragStruct);
                            #endregion
                        if (snapshot != null)
                         {
                            // DoDragDrop blocks until the drop finishes or is cancelled.
                            DoDragDrop(dataObj, DragDropEffects.Move);
                         }
                    }
                }
            }
            #endregion
            // The geometry at the start of this move event. The trim rollbacks below restore it.
            int oldLeft = 0, oldWidth = 0;
            if (IsMoveMouseDown)
            {
                // Once a stretch has moved, no drag can start until a new body press.
                IsDropItem = false;
                if (IsLeftRect)
                {
                    oldLeft = this.Left;
                    oldWidth = this.Width;

                    // The left edge may not pass x 0 of the track, and the width may not drop
                    // below 8 px.
                    if (this.Left + e.X - MovePos.X < 0)
                    {
                        return;
                    }
                    if (this.Width - (e.X - MovePos.X) < 8)
                    {
                        return;
                    }
                    // Free mode. Left and Width change by the same delta, so the right edge stays
                    // fixed. Left 100 and Width 200 with a delta of -20 give Left 80 and Width
                    // 220, and the right edge stays at 300.
                    if (SetVideoEndTime == -1)//当没有截取时
                    {
                        this.Left += e.X - MovePos.X;
                        this.Width -= e.X - MovePos.X;
                    }
                    else
                    {
                        // In trim mode with no head left (VDateS 0), moving the left edge further
                        // left is refused and the left cap goes back to its idle look.
                        if (VDateS == 0 && e.X - MovePos.X < 0)
                        {
                            if (isLeftK)
                            {
                                isLeftK = false;
                                Refresh();
                            }
                            return;
                        }
                        this.Left += e.X - MovePos.X;
                        this.Width -= e.X - MovePos.X;
                    }
                    // Marks the left edge as active so its cap is drawn in the active look.
                    if (!isLeftK)
                    {
                        isLeftK = true;
                        Refresh();
                    }
                    // StartTime/EndTime must be recomputed from the new pixels before ClampToNeighbours
                    // runs, because the overlap test compares times, not pixels.
                    Vi_SizeChanged();
                }

                if (IsRightRect)
                {
                    oldLeft = this.Left;
                    oldWidth = this.Width;

                    // The right edge keeps the press offset (YGrabRight). A move that would make
                    // the width under 8 px is ignored.
                    if (e.X + YGrabRight < 8)
                    {
                        return;
                    }
                    if (SetVideoEndTime == -1)//当没有截取时
                    {
                        this.Width = e.X + YGrabRight;
                    }
                    else
                    {
                        // In trim mode with no tail left (VDateE 0), growing the clip is refused
                        // and the right cap goes back to its idle look.
                        if (VDateE == 0 && e.X + YGrabRight > this.Width)
                        {
                            if (isRightK)
                            {
                                isRightK = false;
                                Refresh();
                            }
                            return;
                        }
                        this.Width = e.X + YGrabRight;

                        #region
                        // A first estimate of the tail trim from the pixel travel since the press.
                        // With YDateE 100, a move of +10 px and a 4 px step below zoom 6, GetDate
                        // gives 25, so VDateE becomes 75. The time-based formula further down
                        // replaces this value unless a snap ends the move first.
                        VDateE = YDateE - GetDate(e.X - MovePos.X);//这种方法给出的日期能达到精度的要求
                        if (VDateE < 0)
                            VDateE = 0;
                        #endregion
                    }
                    changeWidth = e.X + MovePos.X;
                    if (!isRightK)
                    {
                        isRightK = true;
                        Refresh();
                    }
                    Vi_SizeChanged();
                }

                // After snapping to a neighbour, ClampToNeighbours has already ended the stretch, so in
                // trim mode the trim update below is skipped for this move.
                if (ClampToNeighbours() && SetVideoEndTime != -1)//判断不能重叠
                {
                    return;
                }
                if (SetVideoEndTime != -1)//当截取时
                {
                    if (IsLeftRect)
                    {
                        // The head trim grows by how far the start moved later since the press.
                        // With YStartDate 1000, StartTime 1030 and YDateS 20, VDateS becomes 50.
                        // If the start instead moves to 960, VDateS becomes -20 and the rollback
                        // below undoes the move.
                        VDateS = (StartTime - YStartDate) + YDateS;
                    }
                    if (IsRightRect)
                    {
                        // The tail trim grows by how far the end moved earlier since the press.
                        VDateE = (YEndDate - EndTime) + YDateE;
                    }

                    // Rollbacks restore the pixel position captured at the start of this move.
                    // Cases: the start moved earlier than the media's head, the span exceeds the
                    // media length, or the span is empty.
                    if (VDateS < 0)
                    {
                        startTime = YStartDate;
                        this.Left = oldLeft;
                        this.Width = oldWidth;
                        VDateS = 0;
                    }

                    // The span may not be longer than the media. The end time and the geometry
                    // return to their earlier values, and VDateE is set to 0.
                    if ((endTime - startTime) > VideoLength)
                    {
                        endTime = YEndDate;
                        this.Left = oldLeft;
                        this.Width = oldWidth;
                        VDateE = 0;
                    }

                    // An empty or inverted span restores both times and the geometry, and sets
                    // both trims to 0.
                    if ((endTime - startTime) <= 0)
                    {
                        startTime = YStartDate;
                        endTime = YEndDate;
                        this.Left = oldLeft;
                        this.Width = oldWidth;
                        VDateS = 0;
                        VDateE = 0;
                    }
                    Refresh();
                    // The start's offset from the press baseline. It is written to the field
                    // directly, so it does not repaint again.
                    setVideoStartTime = (startTime - YStartDate);
                }
                this.isChange = true ;
            }
        }

        #endregion
        protected override void OnMouseEnter(System.EventArgs e)
        {
            base.OnMouseEnter(e);
            // A clip taken off its track while the pointer rests on it (a project opened over it)
            // still gets the pointer's entry, and Mono's ToolTip fails on a control with no form.
            if (Parent != null)
                toolTipMsg.Show(Caption, this);
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            // Hides the tooltip shown on entry.
            toolTipMsg.Hide(this);
        }

        /// <summary>
        /// Makes two passes over the sibling clips in the parent track. The first checks whether
        /// this clip's start lies strictly inside a sibling's time span; if so it snaps the start
        /// to that sibling's end and moves Left to the sibling's Right, shrinking the width so the
        /// right edge stays where it is. The second pass does the same for the end, pulling the
        /// right edge back to the sibling's Left. The first match ends the stretch and returns
        /// true. Touching spans (start equal to a sibling's end) do not count, and only the two
        /// endpoints are tested. For example, with a sibling at 100..200 whose Right is 300 px, a
        /// start of 150 becomes 200 and Left becomes 300.
        /// </summary>
        private bool ClampToNeighbours()
        {
            PictureBox track = (PictureBox)this.Parent;

            int overlap = 0;

            for (int i = 0; i < track.Controls.Count; i++)
            {
                TimeAxisItem item = (TimeAxisItem)track.Controls[i];
                if (item == this)
                    continue;
                else
                    if (StartTime > item.StartTime && StartTime < item.EndTime)
                {
                    StartTime = item.EndTime;
                    overlap = item.Right - this.Left;
                    this.Left = item.Right;
                    this.Width -= overlap;
                    IsMoveMouseDown = false;
                    IsLeftRect = false;
                    IsRightRect = false;
                    return true;
                }
            }

            for (int i = 0; i < track.Controls.Count; i++)
            {
                TimeAxisItem item = (TimeAxisItem)track.Controls[i];
                if (item == this)
                    continue;
                else
                    if (EndTime > item.StartTime && EndTime < item.EndTime)
                {
                    EndTime = item.StartTime;
                    overlap = this.Right - item.Left;
                    this.Width -= overlap;
                    IsMoveMouseDown = false;
                    IsLeftRect = false;
                    IsRightRect = false;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Converts a pixel delta into timeline units. Each step spans incremental[Zoom]+1 pixels.
        /// Below zoom 6 a step is worth 10 units, and the remainder is scaled in proportion. For
        /// example, a step of 4 px with pixels = 10 gives 2*10 + (2*10)/4 = 25. Because integer division
        /// truncates toward zero, pixels = -10 gives -25. This must stay in step with the mapping in
        /// Vi_SizeChanged.
        /// </summary>
        private int GetDate(int pixels)
        {
            TimeAxisView view = (TimeAxisView)this.Parent.Parent.Parent;
            int units = 0;
            if (view.Zoom < 6)
            {
                units += (pixels / (TimeAxisView.incremental[view.Zoom] + 1)) * 10;

                if (pixels % (TimeAxisView.incremental[view.Zoom] + 1) != 0)
                {
                    units += ((pixels % (TimeAxisView.incremental[view.Zoom] + 1)) * 10) / (TimeAxisView.incremental[view.Zoom] + 1);
                }
            }
            else
            {
                // From zoom 6 up, each step is one unit and any remainder is dropped. With a step
                // of 3 px, 10 px gives 3.
                units += pixels / (TimeAxisView.incremental[view.Zoom] + 1);
            }
            return units;
        }

        /// <summary>
        /// 时间轴上的节点改变了大小
        /// </summary>
        private void Vi_SizeChanged()
        {
            TimeAxisView view = (TimeAxisView)this.Parent.Parent.Parent;

            int startInstance = view.GetDrawStartTime;
            int zoom = view.Zoom;
            if (zoom < 6)
            {
                startInstance += (this.Left / (TimeAxisView.incremental[view.Zoom] + 1)) * 10;
                if (this.Left % (TimeAxisView.incremental[view.Zoom] + 1) != 0)
                {
                    startInstance = startInstance + ((this.Left % (TimeAxisView.incremental[view.Zoom] + 1)) * 10) / (TimeAxisView.incremental[view.Zoom] + 1);
                }
            }
            else
            {
                startInstance += (this.Left / (TimeAxisView.incremental[view.Zoom] + 1));
            }

            int endInstance = view.GetDrawStartTime;
            if (zoom < 6)
            {
                endInstance += (this.Right / (TimeAxisView.incremental[view.Zoom] + 1)) * 10;
                if (this.Right % (TimeAxisView.incremental[view.Zoom] + 1) != 0)
                {
                    endInstance = endInstance + ((this.Right % (TimeAxisView.incremental[view.Zoom] + 1)) * 10) / (TimeAxisView.incremental[view.Zoom] + 1);
                }
            }
            else
            {
                endInstance += (this.Right / (TimeAxisView.incremental[view.Zoom] + 1));
            }

            // Keeps the span at least one unit long. This happens when both edges fall in the same
            // step at zoom 6 or higher.
            if (endInstance <= startInstance)
                endInstance = startInstance + 1;

            // These setters do not repaint. The caller decides when to refresh.
            StartTime = startInstance;
            EndTime = endInstance;
        }

        private void TimeAxisItem_MouseUp(object sender, MouseEventArgs e)
        {
            // Ends any stretch and also blocks dragging until the next body press. OldPoint is not
            // cleared here.
            IsMoveMouseDown = false;
            IsLeftRect = false;
            IsRightRect = false;
            IsDropItem = false;
        }

        #region Structs

        /// <summary>
        /// The drag payload put in the DataObject under "DragItem". The clip reference is marked
        /// NonSerialized, so it is left out whenever the struct is serialized. MouseMove sets only
        /// caption, dorpImage, DorpTimeAxisItem, PX, sourcetype and VideoTimeLenght; the other
        /// fields keep their default values.
        /// </summary>
        [Serializable]
        public struct DorpStructR
        {
            public int Id;
            public int itemId;
            public long VideoStartTime, VideoEndTime, MediaStartPos, VideoTimeLengthNow;
            /// <summary>
            /// Item for a clip dragged off the track.
            /// </summary>
            public SourceType sourcetype;
            [NonSerialized] public TimeAxisItem DorpTimeAxisItem;
            public Image dorpImage;
            public string FilePath;//对象的原文件路径
            public string ThumiPath;
            public string caption;
            /// <summary>
            /// The pointer's x inside the clip when the drag began.
            /// </summary>
            public int PX;
            /// <summary>
            /// -1 marks a drag that starts from an existing clip.
            /// </summary>
            public int VideoTimeLenght;
        }

        #endregion
    }
}
