/*
 * Draws the set value, its unit and a static symbol into given rectangles of a pump display,
 * taking colours and the font name from the GenericDisplay in ServiceTool. Each draw method first
 * paints its rectangle black so earlier content is covered. When ServiceTool is unset, each
 * returns false without drawing, and the methods are virtual so subclasses can replace them.
 */
using System.Drawing;

namespace ServiceTool.Generic {
	public class PumpRenderer {
		#region Properties

		public GenericDisplay ServiceTool {
            get; set;
		}

		#endregion Properties

		public virtual bool DrawSetvalue(Graphics gr, RectangleF rc, string
			setValue) {
			if (ServiceTool == null) return false;

            System.Drawing.SolidBrush blackBrush =
				new System.Drawing.SolidBrush(Color.Black);
			gr.FillRectangle(blackBrush, rc);

			//temporär. In den lokalisierungstext muss statt "," "." oder umgekehrt
			setValue = setValue.Replace(",", ".");

			//Nennleistung darstellen
			Color setvaltext = ServiceTool.SetvalueColor;
			// The size is given in pixels, so 36 stays fixed regardless of screen DPI. The brushes
			// and font are disposed after drawing.
			Font setValueFont = new Font(ServiceTool.Font.Name, 36, FontStyle.Regular, GraphicsUnit.Pixel);

			//1.1.2. Vorgabewert anzeigen nach ServerTool Doku.V4.5.0. Seite 11
            System.Drawing.SolidBrush nenn = new System.Drawing.SolidBrush(setvaltext);
			gr.DrawString(setValue, setValueFont, nenn, rc);

			blackBrush.Dispose();
			nenn.Dispose();
			setValueFont.Dispose();

			return true;
		}

		public virtual bool DrawUnit(Graphics gr, RectangleF rc, string unit) {
			if (ServiceTool == null) return false;

            System.Drawing.SolidBrush blackBrush =
				new System.Drawing.SolidBrush(Color.Black);
			gr.FillRectangle(blackBrush, rc);

			Color unittext = ServiceTool.UnitColor;
			Font unitFont = new Font(ServiceTool.Font.Name, 24, FontStyle.Bold, GraphicsUnit.Pixel);

			//1.1.3 Einheit des Vobgabewert einblenden nach ServerTool Doku.V4.5.0. Seite 11
			System.Drawing.SolidBrush unitBrush = new System.Drawing.SolidBrush(unittext);
			gr.DrawString(unit, unitFont, unitBrush, rc);

			blackBrush.Dispose();
			unitBrush.Dispose();
			unitFont.Dispose();

			return true;
		}

		public virtual bool DrawStaticSymbol(Graphics gr, RectangleF rc, Image symbol) {
			if (ServiceTool == null) return false;

            System.Drawing.SolidBrush blackBrush =
				new System.Drawing.SolidBrush(Color.Black);
			gr.FillRectangle(blackBrush, rc);
			// DrawImage stretches the symbol to fill rc, whatever its own aspect ratio.
			gr.DrawImage(symbol, rc);

			blackBrush.Dispose();

			return true;
		}

		public void FreeMemory() {
			if (ServiceTool == null) return;

			// Only the display's background image reference is dropped.
			ServiceTool.BackgroundImage = null;
		}

	}
}
