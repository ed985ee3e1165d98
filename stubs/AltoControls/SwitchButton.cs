// Stand-in for AltoControls.SwitchButton (the AltoControls library is not served by any registry):
// an on/off switch that flips Checked on a click, before the Click handlers run.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AltoControls
{
	public class SwitchButton : Control
	{
		private bool m_checked;

		public SwitchButton()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public Color BorderColor { get; set; } = Color.LightGray;
		public bool TextEnabled { get; set; }

		public bool Checked
		{
			get { return m_checked; }
			set
			{
				m_checked = value;
				Invalidate();
			}
		}

		protected override void OnClick(EventArgs e)
		{
			Checked = !Checked;
			base.OnClick(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			int h = Height - 1;
			using (GraphicsPath path = new GraphicsPath())
			{
				path.AddArc(0, 0, h, h, 90, 180);
				path.AddArc(Width - 1 - h, 0, h, h, 270, 180);
				path.CloseFigure();
				using (Brush back = new SolidBrush(m_checked ? Color.LimeGreen : Color.Gainsboro))
				using (Pen border = new Pen(BorderColor))
				{
					g.FillPath(back, path);
					g.DrawPath(border, path);
				}
			}
			int knob = m_checked ? Width - h : 1;
			g.FillEllipse(Brushes.White, knob + 2, 3, h - 6, h - 6);
			if (TextEnabled)
			{
				TextRenderer.DrawText(g, m_checked ? "ON" : "OFF", Font, new Rectangle(0, 0, Width, Height), Color.Black,
					m_checked ? TextFormatFlags.VerticalCenter : TextFormatFlags.VerticalCenter | TextFormatFlags.Right);
			}
		}
	}
}
