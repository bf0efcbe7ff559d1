/*
 * Draws a horizontal slider from bitmaps and turns mouse drags into an integer value. The track is
 * painted from left and right cap images with the middle image tiled between them. The thumb is
 * drawn at BtnRect using one of three images chosen by BtnState. Mouse handlers move BtnRect and
 * derive CurrentValue from its left edge. Paint does the reverse, placing the thumb from
 * CurrentValue whenever no drag is in progress. TrackValueChange fires on every value change, and
 * TrackMouseUp fires on release when the thumb has moved.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    public partial class TrackBarPic : UserControl
    {
        /// <summary>
        /// Thumb bounds in client pixels; only X changes after construction, and its width sets the
        /// travel span Width - BtnRect.Width used by every value conversion.
        /// </summary>
        private Rectangle btnRect;
        /// <summary>
        /// Set when the thumb has moved since the last press, and read by MouseUp to decide whether
        /// TrackMouseUp is raised.
        /// </summary>
        private bool isMove;
        /// <summary>
        /// Divisor in the Paint mapping and multiplier in the mouse mapping; Paint skips
        /// repositioning when it is zero.
        /// </summary>
        private int maxNum = 100;
        private int minNum = 1;
        private int smallChange = 1;
        /// <summary>
        /// Starts at zero, which places the thumb at the far left.
        /// </summary>
        private int currentValue;
        /// <summary>
        /// Both events pass the value that is current at the moment they are raised.
        /// </summary>
        public delegate void _TrackValueChange(int currentValue);
        public event _TrackValueChange TrackValueChange;
        public delegate void _TrackMouseUp(int currentValue);
        public event _TrackMouseUp TrackMouseUp;


        public Rectangle BtnRect
        {
            get { return btnRect; }
            set { btnRect = value; }
        }

        public bool IsMove
        {
            get { return isMove; }
            set
            {
                isMove = value;
            }
        }


        /// <summary>
        /// 滑动条最大值，默认为100
        /// </summary>
        public int MaxNum
        {
            get { return maxNum; }
            set { maxNum = value; }
        }

        /// <summary>
        /// 滑动条最小值，默认为1
        /// </summary>
        public int MinNum
        {
            get { return minNum; }
            set { minNum = value; }
        }

        /// <summary>
        /// 每次滑动的的大小，单位:像素
        /// </summary>
        public int SmallChange
        {
            get { return smallChange; }
            set { smallChange = value; }
        }

        /// <summary>
        /// 控件当前值
        /// </summary>
        public int CurrentValue
        {
            get { return currentValue; }
            set
            {
                // Equal assignments do nothing, so handlers see only real changes; a new value
                // requests a repaint, which repositions the thumb unless a drag is active, and
                // then notifies TrackValueChange.
                if (value != currentValue)
                {
                    currentValue = value;
                    this.Invalidate();
                    if (TrackValueChange != null)
                        TrackValueChange(CurrentValue);
                }
            }
        }
        /// <summary>
        /// True between a press on the thumb and the next MouseUp or MouseLeave; while true, Paint
        /// leaves BtnRect where the mouse put it.
        /// </summary>
        private bool MouDown = false;
        /// <summary>
        /// Picks the thumb image: 0 normal, 1 hover, 2 pressed.
        /// </summary>
        private int BtnState = 0;
        public TrackBarPic()
        {
            // InitializeComponent runs first, so the 141 by 10 size set below replaces the
            // designer's 180 by 13.
            InitializeComponent();

            #region 绘制控件属性
            // Double buffering with user painting avoids flicker while the thumb is redrawn during
            // moves.
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.BackColor = Color.Transparent;
            this.Height = 10;
            this.Width = 141;
            System.Drawing.Point mLocation = new System.Drawing.Point(0, 0);
            // The thumb is 24 by 10, so at the default width of 141 it travels over 117 pixels.
            System.Drawing.Size mSize = new System.Drawing.Size(24, 10);
            BtnRect = new System.Drawing.Rectangle(mLocation, mSize);
            #endregion
            #region 设置默认位图
            // Assigning through the properties invalidates once per bitmap; the middle image also
            // serves as its highlighted variant.
            PlanBtnNol = daltavik.Controls.Properties.Resources.pd11;
            PlanBtnOn = daltavik.Controls.Properties.Resources.pd22;
            PlanBtnDown = daltavik.Controls.Properties.Resources.pd33;
            PlanLeft =daltavik.Controls.Properties.Resources.trackL;
            PlanRight = daltavik.Controls.Properties.Resources.trackR;
            PlanMid = daltavik.Controls.Properties.Resources.trackMid;
            PlanMidOn = daltavik.Controls.Properties.Resources.trackMid;
            #endregion
        }
        #region 全局变量
        private Bitmap _PlanBtnNol;
        private Bitmap _PlanBtnOn;
        private Bitmap _PlanBtnDown;
        private Bitmap _PlanLeft;
        private Bitmap _PlanMid;
        private Bitmap _PlanMidOn;
        private Bitmap _PlanRight;
        /// <summary>
        /// 正常按钮位图
        /// </summary>
        public Bitmap PlanBtnNol
        {
            get { return _PlanBtnNol; }
            set
            {
                _PlanBtnNol = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 光照下的按钮位图
        /// </summary>
        public Bitmap PlanBtnOn
        {
            get { return _PlanBtnOn; }
            set
            {
                _PlanBtnOn = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 按下的位图
        /// </summary>
        public Bitmap PlanBtnDown
        {
            get { return _PlanBtnDown; }
            set
            {
                _PlanBtnDown = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 背景左边的位图
        /// </summary>
        public Bitmap PlanLeft
        {
            get { return _PlanLeft; }
            set
            {
                _PlanLeft = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 背景中间的位图
        /// </summary>
        public Bitmap PlanMid
        {
            get { return _PlanMid; }
            set
            {
                _PlanMid = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 背景中间光照下的位图
        /// </summary>
        public Bitmap PlanMidOn
        {
            get { return _PlanMidOn; }
            set
            {
                _PlanMidOn = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 背景右边的位图
        /// </summary>
        public Bitmap PlanRight
        {
            get { return _PlanRight; }
            set
            {
                _PlanRight = value;
                this.Invalidate();
            }
        }

        #endregion

        private void TrackBarPic_Paint(object sender, PaintEventArgs e)
        {
            #region 绘制工具条
            // Nothing is painted unless all four track bitmaps are set.
            if (_PlanLeft == null || _PlanRight == null || _PlanMid == null || _PlanMidOn == null)
            {

            }
            else
            {
                Graphics g = e.Graphics;

                //图片的绘制

                g.DrawImage(_PlanLeft, 0, 1);
                // The right cap is aligned to the right edge and the middle fills the gap between
                // both caps, so the track stretches with the control width.
                g.DrawImage(_PlanRight, this.Width - _PlanRight.Width, 1);

                //创建纹理图画刷
                TextureBrush midBrush = new TextureBrush(_PlanMid);
                // The middle image is tiled into a temporary bitmap the size of the gap and then
                // copied, so its tiling starts at the gap's left edge rather than at the control's
                // origin.
                Rectangle midRect = new Rectangle(_PlanLeft.Width, 1, this.Width - _PlanRight.Width - _PlanLeft.Width, _PlanMid.Height);
                //创建位图
                Bitmap midBitmap = new Bitmap(midRect.Width, midRect.Height);
                //根据位图创建绘图表面
                Graphics midPaper = System.Drawing.Graphics.FromImage(midBitmap);
                //采用纹理图画刷大小和midRect一样
                midPaper.FillRectangle(midBrush, new Rectangle(0, 0, midBitmap.Width, midBitmap.Height));
                //将midBitmap复制到g表面
                g.DrawImage(midBitmap, midRect, new Rectangle(0, 0, midBitmap.Width, midBitmap.Height), GraphicsUnit.Pixel);
                // The temporary graphics, bitmap and brush are released on every paint.
                midPaper.Dispose();
                midBitmap.Dispose();
                midBrush.Dispose();

                // Example: Width 141, thumb width 24, MaxNum 100 and CurrentValue 50 give a left
                // edge of 50 * 117 / 100 = 58 after integer division.
                if (MaxNum != 0 && !MouDown)
                {
                    BtnRect = new Rectangle(CurrentValue * (this.Width - BtnRect.Width) / MaxNum, 1, BtnRect.Width, BtnRect.Height);
                }
                // Each state image is scaled into BtnRect from a source rectangle the size of the
                // normal thumb bitmap.
                switch (BtnState)
                {
                    case 0: g.DrawImage(_PlanBtnNol, BtnRect, new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height), GraphicsUnit.Pixel);
                        break;
                    case 1: g.DrawImage(_PlanBtnOn, BtnRect, new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height), GraphicsUnit.Pixel);
                        break;
                    case 2: g.DrawImage(_PlanBtnDown, BtnRect, new Rectangle(0, 0, _PlanBtnNol.Width, _PlanBtnNol.Height), GraphicsUnit.Pixel);
                        break;
                }
            }
            #endregion
        }
        /// <summary>
        /// 用于控制按钮拖动
        /// </summary>
        Point DownPoint;
        /// <summary>
        /// Thumb left edge at the last press on it; drag offsets are added to this rather than to
        /// the current position.
        /// </summary>
        int TemBtnLeft;
        /// <summary>
        /// 按钮按下事件（用于按钮拖动）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrackBarPic_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on the thumb starts a drag; any other press is handled by the else branch.
            if (BtnRect.Contains(e.X, e.Y) == true)
            {
                DownPoint = new Point(e.X, e.Y);
                MouDown = true;
                TemBtnLeft = BtnRect.Left;
                BtnState = 2;
                this.Invalidate();
                // Cleared so that a press and release without movement raises no TrackMouseUp.
                IsMove = false;
            }
            else
            {
                // A press off the thumb moves it by the distance from the last recorded press
                // point, starting from the left edge saved then, clamped to 0 .. Width -
                // BtnRect.Width.
                Point mLocation = new Point(TemBtnLeft + (e.X - DownPoint.X), BtnRect.Top);
                if (mLocation.X < 0)
                {
                    mLocation.X = 0;
                }
                if (mLocation.X > this.Width - BtnRect.Width)
                {
                    mLocation.X = this.Width - BtnRect.Width;
                }
                System.Drawing.Size mSize = new System.Drawing.Size(BtnRect.Width, BtnRect.Height);
                BtnRect = new System.Drawing.Rectangle(mLocation, mSize);

                IsMove = true;

                // Inverse of the Paint mapping: a left edge of 58 with span 117 and MaxNum 100
                // gives 5800 / 117 = 49, so a round trip can lose one step to integer division.
                CurrentValue = MaxNum * Math.Abs(BtnRect.Left) / (this.Width - BtnRect.Width);

                if (TemBtnLeft != btnRect.Left) this.Invalidate();
            }
        }
        /// <summary>
        /// 按钮松开鼠标事件（用于滑动条事件的触发，比如提交后台的操作）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TrackBarPic_MouseUp(object sender, MouseEventArgs e)
        {
            // Ending a drag switches the thumb to the hover image.
            if (MouDown)
            {
                MouDown = false;
                BtnState = 1;
                this.Invalidate();
            }
            else
            {
                // Without a drag, the thumb is moved by the same offset rule as a press off the
                // thumb, but CurrentValue is not recomputed here.
                Point mLocation = new Point(TemBtnLeft + (e.X - DownPoint.X), BtnRect.Top);
                if (mLocation.X < 0)
                {
                    mLocation.X = 0;
                }
                if (mLocation.X > this.Width - BtnRect.Width)
                {
                    mLocation.X = this.Width - BtnRect.Width;
                }
                System.Drawing.Size mSize = new System.Drawing.Size(BtnRect.Width, BtnRect.Height);
                BtnRect = new System.Drawing.Rectangle(mLocation, mSize);

            }
            // Raised once per gesture after movement, whereas TrackValueChange fires on each
            // change during the drag.
            if (isMove)
            {
                if (TrackMouseUp != null)
                    TrackMouseUp(CurrentValue);
                isMove = false;
            }

        }
        private void TrackBarPic_MouseMove(object sender, MouseEventArgs e)
        {
            // Saved so that a repaint is requested only when the thumb's left edge actually moves.
            int oldLeft = btnRect.Left;
            try
            {
                // Hover state and cursor follow the pointer even when no button is pressed.
                if (BtnRect.Contains(e.X, e.Y) == true)
                {
                    BtnState = 1;
                    this.Cursor = System.Windows.Forms.Cursors.Hand;
                }
                else
                {
                    BtnState = 0;
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                }

                if (MouDown)
                {
                    // Same clamped offset rule as in MouseDown, measured from the press point and
                    // the left edge saved there.
                    Point mLocation = new Point(TemBtnLeft + (e.X - DownPoint.X), BtnRect.Top);
                    if (mLocation.X < 0)
                    {
                        mLocation.X = 0;
                    }
                    if (mLocation.X > this.Width - BtnRect.Width)
                    {
                        mLocation.X = this.Width - BtnRect.Width;
                    }
                    System.Drawing.Size mSize = new System.Drawing.Size(BtnRect.Width, BtnRect.Height);
                    BtnRect = new System.Drawing.Rectangle(mLocation, mSize);

                    BtnState = 2;

                    // Setting the value may raise TrackValueChange many times during one drag.
                    CurrentValue = MaxNum * Math.Abs(BtnRect.Left) / (this.Width - BtnRect.Width);

                    isMove = true;

                }
                if (oldLeft != btnRect.Left) this.Invalidate();
            }
            catch (Exception ex)
            {
                // Any exception during the move is shown in a message box instead of propagating.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Leaving the control ends a drag and restores the normal image; isMove keeps its value.
        /// </summary>
        private void TrackBarPic_MouseLeave(object sender, EventArgs e)
        {
            BtnState = 0;
            MouDown = false;
            this.Invalidate();
        }

        private void TrackBarPic_Resize(object sender, EventArgs e)
        {
            // The repaint recomputes the thumb position from CurrentValue against the new width.
            this.Invalidate();
        }
    }
}
