/*
 * Draws a one-pixel line through the middle of the control, horizontal when it is wider than tall
 * and vertical otherwise, using the fore colour set in the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Norletec.Diagnostics;

namespace Norletec.Framework.Controls
{
	public class XSeparator : Control
	{
		public XSeparator()
		{
			ForeColor = XColors.FrameColor.GetColor();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			try
			{
				Graphics g = e.Graphics;

				Pen pen = new Pen(ForeColor, 1f);
				// For a 100×4 control the line runs along y = 2; a square control takes the
				// vertical branch.
				if (Width > Height) g.DrawLine(pen, 0, Height / 2, Width, Height / 2);
				else g.DrawLine(pen, Width / 2, 0, Width / 2, Height);
				pen.Dispose();
			}
			catch (Exception ex)
			{
				Trace.Exc(ex);
			}
		}
	}
}
