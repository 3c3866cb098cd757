/*
 * Runs the editor for one small window: it copies the window's settings into an editor form,
 * writes them back on apply, OK or cancel, and redraws the window. It also handles the icon
 * toggle, the new-window and screen-capture menu items, clicks on links in the label, and
 * launching the registered app or a built-in command. edit_win makes two editor forms filled with
 * the same values: one is shown, and the hidden backup lets cancel put back the pre-edit settings
 * by applying it. Several menu handlers only set a request flag and do no other work here. app_exe
 * picks its route from the app string: an empty string toggles icon mode, a leading "?" names a
 * built-in command, http(s) opens a browser, and any other value starts a process.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.CSharp;
using Microsoft.Win32;

namespace KP
{
	public partial class Form2 : Form
	{
		/// <summary>
		/// Opens the editor; mode 0 marks a new window (edit_new), any other value edits an
		/// existing one. form3_button_cancel reads edit_mode to choose between erasing the window
		/// and restoring it.
		/// </summary>
		public void edit_win(int mode)
		{
			// Each window has at most one editor at a time, so a call made while the editor is
			// open does nothing.
			if (this.form3 != null && !this.form3.IsDisposed)
			{
				return;
			}
			this.edit_mode = mode;
			// form3_button_apply does nothing until this flag is set back to true at the end, so
			// no apply runs while the editor is being built.
			this.apply_ready = false;
			this.form3 = new Form3();
			this.form3.form2 = this;
			this.form3_set(this.form3);
			this.form3.edit_new = (mode == 0);
			// The backup holds the settings as they were before editing and is never shown. Cancel
			// on an existing window applies it.
			this.form3_bak = new Form3();
			this.form3_bak.form2 = this;
			this.form3_set(this.form3_bak);
			this.form3.Show();
			if (mode == 0)
			{
				// A new window is centred horizontally above the editor, 2 px above its top edge.
				// For example, an editor at Left 100 and Width 400 with W 200 gives X = 100 + 100
				// = 200. Y is clamped to 0 when the editor sits near the top of the screen.
				this.X = this.form3.Left + (this.form3.Width - this.W) / 2;
				this.Y = this.form3.Top - this.H - 2;
				if (this.Y < 0)
				{
					this.Y = 0;
				}
				base.Show();
				// form3_set ran before this window was placed and shown, so the real bounds are
				// copied into the editor again.
				this.form3.numericUpDown_X.Value = this.Left;
				this.form3.numericUpDown_Y.Value = this.Top;
				this.form3.numericUpDown_W.Value = this.Width;
				this.form3.numericUpDown_H.Value = this.Height;
				this.form3.Activate();
			}
			this.apply_ready = true;
		}

		public void form3_button_apply()
		{
			this.form3_button_apply(false);
		}

		/// <summary>
		/// mode is passed on to check_and_set_timer_time_act. When it is true, an invalid timer
		/// setting brings up a message.
		/// </summary>
		public void form3_button_apply(bool mode)
		{
			if (this.apply_ready)
			{
				this.form3_apply(this.form3, mode);
				this.form3.Activate();
			}
		}

		public void form3_button_ok()
		{
			this.form3_button_ok(false);
		}

		/// <summary>
		/// Unlike cancel, OK keeps the edited values and drops the backup. Incrementing changed_win
		/// records that the window changed.
		/// </summary>
		public void form3_button_ok(bool mode)
		{
			this.form3_apply(this.form3, mode);
			this.form3_bak.Dispose();
			this.changed_win++;
		}

		/// <summary>
		/// For a new window, cancel asks for the window to be erased. For an existing window, it
		/// applies the backup so every field returns to its pre-edit value.
		/// </summary>
		public void form3_button_cancel()
		{
			if (this.edit_mode == 0)
			{
				this.erase_req = true;
			}
			else
			{
				this.form3_cancel_ie = true;
				this.form3_apply(this.form3_bak, false);
			}
			this.form3_bak.Dispose();
		}

		public void form3_button_ESC()
		{
			// Only the text is compared. A change to any other setting with the text left as it
			// was is cancelled without asking.
			if (this.text != this.form3.textBox1.Text && MessageBox.Show("文書が更新されています。保存しますか？　　", "小窓プロジェクト", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				this.form3_button_ok();
				return;
			}
			this.form3_button_cancel();
		}

		/// <summary>
		/// After fit_image resizes the window, the editor's align, size and magnification fields
		/// are refreshed. If check_bound rejects the new bounds, the window is centred and the X/Y
		/// fields follow.
		/// </summary>
		public void form3_button_fit_image()
		{
			this.fit_image();
			this.form3.image_align = this.label1.ImageAlign;
			this.form3.image_align_button_highlight(0);
			this.form3.numericUpDown_W.Value = this.Width;
			this.form3.numericUpDown_H.Value = this.Height;
			this.form3.numericUpDown_mag.Value = this.image_mag;
			if (!this.check_bound(this.Left, this.Top, this.Width, this.Height))
			{
				this.set_center_this();
				this.form3.numericUpDown_X.Value = this.Left;
				this.form3.numericUpDown_Y.Value = this.Top;
			}
		}

		public void form3_button_fit_image_inv()
		{
			this.fit_image_inv();
			this.form3.numericUpDown_W.Value = this.Width;
			this.form3.numericUpDown_H.Value = this.Height;
			this.form3.numericUpDown_mag.Value = this.image_mag;
		}

		/// <summary>
		/// Fills each editor control from the window's current state. It is used for both the shown
		/// editor and the hidden backup, so both start with the same values.
		/// </summary>
		private void form3_set(Form3 form3)
		{
			form3.opacity = this.Opacity;
			form3.checkBox_icon_img_hide.Checked = this.icon_img_hide;
			form3.checkBox_top_most.Checked = this.TopMost;
			form3.comboBox_margin.Text = this.margin.ToString();
			form3.checkBox_hide_start.Checked = this.hide_start;
			form3.checkBox_fit_text.Checked = this.fit_text;
			// The background option is offered only when after_win2k is set. Otherwise its box is
			// hidden, and form3_apply2 leaves back_toumei unchanged.
			if (this.after_win2k)
			{
				form3.checkBox_back_toumei.Checked = this.back_toumei;
			}
			else
			{
				form3.checkBox_back_toumei.Visible = false;
			}
			form3.checkBox_inhibit_auto_cr.Checked = this.inhibit_auto_cr;
			form3.textBox_group_name.Text = this.group_name;
			form3.textBox1.Text = this.text;
			form3.text_align = this.label1.TextAlign;
			form3.textBox1.Font = this.label1.Font;
			form3.textBox1.ForeColor = this.label1.ForeColor;
			// The text box takes label1_back_color_futoumei() rather than label1.BackColor.
			form3.textBox1.BackColor = this.label1_back_color_futoumei();
			form3.textBox_image_file.Text = this.image_file;
			form3.textBox_image_dst.Text = this.image_dst;
			form3.image_align = this.label1.ImageAlign;
			form3.checkBox_image_save.Checked = this.image_save;
			form3.checkBox_image_icon.Checked = this.image_icon;
			form3.comboBox_image_icon_type.Text = this.image_icon_type;
			form3.comboBox_image_interval.Text = this.image_interval;
			form3.numericUpDown_mag.Value = this.image_mag;
			form3.numericUpDown_X.Value = this.Left;
			form3.numericUpDown_Y.Value = this.Top;
			form3.numericUpDown_W.Value = this.Width;
			form3.numericUpDown_H.Value = this.Height;
			form3.textBox_app.Text = this.app;
			form3.textBox_app_arg.Text = this.app_arg;
			// Any app_win value other than "min", "max" or "hide" selects the normal radio button.
			if (this.app_win == "min")
			{
				form3.radioButton_win_size_min.Checked = true;
			}
			else if (this.app_win == "max")
			{
				form3.radioButton_win_size_max.Checked = true;
			}
			else if (this.app_win == "hide")
			{
				form3.radioButton_win_size_hide.Checked = true;
			}
			else
			{
				form3.radioButton_win_size_normal.Checked = true;
			}
			// special_tab holds a tab page's Name. An empty or unknown name selects the normal
			// tab, which matches how form3_apply2 stores the normal tab as "".
			form3.tabControl_special.SelectedTab = ((this.special_tab == "") ? form3.tabPage_normal : ((this.special_tab == form3.tabPage_tokei.Name) ? form3.tabPage_tokei : ((this.special_tab == form3.tabPage_cpu.Name) ? form3.tabPage_cpu : ((this.special_tab == form3.tabPage_memory.Name) ? form3.tabPage_memory : ((this.special_tab == form3.tabPage_HDD.Name) ? form3.tabPage_HDD : ((this.special_tab == form3.tabPage_net.Name) ? form3.tabPage_net : ((this.special_tab == form3.tabPage_URL.Name) ? form3.tabPage_URL : ((this.special_tab == form3.tabPage_view.Name) ? form3.tabPage_view : form3.tabPage_normal))))))));
			form3.comboBox_tokei.Text = this.special_tokei;
			form3.comboBox_cpu.Text = this.special_cpu;
			form3.comboBox_memory.Text = this.special_memory;
			form3.comboBox_HDD.Text = this.special_HDD;
			form3.comboBox_net.Text = this.special_net;
			form3.textBox_URL.Text = this.special_URL;
			form3.comboBox_URL_interval.Text = this.special_URL_interval;
			// decimal.Parse throws on text that isn't a number, so special_URL_zoom must hold a
			// numeric string here.
			form3.numericUpDown_ie_zoom.Value = decimal.Parse(this.special_URL_zoom);
			form3.checkBox_ie_diff.Checked = this.special_URL_diff;
			form3.checkBox_ie_diff_app.Checked = this.special_URL_diff_app;
			form3.checkBox_timer_enable.Checked = this.timer_enable;
			// timer_done travels in the label's Tag, and form3_apply2 unboxes it back to bool.
			form3.label_timer_done.Tag = this.timer_done;
			form3.tabControl_date.SelectedTab = ((this.timer_date_tab == form3.tabPage_YMD.Name) ? form3.tabPage_YMD : ((this.timer_date_tab == form3.tabPage_D.Name) ? form3.tabPage_D : ((this.timer_date_tab == form3.tabPage_youbi.Name) ? form3.tabPage_youbi : form3.tabPage_YMD)));
			// An empty date leaves the picker at its default value. A date that doesn't match
			// Form1.timer_date_format is silently ignored.
			if (this.timer_date_date != "")
			{
				try
				{
					form3.dateTimePicker1.Value = DateTime.ParseExact(this.timer_date_date, Form1.timer_date_format, null);
				}
				catch
				{
				}
			}
			form3.comboBox_day.Text = this.timer_date_day;
			form3.checkBox_sunday.Checked = this.timer_date_sunday;
			form3.checkBox_monday.Checked = this.timer_date_monday;
			form3.checkBox_tuesday.Checked = this.timer_date_tuesday;
			form3.checkBox_wednesday.Checked = this.timer_date_wednesday;
			form3.checkBox_thursday.Checked = this.timer_date_thursday;
			form3.checkBox_friday.Checked = this.timer_date_friday;
			form3.checkBox_saturday.Checked = this.timer_date_saturday;
			form3.tabControl_time.SelectedTab = ((this.timer_time_tab == form3.tabPage_time_absolute.Name) ? form3.tabPage_time_absolute : ((this.timer_time_tab == form3.tabPage_time_interval.Name) ? form3.tabPage_time_interval : form3.tabPage_time_absolute));
			form3.comboBox_time_H.Text = this.timer_time_H;
			form3.comboBox_time_M.Text = this.timer_time_M;
			form3.comboBox_time_I.Text = this.timer_time_I;
			form3.checkBox_timer_message_enable.Checked = this.timer_message_enable;
			form3.checkBox_timer_blink_enable.Checked = this.timer_blink_enable;
			form3.checkBox_timer_late_enable.Checked = this.timer_late_enable;
			form3.textBox_timer_app.Text = this.timer_app;
			form3.textBox_timer_app_arg.Text = this.timer_app_arg;
			// These are the last assignments, so each match returns at once. Any other value falls
			// through to normal.
			if (this.timer_app_win == "min")
			{
				form3.radioButton_t_win_size_min.Checked = true;
				return;
			}
			if (this.timer_app_win == "max")
			{
				form3.radioButton_t_win_size_max.Checked = true;
				return;
			}
			if (this.timer_app_win == "hide")
			{
				form3.radioButton_t_win_size_hide.Checked = true;
				return;
			}
			form3.radioButton_t_win_size_normal.Checked = true;
		}

		/// <summary>
		/// mutex_form3_apply serializes applies, so two callers can't interleave writes to the
		/// window's fields.
		/// </summary>
		private void form3_apply(Form3 form3, bool mode)
		{
			this.mutex_form3_apply.WaitOne();
			this.form3_apply2(form3, mode);
			this.mutex_form3_apply.ReleaseMutex();
		}

		/// <summary>
		/// Copies every editor control back into the window, then rechecks the timer and redraws
		/// text, image, web view and tooltip. The same code restores the backup on cancel.
		/// </summary>
		private void form3_apply2(Form3 form3, bool mode)
		{
			this.Opacity = form3.opacity;
			// TopMost is assigned only when its value changes.
			if (this.TopMost != form3.checkBox_top_most.Checked)
			{
				this.TopMost = form3.checkBox_top_most.Checked;
			}
			this.icon_img_hide = form3.checkBox_icon_img_hide.Checked;
			try
			{
				// If the margin text isn't an integer, the previous margin is kept.
				this.margin = int.Parse(form3.comboBox_margin.Text);
			}
			catch
			{
			}
			this.hide_start = form3.checkBox_hide_start.Checked;
			this.fit_text = form3.checkBox_fit_text.Checked;
			if (this.after_win2k)
			{
				this.back_toumei = form3.checkBox_back_toumei.Checked;
			}
			this.inhibit_auto_cr = form3.checkBox_inhibit_auto_cr.Checked;
			this.group_name = form3.textBox_group_name.Text.Trim();
			this.text = form3.textBox1.Text;
			this.label1.TextAlign = form3.text_align;
			this.label1.Font = form3.textBox1.Font;
			this.label1.ForeColor = form3.textBox1.ForeColor;
			this.label1.BackColor = form3.textBox1.BackColor;
			this.image_file = form3.textBox_image_file.Text.Trim();
			this.image_dst = form3.textBox_image_dst.Text.Trim();
			this.label1.ImageAlign = form3.image_align;
			this.image_save = form3.checkBox_image_save.Checked;
			this.image_icon = form3.checkBox_image_icon.Checked;
			this.image_icon_type = form3.comboBox_image_icon_type.Text;
			this.image_interval = form3.comboBox_image_interval.Text;
			this.image_mag = (int)form3.numericUpDown_mag.Value;
			// Position and size come from the number boxes. fit_text_win below may change the size
			// again, which is why the boxes are refreshed at the end.
			this.Left = (int)form3.numericUpDown_X.Value;
			this.Top = (int)form3.numericUpDown_Y.Value;
			this.Width = (int)form3.numericUpDown_W.Value;
			this.Height = (int)form3.numericUpDown_H.Value;
			this.app = form3.textBox_app.Text.Trim();
			this.app_arg = form3.textBox_app_arg.Text.Trim();
			if (form3.radioButton_win_size_min.Checked)
			{
				this.app_win = "min";
			}
			else if (form3.radioButton_win_size_max.Checked)
			{
				this.app_win = "max";
			}
			else if (form3.radioButton_win_size_hide.Checked)
			{
				this.app_win = "hide";
			}
			else
			{
				this.app_win = "normal";
			}
			// date_write is stamped with the current time on every apply, including the restore on
			// cancel.
			this.date_write = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			// The normal tab is stored as "" and any other tab by its Name, which is the form
			// form3_set expects.
			this.special_tab = ((form3.tabControl_special.SelectedTab == form3.tabPage_normal) ? "" : form3.tabControl_special.SelectedTab.Name);
			this.special_tokei = form3.comboBox_tokei.Text;
			this.special_cpu = form3.comboBox_cpu.Text;
			this.special_memory = form3.comboBox_memory.Text;
			this.special_HDD = form3.comboBox_HDD.Text;
			this.special_net = form3.comboBox_net.Text;
			// A new address resets the stored web-view offset, width and bottom flag, so values
			// kept for the old page don't carry over to the new one.
			if (this.special_URL != form3.textBox_URL.Text.Trim())
			{
				this.special_URL_X = 0;
				this.special_URL_Y = 0;
				this.special_URL_W = 0;
				this.special_URL_bottom = false;
			}
			this.special_URL = form3.textBox_URL.Text.Trim();
			this.special_URL_interval = form3.comboBox_URL_interval.Text;
			// special_URL_zoom_changed is only ever set to true in this method, never cleared.
			this.special_URL_zoom_old = this.special_URL_zoom;
			this.special_URL_zoom = form3.numericUpDown_ie_zoom.Value.ToString();
			if (this.special_URL_zoom != this.special_URL_zoom_old)
			{
				this.special_URL_zoom_changed = true;
			}
			this.special_URL_diff = form3.checkBox_ie_diff.Checked;
			this.special_URL_diff_app = form3.checkBox_ie_diff_app.Checked;
			this.timer_enable = form3.checkBox_timer_enable.Checked;
			this.timer_done = (bool)form3.label_timer_done.Tag;
			this.timer_date_tab = form3.tabControl_date.SelectedTab.Name;
			// The picker's date is always stored in Form1.timer_date_format, even when a tab other
			// than the date tab is selected.
			this.timer_date_date = form3.dateTimePicker1.Value.ToString(Form1.timer_date_format);
			this.timer_date_day = form3.comboBox_day.Text;
			this.timer_date_sunday = form3.checkBox_sunday.Checked;
			this.timer_date_monday = form3.checkBox_monday.Checked;
			this.timer_date_tuesday = form3.checkBox_tuesday.Checked;
			this.timer_date_wednesday = form3.checkBox_wednesday.Checked;
			this.timer_date_thursday = form3.checkBox_thursday.Checked;
			this.timer_date_friday = form3.checkBox_friday.Checked;
			this.timer_date_saturday = form3.checkBox_saturday.Checked;
			this.timer_time_tab = form3.tabControl_time.SelectedTab.Name;
			this.timer_time_H = form3.comboBox_time_H.Text;
			this.timer_time_M = form3.comboBox_time_M.Text;
			this.timer_time_I = form3.comboBox_time_I.Text;
			this.timer_message_enable = form3.checkBox_timer_message_enable.Checked;
			this.timer_blink_enable = form3.checkBox_timer_blink_enable.Checked;
			this.timer_late_enable = form3.checkBox_timer_late_enable.Checked;
			this.timer_app = form3.textBox_timer_app.Text.Trim();
			this.timer_app_arg = form3.textBox_timer_app_arg.Text.Trim();
			if (form3.radioButton_t_win_size_min.Checked)
			{
				this.timer_app_win = "min";
			}
			else if (form3.radioButton_t_win_size_max.Checked)
			{
				this.timer_app_win = "max";
			}
			else if (form3.radioButton_t_win_size_hide.Checked)
			{
				this.timer_app_win = "hide";
			}
			else
			{
				this.timer_app_win = "normal";
			}
			// The timer check runs after every timer field has been written, because it reads
			// them.
			this.check_and_set_timer_time_act(mode);
			this.show_text();
			this.show_image();
			this.show_ie();
			this.show_tip();
			// Auto-fit runs only for the shown editor. When the backup is restored on cancel, the
			// backup's size stays as it was.
			if (this.fit_text && this.is_text_only_label() && form3 != this.form3_bak)
			{
				this.fit_text_win(1);
			}
			// The fit above may have changed the size, so the editor's size boxes are refreshed.
			form3.numericUpDown_W.Value = this.Width;
			form3.numericUpDown_H.Value = this.Height;
			// A transparent background uses the toumei colour with a background image. Otherwise
			// the background image is reset.
			if (this.back_toumei)
			{
				this.label1.BackColor = this.label1_back_color_toumei();
				this.set_back_image();
				return;
			}
			this.reset_back_image();
		}

		/// <summary>
		/// Does nothing while the timer is disabled. timer_time_now is set first so the next firing
		/// time is computed from now. Only when set_timer_time_act rejects the settings and mode is
		/// true does a message appear, placed by the editor's bounds rather than at screen centre.
		/// </summary>
		private void check_and_set_timer_time_act(bool mode)
		{
			if (!this.timer_enable)
			{
				return;
			}
			this.timer_time_now = DateTime.Now;
			if (this.set_timer_time_act())
			{
				return;
			}
			if (!mode)
			{
				return;
			}
			Form_message form_message = new Form_message(">>> タイマの設定値が NG です！<<<", "タイマ - 小窓プロジェクト");
			form_message.prev_win_activate = false;
			form_message.win_position_screen_center = false;
			form_message.R = this.form3.Bounds;
			form_message.Show();
		}

		/// <summary>
		/// Toggles between the normal bounds (X, Y, W, H) and the icon bounds (Xi, Yi, Wi, Hi). A
		/// confirmation is asked only until the first toggle has been done.
		/// </summary>
		private void menuItem_icon_Click(object sender, EventArgs e)
		{
			if (!this.icon_done && MessageBox.Show("アイコン化しますか？", "小窓プロジェクト", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
			{
				return;
			}
			this.menuItem_icon.Checked = !this.menuItem_icon.Checked;
			this.icon_mode = this.menuItem_icon.Checked;
			// The first toggle into icon mode derives the icon bounds from the normal window. The
			// first toggle out of it copies the icon position to the normal one.
			if (!this.icon_done)
			{
				this.icon_done = true;
				if (this.icon_mode)
				{
					this.Xi = this.X;
					this.Yi = this.Y;
					// A web-view window with no text is labelled with the page title, or with the
					// address if reading the title throws.
					if (this.special_tab == "tabPage_URL" && this.text == "")
					{
						try
						{
							this.text = this.control_ie.ie_get_title();
						}
						catch
						{
							this.text = this.special_URL;
						}
						this.label1.Text = this.text;
						this.show_tip();
					}
					this.fit_1line();
					// The icon is at least 32×16. For example, a window fitted to 20×10 becomes
					// 32×16.
					this.Wi = Math.Max(32, this.Width);
					this.Hi = Math.Max(16, this.Height);
					if (!this.check_bound(this.Xi, this.Yi, this.Wi, this.Hi))
					{
						this.set_center_XYWH(true);
					}
				}
				else
				{
					this.X = this.Xi;
					this.Y = this.Yi;
				}
			}
			// layouting is true while the window is hidden and resized. Its earlier visibility is
			// restored afterwards.
			this.layouting = true;
			bool visible = base.Visible;
			this.Hide();
			this.SuspendLayout();
			this.Left = (this.icon_mode ? this.Xi : this.X);
			this.Top = (this.icon_mode ? this.Yi : this.Y);
			this.Width = (this.icon_mode ? this.Wi : this.W);
			this.Height = (this.icon_mode ? this.Hi : this.H);
			this.label_icon.Visible = this.icon_mode;
			if (this.icon_mode)
			{
				// In icon mode the label fills the window inside the margin. For example, 32×16
				// with margin 2 gives a label of 28×12.
				this.label1.Width = this.Width - this.margin * 2;
				this.label1.Height = this.Height - this.margin * 2;
				this.label1.Top = this.margin;
				this.label1.Left = this.margin;
			}
			else
			{
				this.show_text();
			}
			this.ResumeLayout();
			base.Visible = visible;
			this.layouting = false;
			this.show_image();
			this.show_ie();
			this.changed_win++;
		}

		private void menuItem_new_Click(object sender, EventArgs e)
		{
			this.new_req = true;
		}

		private void menuItem_new_text_Click(object sender, EventArgs e)
		{
			this.new_text_req = true;
		}

		/// <summary>
		/// Repaints this window, brings the window behind it to the top, and waits 100 ms before
		/// the capture dialog opens. If Form1.cap_file holds "canceled", no new window is
		/// requested.
		/// </summary>
		public void menuItem_new3_Click(object sender, EventArgs e)
		{
			this.Refresh();
			this.prev_win_activate_for_capture();
			Thread.Sleep(100);
			Form_ScreenCapture form_ScreenCapture = new Form_ScreenCapture();
			form_ScreenCapture.ShowDialog();
			form_ScreenCapture.BackgroundImage.Dispose();
			form_ScreenCapture.Dispose();
			base.Activate();
			if (Form1.cap_file != "canceled")
			{
				this.new3_req = true;
			}
		}

		public void menuItem_new3_screen1_Click(object sender, EventArgs e)
		{
			this.menuItem_new3_screenN_Click(1);
		}

		public void menuItem_new3_screen2_Click(object sender, EventArgs e)
		{
			this.menuItem_new3_screenN_Click(2);
		}

		/// <summary>
		/// Captures screen 1 or 2 directly, with no dialog, and always requests a new window.
		/// </summary>
		private void menuItem_new3_screenN_Click(int mode)
		{
			this.Refresh();
			this.prev_win_activate_for_capture();
			Thread.Sleep(100);
			Form_ScreenCapture form_ScreenCapture = new Form_ScreenCapture();
			form_ScreenCapture.ScreenCapture(mode);
			form_ScreenCapture.Dispose();
			base.Activate();
			this.new3_req = true;
		}

		public void menuItem_new3_prev_win_Click(object sender, EventArgs e)
		{
			this.Refresh();
			this.prev_win_activate_for_capture();
			Thread.Sleep(100);
			// "%{PRTSC}" is SendKeys syntax for Alt+PrintScreen, which copies the active window's
			// image to the clipboard.
			SendKeys.SendWait("%{PRTSC}");
			base.Activate();
			this.new4_req = true;
		}

		public void menuItem_new4_Click(object sender, EventArgs e)
		{
			this.new4_req = true;
		}

		/// <summary>
		/// Walks the window Z-order downward (GetWindow with 2, the next-window flag) and brings to
		/// the top the first window that is visible, not minimized and whose title lacks the
		/// caption this app uses in its message boxes. Titles are read up to 256 characters.
		/// </summary>
		private void prev_win_activate_for_capture()
		{
			StringBuilder stringBuilder = new StringBuilder(256);
			// The walk starts at the foreground window when this is Form1.form2_model, and at this
			// window otherwise.
			IntPtr next = (this == Form1.form2_model) ? Form2.GetForegroundWindow() : base.Handle;
			while (true)
			{
				next = Form2.GetWindow(next, 2u);
				if (next == IntPtr.Zero)
				{
					break;
				}
				if (Form2.IsWindowVisible(next))
				{
					if (!Form2.IsIconic(next))
					{
						Form2.GetWindowText(next, stringBuilder, stringBuilder.Capacity);
						if (stringBuilder.ToString().IndexOf("小窓プロジェクト") < 0)
						{
							break;
						}
					}
				}
			}
			if (next != IntPtr.Zero)
			{
				Form2.BringWindowToTop(next);
			}
		}

		private void menuItem_new2_Click(object sender, EventArgs e)
		{
			this.new2_req = true;
		}

		private void menuItem_copy_Click(object sender, EventArgs e)
		{
			this.copy_req = true;
		}

		/// <summary>
		/// Copies the full setting set from src, including stored bounds, icon state, dates and
		/// timer. It copies the stored X/Y/W/H, not the live Left/Top/Width/Height.
		/// </summary>
		public void same_win_0(Form2 src)
		{
			this.W = src.W;
			this.Wi = src.Wi;
			this.H = src.H;
			this.Hi = src.Hi;
			this.X = src.X;
			this.Y = src.Y;
			this.Xi = src.Xi;
			this.Yi = src.Yi;
			// While src is blinking (blink_mode is not 0), opacity2 is copied instead of the
			// current Opacity.
			this.Opacity = ((src.blink_mode == 0) ? src.Opacity : src.opacity2);
			this.TopMost = src.TopMost;
			this.margin = src.margin;
			this.hide_start = src.hide_start;
			this.fit_text = src.fit_text;
			this.inhibit_auto_cr = src.inhibit_auto_cr;
			this.icon_mode = src.icon_mode;
			this.icon_done = src.icon_done;
			this.icon_img_hide = src.icon_img_hide;
			this.group_name = src.group_name;
			this.text = src.text;
			this.label1.TextAlign = src.label1.TextAlign;
			this.label1.Font = src.label1.Font;
			this.label1.ForeColor = src.label1.ForeColor;
			this.label1.BackColor = src.label1.BackColor;
			this.label1.ImageAlign = src.label1.ImageAlign;
			this.image_file = src.image_file;
			this.image_dst = src.image_dst;
			this.image_save = src.image_save;
			this.image_icon = src.image_icon;
			this.image_icon_type = src.image_icon_type;
			this.image_interval = src.image_interval;
			this.image_mag = src.image_mag;
			this.app = src.app;
			this.app_arg = src.app_arg;
			this.app_win = src.app_win;
			this.blink_mode = src.blink_mode;
			this.date_create = src.date_create;
			this.date_write = src.date_write;
			this.date_delete = src.date_delete;
			this.special_tab = src.special_tab;
			this.special_tokei = src.special_tokei;
			this.special_cpu = src.special_cpu;
			this.special_memory = src.special_memory;
			this.special_HDD = src.special_HDD;
			this.special_net = src.special_net;
			this.special_URL = src.special_URL;
			this.special_URL_interval = src.special_URL_interval;
			this.special_URL_zoom = src.special_URL_zoom;
			this.special_URL_diff = src.special_URL_diff;
			this.special_URL_diff_app = src.special_URL_diff_app;
			this.special_URL_X = src.special_URL_X;
			this.special_URL_Y = src.special_URL_Y;
			this.special_URL_W = src.special_URL_W;
			this.special_URL_bottom = src.special_URL_bottom;
			this.special_view = src.special_view;
			this.timer_enable = src.timer_enable;
			this.timer_done = src.timer_done;
			this.timer_date_tab = src.timer_date_tab;
			this.timer_date_date = src.timer_date_date;
			this.timer_date_day = src.timer_date_day;
			this.timer_date_sunday = src.timer_date_sunday;
			this.timer_date_monday = src.timer_date_monday;
			this.timer_date_tuesday = src.timer_date_tuesday;
			this.timer_date_wednesday = src.timer_date_wednesday;
			this.timer_date_thursday = src.timer_date_thursday;
			this.timer_date_friday = src.timer_date_friday;
			this.timer_date_saturday = src.timer_date_saturday;
			this.timer_time_tab = src.timer_time_tab;
			this.timer_time_H = src.timer_time_H;
			this.timer_time_M = src.timer_time_M;
			this.timer_time_I = src.timer_time_I;
			this.timer_message_enable = src.timer_message_enable;
			this.timer_blink_enable = src.timer_blink_enable;
			this.timer_late_enable = src.timer_late_enable;
			this.timer_app = src.timer_app;
			this.timer_app_arg = src.timer_app_arg;
			this.timer_app_win = src.timer_app_win;
		}

		public void same_win_1(Form2 src)
		{
			this.same_win_1(this, src);
		}

		private void same_win_1(Form2 dst, Form2 src)
		{
			this.same_win_1(dst, src, true);
		}

		/// <summary>
		/// Copies appearance only, never position. size_change also copies the normal and icon
		/// sizes.
		/// </summary>
		private void same_win_1(Form2 dst, Form2 src, bool size_change)
		{
			if (size_change)
			{
				dst.W = src.W;
				dst.Wi = src.Wi;
				dst.H = src.H;
				dst.Hi = src.Hi;
			}
			dst.Opacity = ((src.blink_mode == 0) ? src.Opacity : src.opacity2);
			dst.TopMost = src.TopMost;
			dst.margin = src.margin;
			dst.fit_text = src.fit_text;
			dst.inhibit_auto_cr = src.inhibit_auto_cr;
			dst.label1.TextAlign = src.label1.TextAlign;
			dst.label1.Font = src.label1.Font;
			dst.label1.ForeColor = src.label1.ForeColor;
			dst.label1.BackColor = src.label1.BackColor;
			dst.label1.ImageAlign = src.label1.ImageAlign;
			dst.blink_mode = src.blink_mode;
		}

		/// <summary>
		/// Opens a link target. It takes LinkData, or the visible link text when that is empty,
		/// then strips one pair of surrounding quotes.
		/// </summary>
		public void label1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string target = (string)e.Link.LinkData;
			string program = "";
			if (target == "")
			{
				target = ((LinkLabel)sender).Text.Substring(e.Link.Start, e.Link.Length);
			}
			Match match = Regex.Match(target, "^\"(.+)\"$");
			if (match.Success)
			{
				target = match.Groups[1].Value;
			}
			// A target like C:\tools\view.exe/D:\a.txt splits at the first "/" after a drive path:
			// the program is C:\tools\view.exe and the argument is D:\a.txt.
			match = Regex.Match(target, "^([a-zA-Z]\\:\\\\.+?)\\/(.*)");
			if (match.Success)
			{
				program = match.Groups[1].Value;
				target = match.Groups[2].Value;
			}
			Process process = new Process();
			if (program == "")
			{
				process.StartInfo.FileName = target;
			}
			else
			{
				process.StartInfo.FileName = program;
				process.StartInfo.Arguments = target;
			}
			// For a drive-rooted file name, the working directory is set to that file's folder.
			if (Regex.IsMatch(process.StartInfo.FileName, "^[a-zA-Z]\\:\\\\"))
			{
				try
				{
					process.StartInfo.WorkingDirectory = Path.GetDirectoryName(process.StartInfo.FileName);
				}
				catch
				{
				}
			}
			base.Cursor = Cursors.AppStarting;
			try
			{
				process.Start();
			}
			catch
			{
				MessageBox.Show("エラー！ リンク先が NG です。\n\n" +
					((program == "") ? "" : (program + "　　\n")) +
					target +
					"　　", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
			try
			{
				// Pumps messages until the started program is ready for input. Any exception is
				// ignored, such as the one thrown when the process has no window.
				while (!process.WaitForInputIdle(100))
				{
					Application.DoEvents();
				}
			}
			catch
			{
			}
			base.Cursor = Cursors.Default;
		}

		private void label1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// While the cursor isn't Default, as it isn't while a link is starting, any key calls
			// link_off. Otherwise Space is turned into Enter.
			if (base.Cursor != Cursors.Default)
			{
				this.link_off(this.label1);
				return;
			}
			if (e.KeyCode == Keys.Space)
			{
				SendKeys.Send("{ENTER}");
			}
		}

		private void menuItem_app_start_Click(object sender, EventArgs e)
		{
			this.app_exe();
		}

		private void label1_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// xMouseUp runs first, then only a left double-click launches the app.
			this.xMouseUp(null, null);
			if (e.Button == MouseButtons.Left)
			{
				this.app_exe();
			}
		}

		public void app_exe()
		{
			this.app_exe(this.app, this.app_arg, this.app_win, true);
		}

		private void app_exe(string app, string app_arg, string app_win)
		{
			this.app_exe(app, app_arg, app_win, true);
		}

		/// <summary>
		/// Routes on app. Built-in commands are matched after ToLower, while app_arg is passed
		/// unchanged. add_mark reaches only ?showhide.
		/// </summary>
		private void app_exe(string app, string app_arg, string app_win, bool add_mark)
		{
			if (app == "")
			{
				this.menuItem_icon.PerformClick();
				return;
			}
			if (app.StartsWith("?"))
			{
				app = app.ToLower();
				if (app == "?showhide")
				{
					this.cmd_show_hide(0, app_arg, add_mark);
					return;
				}
				if (app == "?show")
				{
					this.cmd_show(app_arg, false);
					return;
				}
				if (app == "?hide")
				{
					this.cmd_show(app_arg, true);
					return;
				}
				if (app == "?delete")
				{
					this.cmd_delete(app_arg, 0);
					return;
				}
				if (app == "?erase")
				{
					this.cmd_delete(app_arg, 1);
					return;
				}
				if (app == "?erase2")
				{
					this.cmd_delete(app_arg, 2);
					return;
				}
				if (app == "?sound")
				{
					// If sound_open fails, nothing is played and no message is shown.
					if (this.sound_open(app_arg))
					{
						this.sound_play();
						this.sound_close_at_sound_end();
						return;
					}
				}
				else if (app == "?sound2")
				{
					if (this.sound_open(app_arg))
					{
						this.sound_play();
						Form_message form_message = new Form_message("サウンドの再生を開始しました。　", "サウンド - 小窓プロジェクト");
						form_message.button_OK.Text = "再生停止";
						form_message.FormClosed += this.event_sound_stop;
						form_message.Show();
						this.sound_close_at_sound_end(form_message);
						return;
					}
				}
				else
				{
					if (app == "?script")
					{
						// Only one script runs at a time. A request made while a script is busy is
						// dropped. The script runs from the UI thread's message loop (its waits pump
						// with DoEvents), as Mono's windows can't be driven from a second thread.
						if (!this.script_busy)
						{
							this.script_busy = true;
							Form1.form2s.BeginInvoke(new ParameterizedThreadStart(this.script_exe), new object[] { new string[]
							{
								app_arg,
								app_win
							} });
						}
						return;
					}
					MessageBox.Show("登録されたアプリは、未定義の内蔵コマンドです！\n\n" +
						app + "\n" + app_arg, "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
			}
			else if (app.StartsWith("http://") || app.StartsWith("https://"))
			{
				try
				{
					Process process = new Process();
					// Browser_IE opens the address in iexplore.exe. Browser_normal opens the
					// address itself, leaving the choice to the shell's default handler.
					if (Form1.URL_Browser != Form1.Browser_IE)
					{
						if (Form1.URL_Browser == Form1.Browser_normal)
						{
							process.StartInfo.FileName = app;
						}
					}
					else
					{
						process.StartInfo.FileName = "iexplore.exe";
						process.StartInfo.Arguments = app;
					}
					// app_win maps to the process window style, with any value other than
					// min/max/hide giving Normal.
					process.StartInfo.WindowStyle = ((app_win == "min") ? ProcessWindowStyle.Minimized : ((app_win == "max") ? ProcessWindowStyle.Maximized : ((app_win == "hide") ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal)));
					process.Start();
					return;
				}
				catch
				{
					return;
				}
			}
			else
			{
				Process process = new Process();
				// The file is unquoted, then any "*" pattern in it is replaced by the newest
				// match. The whole argument string goes through the same lookup.
				process.StartInfo.FileName = this.get_newest_file_name(this.cut_quotation(app));
				process.StartInfo.Arguments = this.get_newest_file_name(app_arg);
				process.StartInfo.WindowStyle = ((app_win == "min") ? ProcessWindowStyle.Minimized : ((app_win == "max") ? ProcessWindowStyle.Maximized : ((app_win == "hide") ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal)));
				// The working directory is the folder part of the unquoted app, or "" when it has
				// no separator.
				process.StartInfo.WorkingDirectory = this.str_get_path_name(this.cut_quotation(app));
				base.Cursor = Cursors.AppStarting;
				try
				{
					process.Start();
				}
				catch
				{
					MessageBox.Show("アプリの指定が、不正です！　　\n\n" +
						app + "\n" + app_arg, "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				try
				{
					while (!process.WaitForInputIdle(100))
					{
						Application.DoEvents();
					}
				}
				catch
				{
				}
				base.Cursor = Cursors.Default;
			}
		}

		/// <summary>
		/// Removes one pair of surrounding double quotes only when the string both starts and ends
		/// with one: "a b" becomes a b. A bare "" is returned unchanged, because .+ needs at least
		/// one character.
		/// </summary>
		private string cut_quotation(string str)
		{
			Match match = Regex.Match(str, "^\"(.+)\"$");
			if (!match.Success)
			{
				return str;
			}
			return match.Groups[1].Value;
		}

		/// <summary>
		/// Splits at the last slash or backslash (greedy .+). A name without "*" is returned as
		/// given.
		/// </summary>
		private string get_newest_file_name(string str)
		{
			Match match = Regex.Match(str, "(.+[\\\\/])(.*)");
			string folder = match.Success ? match.Groups[1].Value : "";
			string file_name = match.Success ? match.Groups[2].Value : str;
			if (file_name.IndexOf("*") == -1)
			{
				return str;
			}
			// Turns the name into a regex by escaping "." and turning "*" into ".*". For example,
			// C:\logs\app*.txt gives folder C:\logs\ and pattern ^app.*\.txt$.
			string pattern = file_name.Replace(".", "\\.");
			pattern = pattern.Replace("*", ".*");
			pattern = "^" + pattern + "$";
			string result = "";
			DateTime t = DateTime.MinValue;
			try
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(folder);
				foreach (FileInfo fileInfo in directoryInfo.GetFiles())
				{
					// Keeps the file with the latest LastWriteTime. Because the comparison is
					// strict, the first file found wins a tie.
					if (Regex.Match(fileInfo.Name, pattern).Success && t < fileInfo.LastWriteTime)
					{
						t = fileInfo.LastWriteTime;
						result = fileInfo.Name;
					}
				}
				// When no file matches, the result is the folder alone.
				file_name = result;
			}
			catch
			{
			}
			return folder + file_name;
		}

		/// <summary>
		/// Returns the folder part including its trailing separator, or "" when the string has no
		/// slash or backslash.
		/// </summary>
		private string str_get_path_name(string str)
		{
			Match match = Regex.Match(str, "(.+[\\\\/]).*");
			if (!match.Success)
			{
				return "";
			}
			return match.Groups[1].Value;
		}

		/// <summary>
		/// Calls the three-argument overload with add_mark set to true.
		/// </summary>
		public void cmd_show_hide(int mode, string app_arg)
		{
			this.cmd_show_hide(mode, app_arg, true);
		}
	}
}
