/*
 * Builds a modal message box by hand. Each Show overload turns its style or button choice into an
 * array of DialogResult values and passes it to Ask. Ask sizes a fixed dialog to the wrapped text,
 * adds one button per value and returns the value picked. Show then reports only whether that
 * value was OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace daltavik.client.VideoEditor
{
    /// <summary>
    /// 消息框: Show returns true when the user confirms (OK).
    /// </summary>
    public static class MsgBox
    {
        public enum MsgButton
        {
            OK,
            OKCancel
        }

        /// <summary>
        /// style 2 asks for confirmation (OK and Cancel); every other style only informs (OK).
        /// </summary>
        public static bool Show(string title, string text, int style)
        {
            return Show(title, text, style == 2 ? MsgButton.OKCancel : MsgButton.OK);
        }

        public static bool Show(string title, string text, MsgButton button)
        {
            DialogResult[] buttons = button == MsgButton.OK ? new[] { DialogResult.OK } : new[] { DialogResult.OK, DialogResult.Cancel };
            return Ask(title, text, HorizontalAlignment.Center, buttons) == DialogResult.OK;
        }

        public static bool Show(string title, string text, HorizontalAlignment align)
        {
            return Ask(title, text, align, DialogResult.OK) == DialogResult.OK;
        }

        /// <summary>
        /// Shows text with one button per result, named after it; closing the box gives the last.
        /// </summary>
        internal static DialogResult Ask(string title, string text, HorizontalAlignment align, params DialogResult[] buttons)
        {
            // A null text becomes empty, and each kind of line break becomes a single \n before
            // the text is measured.
            text = (text ?? "").Replace("\r\n", "\n").Replace("\n\r", "\n").Replace('\r', '\n');
            using (Form box = new Form())
            {
                box.Text = title;
                box.FormBorderStyle = FormBorderStyle.FixedDialog;
                box.StartPosition = FormStartPosition.CenterScreen;
                box.MinimizeBox = box.MaximizeBox = false;
                box.ShowInTaskbar = false;
                box.TopMost = true;
                Size size = TextRenderer.MeasureText(text, box.Font, new Size(400, 0), TextFormatFlags.WordBreak);
                // Width is the larger of the wrapped text width and 90 per button, plus 40. With
                // text 200 wide and two buttons that is max(200, 180) + 40 = 240. Height is capped
                // at text 500 tall.
                box.ClientSize = new Size(Math.Max(size.Width, 90 * buttons.Length) + 40, Math.Min(size.Height, 500) + 80);
                Label label = new Label();
                label.Text = text;
                label.TextAlign = align == HorizontalAlignment.Left ? ContentAlignment.MiddleLeft : align == HorizontalAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
                label.SetBounds(20, 15, box.ClientSize.Width - 40, box.ClientSize.Height - 65);
                box.Controls.Add(label);
                for (int i = 0; i < buttons.Length; i++)
                {
                    Button btn = new Button();
                    btn.Text = buttons[i].ToString();
                    btn.DialogResult = buttons[i];
                    // The buttons are right-aligned 90 apart. With width 240 and two buttons they
                    // sit at x = 50 and x = 140, leaving a 20 margin.
                    btn.SetBounds(box.ClientSize.Width - 90 * (buttons.Length - i) - 10, box.ClientSize.Height - 40, 80, 28);
                    box.Controls.Add(btn);
                }
                // Controls[0] is the label, so Enter presses the first button and Escape the last.
                box.AcceptButton = (IButtonControl)box.Controls[1];
                box.CancelButton = (IButtonControl)box.Controls[buttons.Length];
                DialogResult result = box.ShowDialog();
                // Closing with the title bar gives Cancel. If Cancel is not offered, the last
                // button's value is returned, so an OK-only box still returns OK.
                return Array.IndexOf(buttons, result) < 0 ? buttons[buttons.Length - 1] : result;
            }
        }
    }
}
