// Stand-in for the command-link button (LinkNet.CommandLink) that ucFinish uses; written from its
// callers.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LinkNet
{
    /// <summary>
    /// A command link: an image, the action text and a wrapped explanation below it. Under the
    /// mouse the action text turns EnterTextColor over a light frame; otherwise it is
    /// LostTextColor.
    /// </summary>
    public class CommandLink : Button
    {
        private bool hover;

        public string ActionText { get; set; }
        public string ExplanationText { get; set; }
        public Image ActionImage { get; set; }
        public Font ActionTextFont { get; set; }
        public Font ExplanationTextFont { get; set; }
        public Color EnterTextColor { get; set; }
        public Color LostTextColor { get; set; }
        public bool ThisFocus { get; set; }
        public new bool LostFocus { get; set; }

        protected override void OnMouseEnter(EventArgs e)
        {
            hover = true;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            hover = false;
            Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle frame = new Rectangle(0, 0, Width - 1, Height - 1);
            g.Clear(hover ? Color.FromArgb(235, 243, 253) : Parent != null ? Parent.BackColor : BackColor);
            if (hover)
            {
                using (Pen pen = new Pen(Color.FromArgb(170, 200, 235)))
                {
                    g.DrawRectangle(pen, frame);
                }
            }
            int x = 10;
            if (ActionImage != null)
            {
                g.DrawImage(ActionImage, 10, 10, ActionImage.Width, ActionImage.Height);
                x += ActionImage.Width + 10;
            }
            Font actionFont = ActionTextFont ?? Font;
            TextRenderer.DrawText(g, ActionText, actionFont, new Rectangle(x, 10, Width - x - 10, actionFont.Height + 4), hover ? EnterTextColor : LostTextColor, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            int y = 16 + actionFont.Height;
            TextRenderer.DrawText(g, ExplanationText, ExplanationTextFont ?? Font, new Rectangle(x, y, Width - x - 10, Height - y - 4), LostTextColor, TextFormatFlags.Left | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            if (Focused && ShowFocusCues)
                ControlPaint.DrawFocusRectangle(g, Rectangle.Inflate(ClientRectangle, -3, -3));
        }
    }
}
