/*
 * Draws a vertical scrollbar from images and turns left-button presses and drags into a Value.
 * Every layout figure is worked out again from the current Width and Height whenever it is read.
 * The arrows are square boxes. The track fills the space between them. The thumb's height and top
 * follow Minimum, Maximum, LargeChange and Value. OnMouseDown picks the arrow, track or thumb from
 * the press's Y. OnMouseMove maps a thumb drag back to a Value with the same proportions, and
 * OnMouseUp ends the drag and releases capture. Mouse-driven changes go through SetValue, which
 * clamps them to Minimum..TopValue.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Profile.CustomControls
{
    /// <summary>
    /// 图片竖滚动条: 上箭头、滑道、滑块、下箭头。单击箭头移动 SmallChange, 单击滑道移动
    /// LargeChange, 拖动滑块。松开鼠标时放开捕获, 宿主在 MouseCaptureChanged 中读取 Value。
    /// Value 的范围与系统滚动条相同: Minimum 到 Maximum - LargeChange + 1。
    /// </summary>
    public class CustomScrollbar : UserControl
    {
        private int _Minimum = 0;
        private int _Maximum = 100;
        private int _SmallChange = 1;
        private int _LargeChange = 10;
        private int _Value = 0;
        private Color _ChannelColor = Color.Gainsboro;
        /// <summary>
        /// Set only by a press on the thumb and cleared on mouse-up; while it is set, OnMouseMove
        /// drags the thumb.
        /// </summary>
        private bool _ThumbDown = false;
        /// <summary>
        /// Y and Value at the press. A drag works out Value from the total offset since then, not
        /// step by step, so rounding errors do not add up.
        /// </summary>
        private int _ThumbDownY = 0;
        private int _ThumbDownValue = 0;

        public CustomScrollbar()
        {
            // UserPaint with double buffering lets OnPaint draw every part without flicker.
            // ResizeRedraw repaints on resize because every part's size comes from Width and
            // Height.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        #region 属性
        public Image UpArrowImage { get; set; }
        public Image DownArrowImage { get; set; }
        public Image ThumbTopImage { get; set; }
        public Image ThumbTopSpanImage { get; set; }
        public Image ThumbMiddleImage { get; set; }
        public Image ThumbBottomSpanImage { get; set; }
        public Image ThumbBottomImage { get; set; }

        public Color ChannelColor
        {
            get { return _ChannelColor; }
            set { _ChannelColor = value; Invalidate(); }
        }

        public int Minimum
        {
            get { return _Minimum; }
            set { _Minimum = value; Invalidate(); }
        }

        public int Maximum
        {
            get { return _Maximum; }
            set { _Maximum = value; Invalidate(); }
        }

        public int SmallChange
        {
            get { return _SmallChange; }
            // No Invalidate here: SmallChange only sets how far an arrow click moves, not the
            // layout.
            set { _SmallChange = value; }
        }

        public int LargeChange
        {
            get { return _LargeChange; }
            set { _LargeChange = value; Invalidate(); }
        }

        public int Value
        {
            get { return _Value; }
            // Stored as given, without clamping; ThumbTop clamps it only for drawing.
            set { _Value = value; Invalidate(); }
        }
        #endregion

        #region 位置计算
        private int TopValue
        {
            // Largest reachable Value: with Minimum 0, Maximum 100 and LargeChange 10 it is 91. It
            // never drops below Minimum, so a LargeChange wider than the range leaves only
            // Minimum.
            get { return Math.Max(_Minimum, _Maximum - _LargeChange + 1); }
        }

        private int ArrowHeight
        {
            get { return Width; }
        }

        private int TrackHeight
        {
            // Clamped at 0, so a control shorter than two arrows gets an empty track instead of a
            // negative one.
            get { return Math.Max(0, Height - 2 * ArrowHeight); }
        }

        private int ThumbHeight
        {
            get
            {
                // Thumb height is the share of the track that LargeChange takes of the range, at
                // least Width and at most the track. A track of 200 with LargeChange 10 and a
                // total of 101 gives 200*10/101 = 19, which is raised to Width if Width is larger.
                int total = _Maximum - _Minimum + 1;
                if (total <= 0 || _LargeChange >= total)
                    return TrackHeight;
                return Math.Min(TrackHeight, Math.Max(Width, TrackHeight * _LargeChange / total));
            }
        }

        private int ThumbTop
        {
            get
            {
                int range = TopValue - _Minimum;
                if (range <= 0)
                    return ArrowHeight;
                // Maps the clamped Value onto the free travel below the up arrow. Track 200, thumb
                // 20, range 91 and Value 45 give ArrowHeight + 180*45/91 = ArrowHeight + 89.
                int v = Math.Min(Math.Max(_Value, _Minimum), TopValue);
                return ArrowHeight + (TrackHeight - ThumbHeight) * (v - _Minimum) / range;
            }
        }

        private void SetValue(int value)
        {
            // Clamps to Minimum..TopValue, then goes through the Value setter, which repaints.
            Value = Math.Min(Math.Max(value, _Minimum), TopValue);
        }
        #endregion

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left)
                return;
            // Capture keeps move and up events coming here even when the pointer leaves the
            // control during a press.
            Capture = true;
            // Tested in this order: up arrow, down arrow, track above the thumb, track below it.
            // Whatever is left is the thumb, which starts a drag instead of a step.
            if (e.Y < ArrowHeight)
                SetValue(_Value - _SmallChange);
            else if (e.Y >= Height - ArrowHeight)
                SetValue(_Value + _SmallChange);
            else if (e.Y < ThumbTop)
                SetValue(_Value - _LargeChange);
            else if (e.Y >= ThumbTop + ThumbHeight)
                SetValue(_Value + _LargeChange);
            else
            {
                _ThumbDown = true;
                _ThumbDownY = e.Y;
                _ThumbDownValue = _Value;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            int pixels = TrackHeight - ThumbHeight;
            // With no travel there is nothing to map, and returning here also avoids dividing by
            // zero below.
            if (!_ThumbDown || pixels <= 0)
                return;
            // Scales the pixel offset by range over travel: with a range of 91 over 180 pixels, a
            // 40-pixel drag adds 40*91/180 = 20 to the Value at the press.
            SetValue(_ThumbDownValue + (e.Y - _ThumbDownY) * (TopValue - _Minimum) / pixels);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Runs for any button that is released, ending a drag whichever button it was.
            _ThumbDown = false;
            Capture = false;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            int w = Width;
            using (Brush b = new SolidBrush(_ChannelColor))
                g.FillRectangle(b, 0, ArrowHeight, w, TrackHeight);
            DrawPart(g, UpArrowImage, 0, ArrowHeight);
            DrawPart(g, DownArrowImage, Height - ArrowHeight, ArrowHeight);

            // 滑块: 上端、上段、中间、下段、下端
            int top = ThumbTop;
            int height = ThumbHeight;
            // Caps are at most a third of the width and a quarter of the height, and the middle is
            // at most the width. The spans share the rest: width 15 and height 60 give cap 5,
            // middle 15, a top span of 17 and a bottom span of 18, so an odd leftover goes to the
            // bottom span.
            int cap = Math.Min(w / 3, height / 4);
            int middle = Math.Min(w, height - 2 * cap);
            int span = (height - 2 * cap - middle) / 2;
            DrawPart(g, ThumbTopImage, top, cap);
            DrawPart(g, ThumbTopSpanImage, top + cap, span);
            DrawPart(g, ThumbMiddleImage, top + cap + span, middle);
            DrawPart(g, ThumbBottomSpanImage, top + cap + span + middle, height - 2 * cap - span - middle);
            DrawPart(g, ThumbBottomImage, top + height - cap, cap);
        }

        private void DrawPart(Graphics g, Image image, int top, int height)
        {
            // Skips unset images and zero or negative heights; each part is stretched over the
            // full width.
            if (image != null && height > 0)
                g.DrawImage(image, new Rectangle(0, top, Width, height));
        }
    }
}
