// Stand-in for AltoControls.ProcessingControl (the AltoControls library is not served by any registry):
// a busy spinner of NCircle dots; Next() moves the highlighted dot one step.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AltoControls
{
	public class ProcessingControl : Control
	{
		private int m_index;

		public ProcessingControl()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
		}

		public Color IndexColor { get; set; } = Color.DodgerBlue;
		public Color Others { get; set; } = Color.Silver;
		public int NCircle { get; set; } = 8;
		public int Radius { get; set; } = 4;
		public int Interval { get; set; } = 50;

		public void Next()
		{
			m_index = (m_index + 1) % Math.Max(NCircle, 1);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			float ring = Math.Min(Width, Height) / 2f - Radius - 1;
			for (int i = 0; i < NCircle; i++)
			{
				double angle = 2 * Math.PI * i / NCircle;
				float x = Width / 2f + ring * (float)Math.Cos(angle) - Radius;
				float y = Height / 2f + ring * (float)Math.Sin(angle) - Radius;
				using (Brush brush = new SolidBrush(i == m_index ? IndexColor : Others))
				{
					e.Graphics.FillEllipse(brush, x, y, Radius * 2, Radius * 2);
				}
			}
		}
	}
}
