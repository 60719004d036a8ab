using System.Drawing;
using System.Windows.Forms;

namespace ReaderConfigurator.Classes {
	/// <summary>
	/// Panel with customizable border!
	/// </summary>
	class PalettePanel : Panel {
		private Color colorBorder = Color.Transparent;

		public PalettePanel() {
			// Without UserPaint, OnPaint would not be used for drawing and the border would not
			// appear.
			SetStyle(ControlStyles.UserPaint, true);
		}
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			// The default Transparent colour draws no visible border until BorderColor is set.
			// The border goes round the whole panel, whatever part of it is repainted.
			using (Pen pen = new Pen(colorBorder, 2))
				e.Graphics.DrawRectangle(pen, ClientRectangle);
		}
		public Color BorderColor { get { return colorBorder; } set { colorBorder = value; } }
	}
}
