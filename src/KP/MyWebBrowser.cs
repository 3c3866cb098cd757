/*
 * Intercepts the mouse notifications that the page's child window forwards as WM_PARENTNOTIFY. The
 * two side buttons navigate back and forward. A second left press at the same point within the
 * system double-click time sets wclick and swallows the message, if Form1 allows it. A right press
 * may go back, depending on Form1. Every other message goes to the base control.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace KP
{
	public class MyWebBrowser: WebBrowser
	{
		private const int WM_PARENTNOTIFY = 0x0210;
		/// <summary>
		/// The high word is the side-button number and the low word is WM_XBUTTONDOWN, matching how
		/// the whole WParam is compared.
		/// </summary>
		private const int button_back = 1 << 16 | 0x020B;
		private const int button_forward = 2 << 16 | 0x020B;
		private const int button_L_down = 0x0201;
		private const int button_R_down = WM_RBUTTONDOWN;
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_RBUTTONUP = 0x0205;

		private const int MK_SHIFT = 0x0004;
		private const int MK_CONTROL = 0x0008;
		public bool wclick = false;
		private int xy_button_L;
        public DateTime web_mouse_down = DateTime.Now;
        /// <summary>
        /// Starts far in the past so that the first left press always gives a long interval and
        /// never counts as a double click.
        /// </summary>
        DateTime dt_button_L = new DateTime(2000,1,1);

		protected override void WndProc(ref Message m)
		{
			if (m.Msg == WM_PARENTNOTIFY)
			{
				if ((int) m.WParam == button_back)
				{
					GoBack();
					return;
				}
				else if ((int) m.WParam == button_forward)
				{
					GoForward();
					return;
				}
				else if ((int) m.WParam == button_L_down)
				{
					DateTime tm = DateTime.Now;
					web_mouse_down = tm;
					TimeSpan dt = tm - dt_button_L;

					dt_button_L = tm;

					// LParam packs the cursor coordinates, so comparing the raw ints checks that
					// both presses hit the same point.
					int xc = xy_button_L;
					xy_button_L = (int)m.LParam;
					if (xc == xy_button_L&& dt.TotalMilliseconds <= GetDoubleClickTime()&& Form1.web_wclick_enable)
					{
						wclick = true;
						return;
					}
				}
				else if ((int) m.WParam == button_R_down)
				{
					web_mouse_down = DateTime.Now;
					if (Form1.web_Rclick_Back)
					{
						GoBack();
						return;
					}
				}
			}
			base.WndProc(ref m);
		}

		[DllImport("user32.dll")] private static extern int GetDoubleClickTime();

	}
}
