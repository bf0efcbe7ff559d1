using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.Controls
{
    /// <summary>
    /// Picture button: shows NormalImage, HoverImage while the pointer is over it, DownImage while
    /// pressed, UpImage on release and DisabledImage while disabled.
    /// </summary>
    public class ImageButton : PictureBox, IButtonControl
    {
        private Image normalImage, hoverImage, downImage, upImage, disabledImage;
        private bool hover, down;

        public Image NormalImage { get { return normalImage; } set { normalImage = value; ShowState(); } }
        public Image HoverImage { get { return hoverImage; } set { hoverImage = value; ShowState(); } }
        public Image DownImage { get { return downImage; } set { downImage = value; ShowState(); } }
        public Image UpImage { get { return upImage; } set { upImage = value; ShowState(); } }
        public Image DisabledImage { get { return disabledImage; } set { disabledImage = value; ShowState(); } }

        /// <summary>
        /// The designer clears it with null; the shown image follows the mouse state.
        /// </summary>
        [Browsable(false)]
        public Image ButtonState { get; set; }

        public DialogResult DialogResult { get; set; }

        public void NotifyDefault(bool value) { }

        public void PerformClick() { OnClick(EventArgs.Empty); }

        private void ShowState()
        {
            Image img = !Enabled ? (disabledImage ?? normalImage)
                : down ? (downImage ?? normalImage)
                : hover ? (hoverImage ?? normalImage)
                : normalImage;
            if (img != null && this.Image != img) this.Image = img;
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            ShowState();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            down = false;
            ShowState();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) { down = true; ShowState(); }
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (down)
            {
                down = false;
                Image img = hover ? (upImage ?? hoverImage ?? normalImage) : normalImage;
                if (Enabled && img != null) this.Image = img;
            }
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            if (DialogResult != DialogResult.None)
            {
                Form form = FindForm();
                if (form != null) form.DialogResult = DialogResult;
            }
            base.OnClick(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            if (!Enabled) { hover = false; down = false; }
            ShowState();
            base.OnEnabledChanged(e);
        }
    }
}
