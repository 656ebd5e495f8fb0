/*
 * Stand-in for the CCWin (CSkin) skin library, which no package registry serves: the skinned form
 * ManageForm derives from, the control states, and the button the panels use, which paints its
 * face in its base, mouse-over or pressed colour (or image) and draws its border.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CCWin.SkinClass;

namespace CCWin
{
    public class Skin_Metro : Form
    {
    }
}

namespace CCWin.SkinClass
{
    public enum ControlState
    {
        Normal,
        Hover,
        Pressed
    }
}

namespace CCWin.SkinControl
{
    public class SkinButton : Button
    {
        private ControlState controlState;

        public Color BaseColor { get; set; }

        public Color BorderColor { get; set; }

        public Color MouseBaseColor { get; set; }

        public Color DownBaseColor { get; set; }

        public Image NormlBack { get; set; }

        public Image MouseBack { get; set; }

        public Image DownBack { get; set; }

        public ControlState ControlState
        {
            get { return controlState; }
            set
            {
                controlState = value;
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            ControlState = ControlState.Hover;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            ControlState = ControlState.Normal;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            ControlState = ControlState.Pressed;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            ControlState = ClientRectangle.Contains(e.Location) ? ControlState.Hover : ControlState.Normal;
            base.OnMouseUp(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color face = BaseColor;
            Image back = NormlBack;
            if (ControlState == ControlState.Hover)
            {
                face = MouseBaseColor;
                back = MouseBack;
            }
            else if (ControlState == ControlState.Pressed)
            {
                face = DownBaseColor;
                back = DownBack;
            }

            using (var brush = new SolidBrush(face))
            using (var pen = new Pen(BorderColor))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
                if (back != null)
                {
                    e.Graphics.DrawImage(back, ClientRectangle);
                }
                e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
