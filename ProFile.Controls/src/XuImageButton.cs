/*
 * Paints a button from one of four bitmaps, picked by Enabled and by mouse-over and mouse-down
 * flags, stretched over the client area, with an optional centred caption. The mouse overrides set
 * the flags and invalidate, and OnPaint reads the flags. Leaving the control clears both flags, so
 * a press dragged outside is no longer drawn as pressed. A state image that is not set falls back
 * to MouNormal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WebcamMax
{
    /// <summary>
    /// 图片按钮: 按状态(普通/鼠标在上/按下/不可用)画相应图片, 拉伸到按钮大小。
    /// </summary>
    public class XuImageButton : UserControl
    {
        /// <summary>
        /// Set on enter and cleared on leave; a press outranks it in OnPaint.
        /// </summary>
        private bool _MouseOn = false;
        private bool _MouseDown = false;
        private string _Caption;
        private string _SetTip;
        private ToolTip _Tip;

        public XuImageButton()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // Transparent back colour works only because SupportsTransparentBackColor is set just
            // above; it lets the parent show through the parts the images leave uncovered.
            this.BackColor = Color.Transparent;
        }

        #region 图片
        public Bitmap MouNormal { get; set; }
        public Bitmap MouMouseOn { get; set; }
        public Bitmap MouMouseDown { get; set; }
        public Bitmap MouDisabled { get; set; }
        // 第二组图片: 设计器写入, 按钮只画上面一组
        public Bitmap MouNormalB { get; set; }
        public Bitmap MouMouseOnB { get; set; }
        public Bitmap MouMouseDownB { get; set; }
        public Bitmap MouDisabledB { get; set; }
        #endregion

        /// <summary>
        /// 按钮上的文字, LabHint 为 true 时居中画在图片上
        /// </summary>
        public string Caption
        {
            get { return _Caption; }
            set { _Caption = value; Invalidate(); }
        }

        public bool LabHint { get; set; }

        /// <summary>
        /// 鼠标提示文字, 空则不提示
        /// </summary>
        public string SetTip
        {
            get { return _SetTip; }
            set
            {
                _SetTip = value;
                // The ToolTip is created on the first non-empty text; every later value, empty
                // included, goes to that same ToolTip.
                if (_Tip == null && !string.IsNullOrEmpty(value))
                    _Tip = new ToolTip();
                if (_Tip != null)
                    _Tip.SetToolTip(this, value);
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _MouseOn = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _MouseOn = false;
            _MouseDown = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _MouseDown = true;
            Invalidate();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            _MouseDown = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            Invalidate();
            base.OnEnabledChanged(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Bitmap bmp = MouNormal;
            // Disabled outranks pressed, and pressed outranks hover: a pressed, disabled button
            // draws MouDisabled, or MouNormal if MouDisabled is null.
            if (!Enabled)
                bmp = MouDisabled ?? bmp;
            else if (_MouseDown)
                bmp = MouMouseDown ?? bmp;
            else if (_MouseOn)
                bmp = MouMouseOn ?? bmp;
            if (bmp != null)
                e.Graphics.DrawImage(bmp, ClientRectangle);
            if (LabHint && !string.IsNullOrEmpty(Caption))
                TextRenderer.DrawText(e.Graphics, Caption, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
