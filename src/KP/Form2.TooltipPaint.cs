/*
 * Builds and places a popup window (form7) beside this window in one of three modes: text, a
 * scaled image, or an embedded web control. When no popup is needed, it shows a Form_NoTip
 * placeholder instead. It also handles blinking through a timer that changes opacity, fakes
 * transparency by copying the screen pixels behind the window into its background image, takes
 * file and text drops, owner-draws two menu items and limits how often a URL is refreshed. form7,
 * bm7a/bm7b, toolTip_show_abort and toolTip_show_by_menu are shared. toolTip_show2 creates form7
 * and then calls form7_size_adjust or set_form7_pos; toolTip_hide closes form7 and disposes the
 * image bitmaps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Runtime.InteropServices;
using System.Threading;

using Microsoft.Win32;

namespace KP
{
	public partial class Form2 : System.Windows.Forms.Form
	{
		 /// <summary>
		 /// Field order and widths decide the memory layout if the struct is marshalled, because C#
		 /// structs default to sequential layout.
		 /// </summary>
		 public struct tagMEMORYSTATUS {
             public int    dwLength; 
             public int    dwMemoryLoad; 
             public long    dwTotalPhys; 
             public long    dwAvailPhys; 
             public long    dwTotalPageFile; 
             public long    dwAvailPageFile; 
             public long    dwTotalVirtual; 
             public long    dwAvailVirtual; 
             public long    ullAvailExtendedVirtual; 
         }
		
		/// <summary>
		/// delegate_ lets worker threads such as last_show_image and deactivate_judge run UI
		/// methods through Invoke on the form's thread.
		/// </summary>
		private delegate void delegate_();
		private delegate Boolean delegate_bool();
		private delegate Boolean delegate_bool_string(string str);
		private delegate void delegate_color(Color color);
		
		/// <summary>
		/// The two ByValTStr strings are marshalled inline as fixed 260- and 80-character buffers,
		/// so field order and sizes must match the native record.
		/// </summary>
		private struct SHFILEINFO
		{
			public IntPtr hIcon;
			public IntPtr iIcon;
			public uint dwAttributes;
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
			public string szDisplayName;	// MAX_PATH
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
			public string szTypeName;		// 80
		};
		
		/// <summary>
		/// Returns at once if hiding has already set the abort flag or a popup is still open.
		/// fit_text_win(2) runs first because the test below compares the window size with fit_W
		/// and fit_H.
		/// </summary>
		private void toolTip_show2()
		{
			if(toolTip_show_abort) return;
			if(form7 != null && !form7.IsDisposed)
				return;
			
			fit_text_win(2);
			
			// Do not show ToolTip
			if(this.Width >= fit_W && this.Height >= fit_H && !icon_mode && image_file == "" && app == "" &&
				special_tab == "" && !timer_enable && !is_key_control() && !toolTip_show_by_menu)
			{
				// The placeholder covers this window's bounds and is created only while no live
				// one exists, so repeated calls do not stack copies.
				if(form_NoTip == null || form_NoTip.IsDisposed)
				{
					form_NoTip = new Form_NoTip();
					form_NoTip.rect = this.Bounds;
					form_NoTip.Show();
				}
				return;
			}
			// hide Form_NoTip
			form_NoTip_hide();
			
			// show ToolTip
			
			form7 = new Form7();
			form7.form2 = this;
			
			// Image mode needs icon mode and an image file; URL mode needs icon mode on the URL
			// tab. Anything else, such as an image file with icon_mode false, falls to "text".
			disp_mode = icon_mode && image_file != "" ? "image" :
				icon_mode && special_tab == "tabPage_URL" ? "URL" : "text";
			
			// Holding Ctrl forces the text popup even when the mode chosen above is image or URL.
			if(disp_mode == "text" || (Control.ModifierKeys & Keys.Control) == Keys.Control)
			{
				// fonts
				form7.text_mode = true;
				form7.label1.Font = Form1.tooltip_font_common ? Form1.tooltip_font : label1.Font;
				// This replaces the font picked on the line above and keeps only its size and
				// unit. The HDD and network tabs get one face and every other tab gets another.
				form7.label1.Font = special_tab == "tabPage_HDD" || special_tab == "tabPage_net" ? new Font("MS UI Gothic", form7.label1.Font.Size, form7.label1.Font.Unit) :
					new Font("ＭＳ ゴシック", form7.label1.Font.Size, form7.label1.Font.Unit);
				// text
				form7.label1.TextAlign = special_tab == "tabPage_tokei" ? ContentAlignment.TopCenter : ContentAlignment.TopLeft;
				if(special_tab == "tabPage_tokei")
				{
					// The clock tab shows the date and time on two lines, centered by the
					// alignment set above.
					toolTip_text = DateTime.Now.ToString("yyyy年M月d日(ddd)\nHH:mm:ss");
				}
				else if(special_tab == "tabPage_cpu")
				{
					// V1 is the total and V2 the user share; the OS share is their difference, so
					// V1=40 and V2=25 give OS 15. Each value is padded to width 3.
					toolTip_text = "CPU使用率" + string.Format("{0, 3}", V1) + "%\r\n  USER  =" + string.Format("{0, 3}", V2) +
						"%\r\n  OS    =" + string.Format("{0, 3}", (V1 - V2)) + "%";
				}
				else if(special_tab == "tabPage_memory")
				{
					// Bytes become megabytes. Total physical memory is rounded up through a float
					// ceiling, while the other values use integer division and truncate, so
					// 1,610,612,736 free bytes show as 1536. Any exception leaves a fixed label.
					int byt_to_mb = 1024 * 1024;
					try
					{
						toolTip_text =
							"表示形式  : " + special_memory
							+ "\r\n------------------------------------------"
							+ "\r\n物理メモリ:"
							+ " 合計 =" + string.Format("{0, 4}", Math.Ceiling((float)ms.dwTotalPhys / (float)byt_to_mb)) + "MB,"
							+ " 空き =" + string.Format("{0, 4}", ms.dwAvailPhys / byt_to_mb) + "MB\r\n"
							+ "仮想メモリ:"
							+ " 合計 =" + string.Format("{0, 4}", ms.dwTotalPageFile / byt_to_mb) + "MB,"
							+ " 空き =" + string.Format("{0, 4}", ms.dwAvailPageFile / byt_to_mb) + "MB";
					}
					catch
					{
						toolTip_text = "空きメモリ量";
					}
				}
				else if(special_tab == "tabPage_HDD")
				{
					// Reading the performance counter's properties can throw, and then a fixed
					// label replaces the details.
					try
					{
						toolTip_text = "HDDアクセス表示内容\r\n  " + performanceCounter_HDD.CategoryName + "\r\n  "
						               + special_HDD + "\r\n  " + performanceCounter_HDD.CounterName;
					}
					catch
					{
						toolTip_text = "HDDアクセス状況";
					}
				}
				else if(special_tab == "tabPage_net")
				{
					try
					{
						toolTip_text = "ネットアクセス表示内容\r\n  " + performanceCounter_net.InstanceName + "\r\n  "
										+ special_net;
					}
					catch
					{
						toolTip_text = "ネットアクセス状況";
					}
				}
				
				// Mode 0 both sizes form7 and places it beside this window.
				form7_size_adjust(0);
				
				// マウスポインタ表示対策
				Cursor cursor_prev = Cursor.Current;
				form7.Show();
				form7.TopMost = false;
				// A non-default cursor is hidden, moved onto label1's origin and back, with events
				// pumped in between so the pointer shape refreshes after the popup appears.
				if(cursor_prev != Cursors.Default)
				{
					Point push = System.Windows.Forms.Cursor.Position;
					System.Windows.Forms.Cursor.Hide();
					System.Windows.Forms.Cursor.Position = label1.PointToScreen(new Point(0, 0));
					Application.DoEvents();
					System.Windows.Forms.Cursor.Position = push;
					System.Windows.Forms.Cursor.Show();
				}
			}
			else if(disp_mode == "image")
			{
				try
				{
					// bm7a is kept in a field so toolTip_hide can dispose it. image_mag is a
					// percentage, so an 800x600 file at 50 gives 400x300 and a 402x302 form with
					// the 1-pixel margin. Any failure, such as an unreadable file, is swallowed
					// and form7 is never shown.
					bm7a = new Bitmap(image_file);
					int Wi = bm7a.Width * image_mag / 100;
					int Hi = bm7a.Height * image_mag / 100;
					int form7_margin = 1;
					bm7b = new Bitmap(Wi, Hi);
					form7.label1.Image = bm7b;
					
					form7.Width = Wi + form7_margin * 2;
					form7.Height = Hi + form7_margin * 2;
					form7.label1.Left = form7_margin;
					form7.label1.Top = form7_margin;
					form7.label1.Width = Wi;
					form7.label1.Height = Hi;
					set_form7_pos();
					
					// The label shows a scaled copy drawn into bm7b, not the original, so it
					// appears at the magnified size.
					Graphics g = Graphics.FromImage(bm7b);
					g.DrawImage(bm7a, 0, 0, Wi, Hi);
					g.Dispose();
					
					form7.label1.Text = "";
					form7.label2.Hide();
					form7.Show();
					form7.TopMost = false;
				}
				catch
				{
				}
			}
			else if(disp_mode == "URL")
			{
				// The busy cursor is reset after the try block, so it is restored even when setup
				// fails.
				this.Cursor = Cursors.AppStarting;
				try
				{
					form7.Width = W;
					form7.Height = H;
					set_form7_pos();
					
					form7.label1.Hide();
					form7.label2.Hide();

				    // The menu, back and forward labels and the two colored labels appear only
				    // when the popup was opened from the menu.
				    form7.label_menu.Top = margin;
					form7.label_back.Top = margin;
					form7.label_forward.Top = margin;
					form7.label_menu.Visible = toolTip_show_by_menu;
					form7.label_back.Visible = toolTip_show_by_menu;
					form7.label_forward.Visible = toolTip_show_by_menu;
					form7.label3.BackColor = this.BackColor;
					form7.label4.BackColor = this.BackColor;
					form7.label3.Visible = toolTip_show_by_menu;
					form7.label4.Visible = toolTip_show_by_menu;
					
					form7.BackColor = this.BackColor;
					
					// The web control takes its region, URL and zoom from the special_URL_*
					// fields. disp_ini runs before navi. A zoom string that int.Parse rejects ends
					// setup in the catch, and no popup is shown.
					control_ie2 = new UserControl1();
					form7.Controls.Add(control_ie2);
					control_ie2.form2 = this;
					control_ie2.SendToBack();
					control_ie2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
					control_ie2.margin = margin;
					control_ie2.set_X = special_URL_X;
					control_ie2.set_Y = special_URL_Y;
					control_ie2.set_W = special_URL_W;
					control_ie2.set_bottom = special_URL_bottom;
					control_ie2.set_URL = special_URL;
					control_ie2.zoom_rate = int.Parse(special_URL_zoom);
					
					control_ie2.disp_ini();
					
					control_ie2.close_enable_esc = true;
					control_ie2.close_enable_wclick = true;
					
					// The URL gets a refresh only if it was last recorded 60 or more seconds ago.
					// A URL seen for the first time is only recorded.
					if(is_refresh_url(special_URL, 60))	// 60 secs
					{
						control_ie2.web_refresh_req = true;
					}
					control_ie2.navi();
					
					form7.timer_label_setup();
					
					form7.Show();
					form7.TopMost = false;
				}
				catch
				{
				}
				this.Cursor = Cursors.Default;
			}
		}
		
		/// <summary>
		/// Width is the widest line's PreferredWidth. Height adds one font height for each wrapped
		/// row of each line. Both are then clamped to the screen and the Form1 limits. Only mode 0
		/// moves the form beside this window; every mode keeps it inside the vertical margins.
		/// </summary>
		public void form7_size_adjust(int mode)
		{
			// ToolTip window size
			int Wf = 0;
			int Hf = 0;
			int margin1 = 1;	// 枠
			int margin2 = 1;	// 枠縁
			int initial_margin = 10;	// 表示領域の余白（上下左右）
			int Wscreen = Screen.PrimaryScreen.WorkingArea.Width;
			int Hscreen = Screen.PrimaryScreen.WorkingArea.Height;
			int initial_Wtip = Wscreen - initial_margin * 2;
			
			if(mode == 0)
			{
				// In the left half of the screen, the space right of Right is used; otherwise the
				// space left of Left. A 2-pixel gap and both borders on each side are taken off.
				// With Wscreen 1920 and Right 800 this gives 1920-(800+2+4)=1114, then
				// tooltip_width_limit percent of the screen caps it.
				initial_Wtip = Left < Wscreen / 2 ? Wscreen - (Right + 2 + (margin1 + margin2) * 2) : Left - (2 + (margin1 + margin2) * 2);
				initial_Wtip = Math.Min(initial_Wtip, Wscreen * Form1.tooltip_width_limit / 100);
			}
			int char_max = 0;
			foreach(string str_line in toolTip_text.Split(new char[]{'\n'}))
			{
				// Shift_JIS byte counts make full-width characters count as 2, so line_char_max
				// measures width in half-width units.
				char_max = Math.Max(char_max, Encoding.GetEncoding("Shift_JIS").GetByteCount(str_line.Replace("\r", "")));
				form7.label1.Text = str_line + "\n";
				int Wf2 = form7.label1.PreferredWidth;	// テキストが改行されなければ巧く測れないが、あまり正確ではない
				// If the label reports no width, it is estimated as font height times the line's
				// byte count divided by 2.
				if(Wf2 <= 0)
					Wf2 = (int)Math.Ceiling((float)form7.label1.Font.GetHeight()) * encoding.GetByteCount(str_line) / 2;
				Wf = Math.Max(Wf, Wf2);
				// Rows per line = ceil(width / available width x 1.05). Wf2 1000 with initial_Wtip
				// 500 gives ceil(2.1) = 3 rows; the 5% adds slack for word wrapping.
				Hf += (int)Math.Ceiling((float)form7.label1.Font.GetHeight()) * 
					(int)Math.Ceiling(Wf2 / (double)initial_Wtip * 1.05);
			}
			form7.line_char_max = char_max;
			
			Wf = Math.Min(Wf, initial_Wtip);
			
			Graphics g = form7.label1.CreateGraphics();
			SizeF sizeF = g.MeasureString(toolTip_text, form7.label1.Font, initial_Wtip);
			g.Dispose();
			// The summed height is capped by the text height measured at the available width, by
			// the screen height minus borders and margins, and by tooltip_height_limit percent.
			Hf = Math.Min(Hf, (int)Math.Ceiling(sizeF.Height));
			Hf = Math.Min(Hf, Hscreen - (margin1 + margin2) * 2 - initial_margin * 2);	// 上下余白を除く
			Hf = Math.Min(Hf, Hscreen * Form1.tooltip_height_limit / 100);
			
			// label2 sits one pixel inside the form as the frame, and label1 sits one more pixel
			// inside label2.
			form7.Width = Wf + (margin1 + margin2) * 2;
			form7.Height = Hf + (margin1 + margin2) * 2;
			form7.label1.Text = toolTip_text;
			form7.label1.Left = margin1 + margin2;
			form7.label1.Top = margin1 + margin2;
			form7.label1.Width = Wf;
			form7.label1.Height = Hf;
			form7.label2.Text = "";
			form7.label2.Left = margin1;
			form7.label2.Top = margin1;
			form7.label2.Width = Wf + margin2 * 2;
			form7.label2.Height = Hf + margin2 * 2;
			
			set_link_area(form7.label1, 1);
			
			if(mode == 0)
			{
				// Same side choice as the width calculation. In the upper half the tops are
				// aligned; otherwise the bottoms are aligned.
				form7.Left = Left < Wscreen / 2 ? Right + 2 : Left - form7.Width - 2;
				form7.Top = Top < Hscreen / 2 ? Top : Bottom - form7.Height;
			}
			// window height over screen height
			if(form7.Bottom > Hscreen - initial_margin)
				form7.Top = Hscreen - initial_margin - form7.Height;
			if(form7.Top < initial_margin)
				form7.Top = initial_margin;
		}

		/// <summary>
		/// Compares the icon-mode rectangle (Xi,Yi,Wi,Hi) with form7 placed at X,Y. Two ranges
		/// overlap when the one that starts first reaches past the other's start. If they miss on
		/// either axis, form7 goes to X,Y. Otherwise it moves beside this window, and its top
		/// becomes 0 if it would pass the screen bottom.
		/// </summary>
		private void set_form7_pos()
		{
			// もし重なっていたら、親Formの左右に…
			Boolean overlap_X = Xi < X ? Xi + Wi > X : X + form7.Width > Xi;
			Boolean overlap_Y = Yi < Y ? Yi + Hi > Y : Y + form7.Height > Yi;
			if(!overlap_X || !overlap_Y)
			{
				form7.Left = X;
				form7.Top = Y;
				return;
			}
			form7.Left = this.Left < Screen.PrimaryScreen.WorkingArea.Width / 2 ? this.Right + 2 : this.Left - form7.Width - 2;
			form7.Top = Top < Screen.PrimaryScreen.WorkingArea.Height / 2 ? Top : Bottom - form7.Height;
			if(form7.Top + form7.Height > Screen.PrimaryScreen.WorkingArea.Height)
				form7.Top = 0;
			if(form7.Top < 0)
				form7.Top = 0;
		}

		private void toolTip_hide()
		{
			// A popup opened from the menu stays until the menu closes it.
			if(toolTip_show_by_menu) return;
			if(form7 != null && !form7.IsDisposed)
			{
				form7.Close();
				form7 = null;
				if(bm7a != null)
				{
					bm7a.Dispose();	// GDI+ オブジェクトに対する参照を解除し、
					                //システム リソースに対するオブジェクトのアクセスを解除します。
					bm7a = null;
				}
				if(bm7b != null)
				{
					bm7b.Dispose();
					bm7b = null;
				}
			}
			// Set even when no popup was open, so a pending toolTip_show2 returns without showing.
			toolTip_show_abort = true;
		}
		
		private void form_NoTip_hide()
		{
			if(form_NoTip != null && !form_NoTip.IsDisposed)
				form_NoTip.Close();
		}
		
		private void label1_Resize(object sender, EventArgs e)
		{
			// Only the icon-mode image view reacts to resizing.
			if(image_file == "" || !icon_mode) return;

			// 画像再表示重複回避
			try
			{
				// The delayed redraw restarts on each resize, so only the last resize in a burst
				// fires it. On the first call no thread exists yet, and the exception is
				// swallowed.
				thread_label1_Resize.Abort();
			}
			catch
			{
			}
			
			thread_label1_Resize = new Thread(last_show_image);
			thread_label1_Resize.Start();
			
			// 小ちらつき確認しながら再表示
			if((DateTime.Now - show_image_time).TotalSeconds > 0.5)
			{
				show_image_time = DateTime.Now;
				show_image();
			}
			
		}

		/// <summary>
		/// Runs on the worker thread; after a 300 ms pause it calls show_image on the UI thread.
		/// </summary>
		private void last_show_image()
		{
			Thread.Sleep(300);
			Invoke(new delegate_(show_image));
		}

		private void menuItem_blink_no_Click(object sender, System.EventArgs e)
		{
			// Each blink handler sets the mode, syncs the check marks and the timer, and raises
			// changed_win to mark the window settings as changed.
			blink_mode = 0;
			blink_menu_check();
			changed_win++;
		}

		private void menuItem_blink_slow_Click(object sender, System.EventArgs e)
		{
			blink_mode = 1;
			blink_menu_check();
			changed_win++;
		}

		private void menuItem_blink_fast_Click(object sender, System.EventArgs e)
		{
			blink_mode = 2;
			blink_menu_check();
			changed_win++;
		}
		
		private void blink_menu_check()
		{
			menuItem_blink_no.Checked = blink_mode == 0;
			menuItem_blink_slow.Checked = blink_mode == 1;
			menuItem_blink_fast.Checked = blink_mode == 2;
			
			// The timer is created only when blinking starts and saves the current opacity first.
			// Turning blinking off disposes the timer and restores that opacity.
			if(blink_mode != 0)
			{
				if(timer_blink == null)
				{
					opacity2 = this.Opacity;
					timer_blink = new System.Windows.Forms.Timer();
					timer_blink.Tick += new EventHandler(timer_blink_Tick);
					timer_blink.Interval = 100;
					timer_blink.Start();
				}
			}
			else if(timer_blink != null)
			{
				timer_blink.Stop();
				timer_blink.Dispose();
				timer_blink = null;
				this.Opacity = opacity2;
			}
		}
		
		/// <summary>
		/// Runs every 100 ms. While mark_on is set, the window stays opaque and the count does not
		/// advance.
		/// </summary>
		private void timer_blink_Tick(object sender, System.EventArgs e)
		{
			if (this.mark_on)
			{
				this.Opacity = 1;
				return;
			}
			
			try
			{
				this.Opacity = blink_count >= 0 ? 1 : 0.4;
			}
			catch
			{
			}
			
			// Slow mode wraps at 7 to -3: three dim ticks (-3..-1) then seven opaque ticks (0..6).
			// Fast mode wraps at 3 to -2: two dim ticks then three opaque.
			blink_count++;
			if(blink_mode == 1 && blink_count >= 7)
				blink_count = -3;
			if(blink_mode == 2 && blink_count >= 3)
				blink_count = -2;
		}
		
		private void menuItem_tooltip_Click(object sender, System.EventArgs e)
		{
			// The check mark still holds its state from before the click, so unchecked means show.
			if(!menuItem_tooltip.Checked)
			{
				toolTip_show_by_menu = true;
				toolTip_show();
			}
			else
			{
				toolTip_show_by_menu = false;
				form7.Close();
				form7 = null;
			}
		}
		
		public void set_center_XYWH()
		{
			set_center_XYWH(icon_mode);
		}

		/// <summary>
		/// Centers the icon-mode rectangle or the normal one in the primary working area; a width
		/// of 1920 with W 400 gives X 760.
		/// </summary>
		public void set_center_XYWH(Boolean mode)
		{
			if(mode)
			{
				Xi = (Screen.PrimaryScreen.WorkingArea.Width - Wi) / 2;
				Yi = (Screen.PrimaryScreen.WorkingArea.Height - Hi) / 2;
			}
			else
			{
				X = (Screen.PrimaryScreen.WorkingArea.Width - W) / 2;
				Y = (Screen.PrimaryScreen.WorkingArea.Height - H) / 2;
			}
		}

		public void set_center_this()
		{
			this.Left = (Screen.PrimaryScreen.WorkingArea.Width - this.Width) / 2;
			this.Top = (Screen.PrimaryScreen.WorkingArea.Height - this.Height) / 2;
		}
		
		private void Form2Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Alt_F4 cancels a single close; clearing it lets the next close go through.
			e.Cancel = Alt_F4;
			Alt_F4 = false;
		}
		
		private void MenuItem_date_createMeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
          // The item width is the check-mark area plus 2 pixels plus the text width; the height is
          // the menu font height plus 4.
          SizeF szString = e.Graphics.MeasureString(
            ((MenuItem)sender).Text, SystemInformation.MenuFont, 1024);
          e.ItemWidth = SystemInformation.MenuCheckSize.Width + 2 + (int)szString.Width;
          e.ItemHeight = SystemInformation.MenuFont.Height + 4;
        }

        private void MenuItem_date_writeMeasureItem(object sender, System.Windows.Forms.MeasureItemEventArgs e)
        {
          MenuItem_date_createMeasureItem(sender, e);
        }

        private void MenuItem_date_createDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
          MenuItem mnu = (MenuItem)sender;
          // Selected items get a white fill and others the menu color. The text is drawn past the
          // check area.
          if((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
          else
            e.Graphics.FillRectangle(SystemBrushes.Menu, e.Bounds);
          e.Graphics.DrawString(mnu.Text, e.Font, Brushes.RoyalBlue,
            SystemInformation.MenuCheckSize.Width + 2, e.Bounds.Y + 1);
        }

        private void MenuItem_date_writeDrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
          MenuItem_date_createDrawItem(sender, e);
        }
		
		private void MenuItem_envClick(object sender, System.EventArgs e)
		{
			// Form1 holds a single environment form: it is created when missing, otherwise
			// restored and brought to the front.
			if(Form1.form_env == null || Form1.form_env.IsDisposed)
			{
				Form1.form_env = new Form_Env();
				Form1.form_env.Show();
			}
			else
			{
				Form1.form_env.WindowState = FormWindowState.Normal;
				Form1.form_env.Show();
				Form1.form_env.Activate();
			}
		}
		
		private void Button_ieMouseEnter(object sender, EventArgs e)
		{
			tooltip_button_ie.Active = true;
		}
		
		private void Button_ieMouseLeave(object sender, EventArgs e)
		{
			tooltip_button_ie.Active = false;
		}
		
		// Create this window Image All in Memory
		private void CreateBitmapFromScreen()
		{
			// The bitmap is reallocated only when the window size changes, so repeated captures
			// reuse it.
			if(this_width_prev != this.Width || this_height_prev != this.Height)
			{
				this_back_bmp = new Bitmap(this.Width, this.Height);
				this_width_prev = this.Width;
				this_height_prev = this.Height;
			}
			
   			Graphics sourceGraphics = Graphics.FromImage(this_back_bmp);
   			
   			IntPtr hWinDC_NULL = IntPtr.Zero;
   			// A zero handle gives the whole-screen DC. SRCCOPY copies the pixels under the
   			// window's Left/Top into the bitmap. The bitmap's HDC is released before its Graphics
   			// is disposed.
   			IntPtr hWinDC = USER32.GetDC(hWinDC_NULL);
   			IntPtr hDC = sourceGraphics.GetHdc();
   			GDI32.BitBlt(hDC, 0, 0, this.Width, this.Height, hWinDC, Left, Top, GDI32.SRCCOPY);
			sourceGraphics.ReleaseHdc(hDC);
  			USER32.ReleaseDC(hWinDC_NULL, hWinDC);
			sourceGraphics.Dispose();
   			
		}
		
		private class USER32
		{
			// デスクトップウィンドウのDCを取得
			[DllImport("user32.dll")]
			public extern static IntPtr GetWindowDC(IntPtr ptr);
			// DCを解放
			[DllImport("user32.dll")]
			public extern static IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);
			// ウィンドウのDCを取得
			[DllImport("user32.dll")]
			public extern static IntPtr GetDC(IntPtr hWnd);
		}
		
		private class GDI32 {
			public const int SRCCOPY = 0x00CC0020;
			[DllImport("gdi32.dll")]
			public static extern bool BitBlt(IntPtr hdcDst, int xDst, int yDst,
				int width, int height, IntPtr hdcSrc, int xSrc, int ySrc, int rasterOp);
		}
		
		/// <summary>
		/// Toumei clears alpha to 0 and futoumei forces it to 255, keeping RGB; 0x80112233 becomes
		/// 0x00112233 or 0xFF112233.
		/// </summary>
		private Color label1_back_color_toumei()
		{
			return Color.FromArgb(0x00FFFFFF & label1.BackColor.ToArgb());
		}
		private Color label1_back_color_futoumei()
		{
			return Color.FromArgb(unchecked((int)0xFF000000) | label1.BackColor.ToArgb());
		}
		
		private void reset_back_image()
		{
			this.BackgroundImage = null;
		}
		
		private void Form2Paint(object sender, PaintEventArgs e)
		{
		}
		
		private void Form2_Activated(object sender, EventArgs e)
		{
			// Only with web focus disabled and a live web control: the check runs on a thread so
			// activation is not blocked.
			if(Form1.web_focus_disable && control_ie != null && !control_ie.IsDisposed)
			{
				Thread th = new Thread(deactivate_judge);
				th.Start();
			}
			
			label_ie.BackColor = Form1.color_active_label;
			
			Thread th2 = new Thread(req_back_toumei);
			th2.Start();
		}
		
		private void deactivate_judge()
		{
			// The time is taken before the 50 ms sleep. A mouse-down in the browser or on the form
			// at most 50 ms before, or any time after, counts as a click. Without one, the
			// previous window is reactivated on the UI thread.
			DateTime judge_time = DateTime.Now;
			
			Thread.Sleep(50);
			
			TimeSpan t_span = judge_time - control_ie.webBrowser1.web_mouse_down;
			Boolean activate_last = true;
			if(t_span.TotalMilliseconds < 50)
				activate_last = false;
			
			t_span = judge_time - time_mouse_down;
			if(t_span.TotalMilliseconds < 50)
				activate_last = false;
			
			if(activate_last)
			{
				this.Invoke(new delegate_(prev_win_activate_for_capture));
			}
		}
		
		private void req_back_toumei()
		{
			// Skipped while the right button is held. After 100 ms the flag is set only if this
			// form is still active.
			if(mouse_right_down) return;
			
			Thread.Sleep(100);
			if(ActiveForm != this)
				return;
			
			Form1.req_refresh_back_toumei = true;
		}
		
		public void set_back_image()
		{
			// Opacity 0 lets the capture see the desktop behind the window. That image becomes the
			// background, then opacity returns to 1. Opacity errors are ignored.
			if(back_toumei)
			{
				// Form2 を半透明にして Desktop を表示させる
				try
				{
					Opacity = 0;
				}
				catch
				{
				}
				CreateBitmapFromScreen();
	   			this.BackgroundImage = this_back_bmp;
				// Form2 を半透明から戻す
				try
				{
					Opacity = 1;
				}
				catch
				{
				}
				this.Refresh();
			}
		}

        private void label1_BackColorChanged(object sender, System.EventArgs e)
        {
          Color c = label1.BackColor;
          // A strongly red background (R>208, G<48) gives the icon label green 144, otherwise 20;
          // red 255 and blue 147 stay fixed.
          label_icon.BackColor = Color.FromArgb(255, c.R > 208 && c.G < 48 ? 144 : 20, 147);
        }

        private void label1_DragEnter(object sender, DragEventArgs e)
        {
          e.Effect = e.Data.GetDataPresent(DataFormats.FileDrop) ? DragDropEffects.Copy :
            e.Data.GetDataPresent(DataFormats.Text) ? DragDropEffects.Copy : DragDropEffects.None;
        }

        private void label1_DragDrop(object sender, DragEventArgs e)
        {
          if(e.Data.GetDataPresent(DataFormats.FileDrop))
          {
          	// Only the first dropped file is used. With an associated app, the app runs with its
          	// optional arguments followed by the quoted path.
          	string str = ((string[])e.Data.GetData(DataFormats.FileDrop))[0];
          	// 関連付け
          	if(app != "")
          	{
	          	app_exe(app, (app_arg == "" ? "" : app_arg + " ") + "\"" + str + "\"", app_win);
          	}
          	else
          	{
          		// 画像の場合、確認して表示
          		Boolean is_image = true;
          		// A file counts as an image if it loads as a Bitmap; the test copy is disposed at
          		// once.
          		try
          		{
          			Bitmap image = new Bitmap(str);
          			image.Dispose();
          		}
          		catch(Exception)
          		{
          			is_image = false;
          		}
          		if(is_image)
          		{
          			this.Activate();
          			DialogResult result = MessageBox.Show("選択した画像を、「新規」 の小窓に表示しますか？　\n\n　（ いいえ → Drop した小窓に画像を表示 ）",
          				"小窓プロジェクト", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
          			
          			Form1.cap_file = "";
          			string ie_cache_folder = get_ie_cache_folder();	// 値が無いときは "" で、どの PATH にも当たってしまう
          			// Files from the cache folder are first copied into the capture folder under a
          			// timestamped name, and that copy is used. Cancel only clears cap_file.
          			if(result != DialogResult.Cancel && ie_cache_folder != "" && str.StartsWith(ie_cache_folder))
          			{
          				// IEキャッシュdrop時
          				Form1.make_cap_dir();
          				Form1.cap_file = "KP_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + Path.GetExtension(str);
          				string lpath = Form1.cap_dir + @"\" + Form1.cap_file;
          				File.Copy(str, lpath, true);
          				str = lpath;	// cap_file は親のキャプションも加わるが、それは 合併時に解消する
          			}
          			
          			if(result == DialogResult.Yes)
          			{
          				// For Yes, a ">" prefix plus the path goes into cap_file unless the cache
          				// copy already set a name.
          				if(Form1.cap_file == "")
          					Form1.cap_file = ">" + str;	// cap_fileに原本絶対PATHを入れて、合併時に dataKey 化のサイン・復活
          				new3_req = true;	// Form_Main 状態を使う
          			}
          			else if(result == DialogResult.No)
          			{
          				image_file = str;
	          			show_image();
	          			changed_win++;
          			}
          		}
          	}
          }
          else if(e.Data.GetDataPresent(DataFormats.Text))	// 結構良く使う
          {
			this.Activate();
          	DialogResult result = MessageBox.Show("選択したテキストを、「新規」 の小窓で作成しますか？　\n\n　（ いいえ → Drop した小窓にテキストを追加 ）",
          		"小窓プロジェクト", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
          	// Yes stores the text for a new window; No appends it on a new line to this window's
          	// text.
          	if(result == DialogResult.Yes)
          	{
          		Form1.drop_data.SetData(e.Data.GetData(DataFormats.Text));
          		new5_req = true;	// Form_Main 状態を使う
          	}
          	else if(result == DialogResult.No)
          	{
	        	text += "\r\n" + (string)e.Data.GetData(DataFormats.Text);
	          	show_text();
	          	changed_win++;
          	}
          }
        }
        
        private string get_ie_cache_folder()
        {
            // A missing key or value throws inside the try, leaving "". The key is closed only if
            // it opened.
            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(
            	@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");
            string foldername = "";
			try
			{
				foldername = rKey.GetValue("Cache").ToString();
			}
			catch
			{
			}
			if(rKey != null) rKey.Close();
			return foldername;
        }
        
        // マルチモニタ使用時、スクリーン全体の Top Offset を取得
        public int get_offset_top(Point xy)
		{
			// Returns the Top of the first screen whose bounds contain the point, edges included,
			// or 0 if none does; a monitor above the primary one can give -1080.
			int offset_top = 0;
			for(int sn = 0; sn < Screen.AllScreens.Length; sn++)
			{
				Rectangle r = Screen.AllScreens[sn].Bounds;
				if(xy.X >= r.Left && xy.X <= r.Right && xy.Y >= r.Top && xy.Y <= r.Bottom)
				{
					offset_top = r.Top;
					break;
				}
			}
			return offset_top;
		}
        
        // target_url が、書き換え必須であるか
		private Boolean is_refresh_url(string target_url, double limit)
		{
			// Form1.urls holds "url = seconds since base_time". The greedy first group splits at
			// the last " = ". A found URL returns true only when elapsed time reaches limit, and
			// only then is its time rewritten: recorded 100 with now 170 gives 70 >= 60, so it
			// returns true and stores 170. An unknown URL is added and returns false.
			Boolean ret = false;
			Boolean match = false;
			Match m;
			double timer = (DateTime.Now - Form1.base_time).TotalSeconds;
			
			int ct;
			for(ct = 0; ct < Form1.urls.Count; ct++)
			{
				m = Regex.Match(Form1.urls[ct], "^(.*)( = )(.+)$");
				if(m.Success && m.Groups[1].Value == target_url)
				{
					match = true;
					// Form1.base_time からの 経過時間を比較
					if(timer - double.Parse(m.Groups[3].Value) >= limit)
					{
						ret = true;
						Form1.urls[ct] = target_url + " = " + timer.ToString();
					}
					break;
				}
			}
			if(!match)
				Form1.urls.Add(target_url + " = " + timer.ToString());
			
			return ret;
		}
	}
}
