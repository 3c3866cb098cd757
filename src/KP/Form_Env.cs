/*
 * Edits the env settings kept as static fields on Form1. Load copies each setting into its
 * control, fitting numbers into the control's range through set_num, and holds the tooltip font
 * and colors in private fields shown on a sample label. OK writes every control and the held
 * tooltip look back to Form1, then moves save_time so the settings get saved; Cancel and the close
 * button leave Form1 untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
	// 環境設定 画面（Form1 の env{ } の値）
	public class Form_Env : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabPage tabPage_start;
		private System.Windows.Forms.TabPage tabPage_save;
		private System.Windows.Forms.TabPage tabPage_web;
		private System.Windows.Forms.TabPage tabPage_tooltip;
		private System.Windows.Forms.TabPage tabPage_other;
		private System.Windows.Forms.Label label_startup_delay;
		private System.Windows.Forms.NumericUpDown numericUpDown_startup_delay;
		private System.Windows.Forms.CheckBox checkBox_startup_dialog;
		private System.Windows.Forms.CheckBox checkBox_auto_save;
		private System.Windows.Forms.Label label_auto_save_interval;
		private System.Windows.Forms.NumericUpDown numericUpDown_auto_save_interval;
		private System.Windows.Forms.Label label_auto_save_history;
		private System.Windows.Forms.NumericUpDown numericUpDown_auto_save_history;
		private System.Windows.Forms.CheckBox checkBox_save_at_exit;
		private System.Windows.Forms.CheckBox checkBox_save_at_appointed;
		private System.Windows.Forms.DateTimePicker dateTimePicker_save_at_appointed;
		private System.Windows.Forms.CheckBox checkBox_recycle_position;
		private System.Windows.Forms.CheckBox checkBox_web_wclick_enable;
		private System.Windows.Forms.CheckBox checkBox_web_Rclick_Back;
		private System.Windows.Forms.CheckBox checkBox_web_title;
		private System.Windows.Forms.CheckBox checkBox_web_focus_disable;
		private System.Windows.Forms.Label label_URL_Browser;
		private System.Windows.Forms.ComboBox comboBox_URL_Browser;
		private System.Windows.Forms.CheckBox checkBox_tooltip_enable;
		private System.Windows.Forms.CheckBox checkBox_tooltip_mouse;
		private System.Windows.Forms.Label label_tooltip_delay;
		private System.Windows.Forms.NumericUpDown numericUpDown_tooltip_delay;
		private System.Windows.Forms.Label label_tooltip_width_limit;
		private System.Windows.Forms.NumericUpDown numericUpDown_tooltip_width_limit;
		private System.Windows.Forms.Label label_tooltip_height_limit;
		private System.Windows.Forms.NumericUpDown numericUpDown_tooltip_height_limit;
		private System.Windows.Forms.CheckBox checkBox_tooltip_font_common;
		private System.Windows.Forms.Button button_tooltip_font;
		private System.Windows.Forms.Button button_tooltip_fore_color;
		private System.Windows.Forms.Button button_tooltip_back_color;
		private System.Windows.Forms.Button button_tooltip_waku_color;
		private System.Windows.Forms.Button button_tooltip_reset;
		private System.Windows.Forms.Label label_tooltip_sample;
		private System.Windows.Forms.CheckBox checkBox_move_shift;
		private System.Windows.Forms.Label label_scr_num;
		private System.Windows.Forms.NumericUpDown numericUpDown_scr_num;
		private System.Windows.Forms.Label label_net_num;
		private System.Windows.Forms.NumericUpDown numericUpDown_net_num;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Button button_cancel;
		private System.Windows.Forms.FontDialog fontDialog1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		/// <summary>
		/// These four stay pending until OK and are changed only through set_tooltip_look, so the
		/// sample always shows what OK would store.
		/// </summary>
		private Font tooltip_font;			//ツールチップの書体（OK まで保留）
		private Color tooltip_fore_color;	//ツールチップ前景色
		private Color tooltip_back_color;	//ツールチップ背景色
		private Color tooltip_waku_color;	//ツールチップ枠色

		public Form_Env()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.tabPage_start = new System.Windows.Forms.TabPage();
			this.tabPage_save = new System.Windows.Forms.TabPage();
			this.tabPage_web = new System.Windows.Forms.TabPage();
			this.tabPage_tooltip = new System.Windows.Forms.TabPage();
			this.tabPage_other = new System.Windows.Forms.TabPage();
			this.label_startup_delay = new System.Windows.Forms.Label();
			this.numericUpDown_startup_delay = new System.Windows.Forms.NumericUpDown();
			this.checkBox_startup_dialog = new System.Windows.Forms.CheckBox();
			this.checkBox_auto_save = new System.Windows.Forms.CheckBox();
			this.label_auto_save_interval = new System.Windows.Forms.Label();
			this.numericUpDown_auto_save_interval = new System.Windows.Forms.NumericUpDown();
			this.label_auto_save_history = new System.Windows.Forms.Label();
			this.numericUpDown_auto_save_history = new System.Windows.Forms.NumericUpDown();
			this.checkBox_save_at_exit = new System.Windows.Forms.CheckBox();
			this.checkBox_save_at_appointed = new System.Windows.Forms.CheckBox();
			this.dateTimePicker_save_at_appointed = new System.Windows.Forms.DateTimePicker();
			this.checkBox_recycle_position = new System.Windows.Forms.CheckBox();
			this.checkBox_web_wclick_enable = new System.Windows.Forms.CheckBox();
			this.checkBox_web_Rclick_Back = new System.Windows.Forms.CheckBox();
			this.checkBox_web_title = new System.Windows.Forms.CheckBox();
			this.checkBox_web_focus_disable = new System.Windows.Forms.CheckBox();
			this.label_URL_Browser = new System.Windows.Forms.Label();
			this.comboBox_URL_Browser = new System.Windows.Forms.ComboBox();
			this.checkBox_tooltip_enable = new System.Windows.Forms.CheckBox();
			this.checkBox_tooltip_mouse = new System.Windows.Forms.CheckBox();
			this.label_tooltip_delay = new System.Windows.Forms.Label();
			this.numericUpDown_tooltip_delay = new System.Windows.Forms.NumericUpDown();
			this.label_tooltip_width_limit = new System.Windows.Forms.Label();
			this.numericUpDown_tooltip_width_limit = new System.Windows.Forms.NumericUpDown();
			this.label_tooltip_height_limit = new System.Windows.Forms.Label();
			this.numericUpDown_tooltip_height_limit = new System.Windows.Forms.NumericUpDown();
			this.checkBox_tooltip_font_common = new System.Windows.Forms.CheckBox();
			this.button_tooltip_font = new System.Windows.Forms.Button();
			this.button_tooltip_fore_color = new System.Windows.Forms.Button();
			this.button_tooltip_back_color = new System.Windows.Forms.Button();
			this.button_tooltip_waku_color = new System.Windows.Forms.Button();
			this.button_tooltip_reset = new System.Windows.Forms.Button();
			this.label_tooltip_sample = new System.Windows.Forms.Label();
			this.checkBox_move_shift = new System.Windows.Forms.CheckBox();
			this.label_scr_num = new System.Windows.Forms.Label();
			this.numericUpDown_scr_num = new System.Windows.Forms.NumericUpDown();
			this.label_net_num = new System.Windows.Forms.Label();
			this.numericUpDown_net_num = new System.Windows.Forms.NumericUpDown();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.fontDialog1 = new System.Windows.Forms.FontDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.tabControl1.SuspendLayout();
			this.tabPage_start.SuspendLayout();
			this.tabPage_save.SuspendLayout();
			this.tabPage_web.SuspendLayout();
			this.tabPage_tooltip.SuspendLayout();
			this.tabPage_other.SuspendLayout();
			this.SuspendLayout();
			// 
			// label_startup_delay
			// 
			this.label_startup_delay.Location = new System.Drawing.Point(12, 15);
			this.label_startup_delay.Name = "label_startup_delay";
			this.label_startup_delay.Size = new System.Drawing.Size(180, 16);
			this.label_startup_delay.Text = "起動時の待ち（秒）";
			// 
			// numericUpDown_startup_delay
			// 
			this.numericUpDown_startup_delay.Location = new System.Drawing.Point(200, 12);
			this.numericUpDown_startup_delay.Maximum = new decimal(new int[] {600, 0, 0, 0});
			this.numericUpDown_startup_delay.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.numericUpDown_startup_delay.Name = "numericUpDown_startup_delay";
			this.numericUpDown_startup_delay.Size = new System.Drawing.Size(80, 19);
			// 
			// checkBox_startup_dialog
			// 
			this.checkBox_startup_dialog.Location = new System.Drawing.Point(12, 38);
			this.checkBox_startup_dialog.Name = "checkBox_startup_dialog";
			this.checkBox_startup_dialog.Size = new System.Drawing.Size(300, 20);
			this.checkBox_startup_dialog.Text = "起動時にバージョン情報を表示する";
			// 
			// checkBox_auto_save
			// 
			this.checkBox_auto_save.Location = new System.Drawing.Point(12, 12);
			this.checkBox_auto_save.Name = "checkBox_auto_save";
			this.checkBox_auto_save.Size = new System.Drawing.Size(300, 20);
			this.checkBox_auto_save.Text = "記録の前に、古い記録を残す";
			// 
			// label_auto_save_interval
			// 
			this.label_auto_save_interval.Location = new System.Drawing.Point(12, 41);
			this.label_auto_save_interval.Name = "label_auto_save_interval";
			this.label_auto_save_interval.Size = new System.Drawing.Size(180, 16);
			this.label_auto_save_interval.Text = "残す間隔（分）";
			// 
			// numericUpDown_auto_save_interval
			// 
			this.numericUpDown_auto_save_interval.Location = new System.Drawing.Point(200, 38);
			this.numericUpDown_auto_save_interval.Maximum = new decimal(new int[] {1440, 0, 0, 0});
			this.numericUpDown_auto_save_interval.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.numericUpDown_auto_save_interval.Name = "numericUpDown_auto_save_interval";
			this.numericUpDown_auto_save_interval.Size = new System.Drawing.Size(80, 19);
			// 
			// label_auto_save_history
			// 
			this.label_auto_save_history.Location = new System.Drawing.Point(12, 67);
			this.label_auto_save_history.Name = "label_auto_save_history";
			this.label_auto_save_history.Size = new System.Drawing.Size(180, 16);
			this.label_auto_save_history.Text = "残す世代数";
			// 
			// numericUpDown_auto_save_history
			// 
			this.numericUpDown_auto_save_history.Location = new System.Drawing.Point(200, 64);
			this.numericUpDown_auto_save_history.Maximum = new decimal(new int[] {99, 0, 0, 0});
			this.numericUpDown_auto_save_history.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.numericUpDown_auto_save_history.Name = "numericUpDown_auto_save_history";
			this.numericUpDown_auto_save_history.Size = new System.Drawing.Size(80, 19);
			// 
			// checkBox_save_at_exit
			// 
			this.checkBox_save_at_exit.Location = new System.Drawing.Point(12, 90);
			this.checkBox_save_at_exit.Name = "checkBox_save_at_exit";
			this.checkBox_save_at_exit.Size = new System.Drawing.Size(300, 20);
			this.checkBox_save_at_exit.Text = "終了時に記録する";
			// 
			// checkBox_save_at_appointed
			// 
			this.checkBox_save_at_appointed.Location = new System.Drawing.Point(12, 116);
			this.checkBox_save_at_appointed.Name = "checkBox_save_at_appointed";
			this.checkBox_save_at_appointed.Size = new System.Drawing.Size(300, 20);
			this.checkBox_save_at_appointed.Text = "指定時刻に記録する";
			// 
			// dateTimePicker_save_at_appointed
			// 
			this.dateTimePicker_save_at_appointed.CustomFormat = "HH:mm";
			this.dateTimePicker_save_at_appointed.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			this.dateTimePicker_save_at_appointed.Location = new System.Drawing.Point(200, 116);
			this.dateTimePicker_save_at_appointed.Name = "dateTimePicker_save_at_appointed";
			this.dateTimePicker_save_at_appointed.ShowUpDown = true;
			this.dateTimePicker_save_at_appointed.Size = new System.Drawing.Size(80, 19);
			// 
			// checkBox_recycle_position
			// 
			this.checkBox_recycle_position.Location = new System.Drawing.Point(12, 142);
			this.checkBox_recycle_position.Name = "checkBox_recycle_position";
			this.checkBox_recycle_position.Size = new System.Drawing.Size(300, 20);
			this.checkBox_recycle_position.Text = "削除小窓の復活で、位置を戻す";
			// 
			// checkBox_web_wclick_enable
			// 
			this.checkBox_web_wclick_enable.Location = new System.Drawing.Point(12, 12);
			this.checkBox_web_wclick_enable.Name = "checkBox_web_wclick_enable";
			this.checkBox_web_wclick_enable.Size = new System.Drawing.Size(300, 20);
			this.checkBox_web_wclick_enable.Text = "リンクのダブルクリックで小窓を開く";
			// 
			// checkBox_web_Rclick_Back
			// 
			this.checkBox_web_Rclick_Back.Location = new System.Drawing.Point(12, 38);
			this.checkBox_web_Rclick_Back.Name = "checkBox_web_Rclick_Back";
			this.checkBox_web_Rclick_Back.Size = new System.Drawing.Size(300, 20);
			this.checkBox_web_Rclick_Back.Text = "右クリックで戻る";
			// 
			// checkBox_web_title
			// 
			this.checkBox_web_title.Location = new System.Drawing.Point(12, 64);
			this.checkBox_web_title.Name = "checkBox_web_title";
			this.checkBox_web_title.Size = new System.Drawing.Size(300, 20);
			this.checkBox_web_title.Text = "ウェブのタイトルで小窓を更新する";
			// 
			// checkBox_web_focus_disable
			// 
			this.checkBox_web_focus_disable.Location = new System.Drawing.Point(12, 90);
			this.checkBox_web_focus_disable.Name = "checkBox_web_focus_disable";
			this.checkBox_web_focus_disable.Size = new System.Drawing.Size(300, 20);
			this.checkBox_web_focus_disable.Text = "ウェブのフォーカスを無効にする";
			// 
			// label_URL_Browser
			// 
			this.label_URL_Browser.Location = new System.Drawing.Point(12, 119);
			this.label_URL_Browser.Name = "label_URL_Browser";
			this.label_URL_Browser.Size = new System.Drawing.Size(180, 16);
			this.label_URL_Browser.Text = "使用するブラウザ";
			// 
			// comboBox_URL_Browser
			// 
			this.comboBox_URL_Browser.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox_URL_Browser.Items.AddRange(new object[] {
			"Internet Explorer",
			"既定のブラウザ"});
			this.comboBox_URL_Browser.Location = new System.Drawing.Point(200, 116);
			this.comboBox_URL_Browser.Name = "comboBox_URL_Browser";
			this.comboBox_URL_Browser.Size = new System.Drawing.Size(120, 20);
			// 
			// checkBox_tooltip_enable
			// 
			this.checkBox_tooltip_enable.Location = new System.Drawing.Point(12, 12);
			this.checkBox_tooltip_enable.Name = "checkBox_tooltip_enable";
			this.checkBox_tooltip_enable.Size = new System.Drawing.Size(300, 20);
			this.checkBox_tooltip_enable.Text = "ツールチップを使う";
			// 
			// checkBox_tooltip_mouse
			// 
			this.checkBox_tooltip_mouse.Location = new System.Drawing.Point(12, 38);
			this.checkBox_tooltip_mouse.Name = "checkBox_tooltip_mouse";
			this.checkBox_tooltip_mouse.Size = new System.Drawing.Size(300, 20);
			this.checkBox_tooltip_mouse.Text = "マウスの位置に表示する";
			// 
			// label_tooltip_delay
			// 
			this.label_tooltip_delay.Location = new System.Drawing.Point(12, 67);
			this.label_tooltip_delay.Name = "label_tooltip_delay";
			this.label_tooltip_delay.Size = new System.Drawing.Size(180, 16);
			this.label_tooltip_delay.Text = "表示までの遅れ（ミリ秒）";
			// 
			// numericUpDown_tooltip_delay
			// 
			this.numericUpDown_tooltip_delay.Location = new System.Drawing.Point(200, 64);
			this.numericUpDown_tooltip_delay.Maximum = new decimal(new int[] {10000, 0, 0, 0});
			this.numericUpDown_tooltip_delay.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.numericUpDown_tooltip_delay.Name = "numericUpDown_tooltip_delay";
			this.numericUpDown_tooltip_delay.Size = new System.Drawing.Size(80, 19);
			// 
			// label_tooltip_width_limit
			// 
			this.label_tooltip_width_limit.Location = new System.Drawing.Point(12, 93);
			this.label_tooltip_width_limit.Name = "label_tooltip_width_limit";
			this.label_tooltip_width_limit.Size = new System.Drawing.Size(180, 16);
			this.label_tooltip_width_limit.Text = "幅の制限（画面の％）";
			// 
			// numericUpDown_tooltip_width_limit
			// 
			this.numericUpDown_tooltip_width_limit.Location = new System.Drawing.Point(200, 90);
			this.numericUpDown_tooltip_width_limit.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.numericUpDown_tooltip_width_limit.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_tooltip_width_limit.Name = "numericUpDown_tooltip_width_limit";
			this.numericUpDown_tooltip_width_limit.Size = new System.Drawing.Size(80, 19);
			// 
			// label_tooltip_height_limit
			// 
			this.label_tooltip_height_limit.Location = new System.Drawing.Point(12, 119);
			this.label_tooltip_height_limit.Name = "label_tooltip_height_limit";
			this.label_tooltip_height_limit.Size = new System.Drawing.Size(180, 16);
			this.label_tooltip_height_limit.Text = "高さの制限（画面の％）";
			// 
			// numericUpDown_tooltip_height_limit
			// 
			this.numericUpDown_tooltip_height_limit.Location = new System.Drawing.Point(200, 116);
			this.numericUpDown_tooltip_height_limit.Maximum = new decimal(new int[] {100, 0, 0, 0});
			this.numericUpDown_tooltip_height_limit.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown_tooltip_height_limit.Name = "numericUpDown_tooltip_height_limit";
			this.numericUpDown_tooltip_height_limit.Size = new System.Drawing.Size(80, 19);
			// 
			// checkBox_tooltip_font_common
			// 
			this.checkBox_tooltip_font_common.Location = new System.Drawing.Point(12, 142);
			this.checkBox_tooltip_font_common.Name = "checkBox_tooltip_font_common";
			this.checkBox_tooltip_font_common.Size = new System.Drawing.Size(300, 20);
			this.checkBox_tooltip_font_common.Text = "共通の書体を使う";
			// 
			// button_tooltip_font
			// 
			this.button_tooltip_font.Location = new System.Drawing.Point(12, 168);
			this.button_tooltip_font.Name = "button_tooltip_font";
			this.button_tooltip_font.Size = new System.Drawing.Size(62, 23);
			this.button_tooltip_font.Text = "書体...";
			this.button_tooltip_font.Click += new System.EventHandler(this.button_tooltip_font_Click);
			// 
			// button_tooltip_fore_color
			// 
			this.button_tooltip_fore_color.Location = new System.Drawing.Point(78, 168);
			this.button_tooltip_fore_color.Name = "button_tooltip_fore_color";
			this.button_tooltip_fore_color.Size = new System.Drawing.Size(62, 23);
			this.button_tooltip_fore_color.Text = "文字色...";
			this.button_tooltip_fore_color.Click += new System.EventHandler(this.button_tooltip_fore_color_Click);
			// 
			// button_tooltip_back_color
			// 
			this.button_tooltip_back_color.Location = new System.Drawing.Point(144, 168);
			this.button_tooltip_back_color.Name = "button_tooltip_back_color";
			this.button_tooltip_back_color.Size = new System.Drawing.Size(62, 23);
			this.button_tooltip_back_color.Text = "背景色...";
			this.button_tooltip_back_color.Click += new System.EventHandler(this.button_tooltip_back_color_Click);
			// 
			// button_tooltip_waku_color
			// 
			this.button_tooltip_waku_color.Location = new System.Drawing.Point(210, 168);
			this.button_tooltip_waku_color.Name = "button_tooltip_waku_color";
			this.button_tooltip_waku_color.Size = new System.Drawing.Size(62, 23);
			this.button_tooltip_waku_color.Text = "枠色...";
			this.button_tooltip_waku_color.Click += new System.EventHandler(this.button_tooltip_waku_color_Click);
			// 
			// button_tooltip_reset
			// 
			this.button_tooltip_reset.Location = new System.Drawing.Point(276, 168);
			this.button_tooltip_reset.Name = "button_tooltip_reset";
			this.button_tooltip_reset.Size = new System.Drawing.Size(62, 23);
			this.button_tooltip_reset.Text = "リセット";
			this.button_tooltip_reset.Click += new System.EventHandler(this.button_tooltip_reset_Click);
			// 
			// label_tooltip_sample
			// 
			this.label_tooltip_sample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.label_tooltip_sample.Location = new System.Drawing.Point(12, 198);
			this.label_tooltip_sample.Name = "label_tooltip_sample";
			this.label_tooltip_sample.Size = new System.Drawing.Size(320, 30);
			this.label_tooltip_sample.Text = "ツールチップの見本";
			this.label_tooltip_sample.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// checkBox_move_shift
			// 
			this.checkBox_move_shift.Location = new System.Drawing.Point(12, 12);
			this.checkBox_move_shift.Name = "checkBox_move_shift";
			this.checkBox_move_shift.Size = new System.Drawing.Size(300, 20);
			this.checkBox_move_shift.Text = "移動の微調整";
			// 
			// label_scr_num
			// 
			this.label_scr_num.Location = new System.Drawing.Point(12, 41);
			this.label_scr_num.Name = "label_scr_num";
			this.label_scr_num.Size = new System.Drawing.Size(180, 16);
			this.label_scr_num.Text = "スクリーン番号";
			// 
			// numericUpDown_scr_num
			// 
			this.numericUpDown_scr_num.Location = new System.Drawing.Point(200, 38);
			this.numericUpDown_scr_num.Maximum = new decimal(new int[] {99, 0, 0, 0});
			this.numericUpDown_scr_num.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.numericUpDown_scr_num.Name = "numericUpDown_scr_num";
			this.numericUpDown_scr_num.Size = new System.Drawing.Size(80, 19);
			// 
			// label_net_num
			// 
			this.label_net_num.Location = new System.Drawing.Point(12, 67);
			this.label_net_num.Name = "label_net_num";
			this.label_net_num.Size = new System.Drawing.Size(180, 16);
			this.label_net_num.Text = "ネットワーク番号";
			// 
			// numericUpDown_net_num
			// 
			this.numericUpDown_net_num.Location = new System.Drawing.Point(200, 64);
			this.numericUpDown_net_num.Maximum = new decimal(new int[] {99, 0, 0, 0});
			this.numericUpDown_net_num.Minimum = new decimal(new int[] {0, 0, 0, 0});
			this.numericUpDown_net_num.Name = "numericUpDown_net_num";
			this.numericUpDown_net_num.Size = new System.Drawing.Size(80, 19);
			// 
			// tabPage_start
			// 
			this.tabPage_start.Controls.Add(this.label_startup_delay);
			this.tabPage_start.Controls.Add(this.numericUpDown_startup_delay);
			this.tabPage_start.Controls.Add(this.checkBox_startup_dialog);
			this.tabPage_start.Name = "tabPage_start";
			this.tabPage_start.Text = "起動";
			// 
			// tabPage_save
			// 
			this.tabPage_save.Controls.Add(this.checkBox_auto_save);
			this.tabPage_save.Controls.Add(this.label_auto_save_interval);
			this.tabPage_save.Controls.Add(this.numericUpDown_auto_save_interval);
			this.tabPage_save.Controls.Add(this.label_auto_save_history);
			this.tabPage_save.Controls.Add(this.numericUpDown_auto_save_history);
			this.tabPage_save.Controls.Add(this.checkBox_save_at_exit);
			this.tabPage_save.Controls.Add(this.checkBox_save_at_appointed);
			this.tabPage_save.Controls.Add(this.dateTimePicker_save_at_appointed);
			this.tabPage_save.Controls.Add(this.checkBox_recycle_position);
			this.tabPage_save.Name = "tabPage_save";
			this.tabPage_save.Text = "記録";
			// 
			// tabPage_web
			// 
			this.tabPage_web.Controls.Add(this.checkBox_web_wclick_enable);
			this.tabPage_web.Controls.Add(this.checkBox_web_Rclick_Back);
			this.tabPage_web.Controls.Add(this.checkBox_web_title);
			this.tabPage_web.Controls.Add(this.checkBox_web_focus_disable);
			this.tabPage_web.Controls.Add(this.label_URL_Browser);
			this.tabPage_web.Controls.Add(this.comboBox_URL_Browser);
			this.tabPage_web.Name = "tabPage_web";
			this.tabPage_web.Text = "ウェブ";
			// 
			// tabPage_tooltip
			// 
			this.tabPage_tooltip.Controls.Add(this.checkBox_tooltip_enable);
			this.tabPage_tooltip.Controls.Add(this.checkBox_tooltip_mouse);
			this.tabPage_tooltip.Controls.Add(this.label_tooltip_delay);
			this.tabPage_tooltip.Controls.Add(this.numericUpDown_tooltip_delay);
			this.tabPage_tooltip.Controls.Add(this.label_tooltip_width_limit);
			this.tabPage_tooltip.Controls.Add(this.numericUpDown_tooltip_width_limit);
			this.tabPage_tooltip.Controls.Add(this.label_tooltip_height_limit);
			this.tabPage_tooltip.Controls.Add(this.numericUpDown_tooltip_height_limit);
			this.tabPage_tooltip.Controls.Add(this.checkBox_tooltip_font_common);
			this.tabPage_tooltip.Controls.Add(this.button_tooltip_font);
			this.tabPage_tooltip.Controls.Add(this.button_tooltip_fore_color);
			this.tabPage_tooltip.Controls.Add(this.button_tooltip_back_color);
			this.tabPage_tooltip.Controls.Add(this.button_tooltip_waku_color);
			this.tabPage_tooltip.Controls.Add(this.button_tooltip_reset);
			this.tabPage_tooltip.Controls.Add(this.label_tooltip_sample);
			this.tabPage_tooltip.Name = "tabPage_tooltip";
			this.tabPage_tooltip.Text = "ツールチップ";
			// 
			// tabPage_other
			// 
			this.tabPage_other.Controls.Add(this.checkBox_move_shift);
			this.tabPage_other.Controls.Add(this.label_scr_num);
			this.tabPage_other.Controls.Add(this.numericUpDown_scr_num);
			this.tabPage_other.Controls.Add(this.label_net_num);
			this.tabPage_other.Controls.Add(this.numericUpDown_net_num);
			this.tabPage_other.Name = "tabPage_other";
			this.tabPage_other.Text = "その他";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage_start);
			this.tabControl1.Controls.Add(this.tabPage_save);
			this.tabControl1.Controls.Add(this.tabPage_web);
			this.tabControl1.Controls.Add(this.tabPage_tooltip);
			this.tabControl1.Controls.Add(this.tabPage_other);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(352, 272);
			this.tabControl1.TabIndex = 0;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(192, 288);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(80, 23);
			this.button_OK.TabIndex = 1;
			this.button_OK.Text = "O K";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_cancel
			// 
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.Location = new System.Drawing.Point(280, 288);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new System.Drawing.Size(80, 23);
			this.button_cancel.TabIndex = 2;
			this.button_cancel.Text = "キャンセル";
			this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
			// 
			// Form_Env
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_cancel;
			this.ClientSize = new System.Drawing.Size(368, 320);
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Form_Env";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "環境設定 - 小窓プロジェクト";
			this.Load += new System.EventHandler(this.Form_Env_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage_start.ResumeLayout(false);
			this.tabPage_save.ResumeLayout(false);
			this.tabPage_web.ResumeLayout(false);
			this.tabPage_tooltip.ResumeLayout(false);
			this.tabPage_other.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void Form_Env_Load(object sender, EventArgs e)
		{
			//起動
			set_num(numericUpDown_startup_delay, Form1.startup_delay);
			checkBox_startup_dialog.Checked = Form1.startup_dialog;
			//記録
			checkBox_auto_save.Checked = Form1.auto_save;
			set_num(numericUpDown_auto_save_interval, Form1.auto_save_interval);
			set_num(numericUpDown_auto_save_history, Form1.auto_save_history);
			checkBox_save_at_exit.Checked = Form1.save_at_exit;
			DateTime appointed;
			// Any value that is not exactly "HH:mm", such as the "OFF" that OK writes when
			// unchecked, leaves the box unchecked; "07:30" checks it and sets the picker to today
			// at 07:30.
			checkBox_save_at_appointed.Checked = DateTime.TryParseExact(Form1.save_at_appointed, "HH:mm", null, System.Globalization.DateTimeStyles.None, out appointed);
			if (checkBox_save_at_appointed.Checked)
				dateTimePicker_save_at_appointed.Value = DateTime.Today + appointed.TimeOfDay;
			checkBox_recycle_position.Checked = Form1.recycle_position;
			//ウェブ
			checkBox_web_wclick_enable.Checked = Form1.web_wclick_enable;
			checkBox_web_Rclick_Back.Checked = Form1.web_Rclick_Back;
			checkBox_web_title.Checked = Form1.web_title;
			checkBox_web_focus_disable.Checked = Form1.web_focus_disable;
			// The Browser constants are used directly as item indexes, and every value other than
			// Browser_normal is shown as the Browser_IE choice.
			comboBox_URL_Browser.SelectedIndex = (Form1.URL_Browser == Form1.Browser_normal) ? Form1.Browser_normal : Form1.Browser_IE;
			//ツールチップ
			checkBox_tooltip_enable.Checked = Form1.tooltip_enable;
			checkBox_tooltip_mouse.Checked = Form1.tooltip_mouse;
			set_num(numericUpDown_tooltip_delay, Form1.tooltip_delay);
			set_num(numericUpDown_tooltip_width_limit, Form1.tooltip_width_limit);
			set_num(numericUpDown_tooltip_height_limit, Form1.tooltip_height_limit);
			checkBox_tooltip_font_common.Checked = Form1.tooltip_font_common;
			set_tooltip_look(Form1.tooltip_font, Form1.tooltip_fore_color, Form1.tooltip_back_color, Form1.tooltip_waku_color);
			//その他
			checkBox_move_shift.Checked = Form1.move_shift;
			set_num(numericUpDown_scr_num, Form1.scr_num);
			set_num(numericUpDown_net_num, Form1.net_num);
		}

		/// <summary>
		/// NumericUpDown.Value throws when set outside Minimum..Maximum, so the stored value is
		/// clamped first: a tooltip width limit of 0 shows as 1, a startup delay of 900 shows as
		/// 600.
		/// </summary>
		private void set_num(NumericUpDown num, int val)
		{
			num.Value = Math.Max(num.Minimum, Math.Min(num.Maximum, val));
		}

		//ツールチップの見た目（見本にも表示）
		private void set_tooltip_look(Font font, Color fore_color, Color back_color, Color waku_color)
		{
			tooltip_font = font;
			tooltip_fore_color = fore_color;
			tooltip_back_color = back_color;
			tooltip_waku_color = waku_color;
			label_tooltip_sample.Font = font;
			label_tooltip_sample.ForeColor = fore_color;
			label_tooltip_sample.BackColor = back_color;
			button_tooltip_waku_color.BackColor = waku_color;
		}

		private void button_tooltip_font_Click(object sender, EventArgs e)
		{
			// The dialog opens on the pending value; cancelling it changes nothing, and choosing
			// keeps the other three pending values.
			fontDialog1.Font = tooltip_font;
			if (fontDialog1.ShowDialog() == DialogResult.OK)
				set_tooltip_look(fontDialog1.Font, tooltip_fore_color, tooltip_back_color, tooltip_waku_color);
		}

		private void button_tooltip_fore_color_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = tooltip_fore_color;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				set_tooltip_look(tooltip_font, colorDialog1.Color, tooltip_back_color, tooltip_waku_color);
		}

		private void button_tooltip_back_color_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = tooltip_back_color;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				set_tooltip_look(tooltip_font, tooltip_fore_color, colorDialog1.Color, tooltip_waku_color);
		}

		private void button_tooltip_waku_color_Click(object sender, EventArgs e)
		{
			colorDialog1.Color = tooltip_waku_color;
			if (colorDialog1.ShowDialog() == DialogResult.OK)
				set_tooltip_look(tooltip_font, tooltip_fore_color, tooltip_back_color, colorDialog1.Color);
		}

		private void button_tooltip_reset_Click(object sender, EventArgs e)
		{
			// Reset only loads Form1's reset values into the pending fields; they still reach
			// Form1 only through OK.
			set_tooltip_look(Form1.tooltip_font_reset, Form1.tooltip_fore_color_reset, Form1.tooltip_back_color_reset, Form1.tooltip_waku_color_reset);
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			//起動
			Form1.startup_delay = (int)numericUpDown_startup_delay.Value;
			Form1.startup_dialog = checkBox_startup_dialog.Checked;
			//記録
			Form1.auto_save = checkBox_auto_save.Checked;
			Form1.auto_save_interval = (int)numericUpDown_auto_save_interval.Value;
			Form1.auto_save_history = (int)numericUpDown_auto_save_history.Value;
			Form1.save_at_exit = checkBox_save_at_exit.Checked;
			// Stored in the same "HH:mm" form that Load parses back, or "OFF" when the box is
			// unchecked.
			Form1.save_at_appointed = checkBox_save_at_appointed.Checked ? dateTimePicker_save_at_appointed.Value.ToString("HH:mm") : "OFF";
			Form1.recycle_position = checkBox_recycle_position.Checked;
			//ウェブ
			Form1.web_wclick_enable = checkBox_web_wclick_enable.Checked;
			Form1.web_Rclick_Back = checkBox_web_Rclick_Back.Checked;
			Form1.web_title = checkBox_web_title.Checked;
			Form1.web_focus_disable = checkBox_web_focus_disable.Checked;
			// The combo index is stored as the browser value, the reverse of the mapping in Load.
			Form1.URL_Browser = comboBox_URL_Browser.SelectedIndex;
			//ツールチップ
			Form1.tooltip_enable = checkBox_tooltip_enable.Checked;
			Form1.tooltip_mouse = checkBox_tooltip_mouse.Checked;
			Form1.tooltip_delay = (int)numericUpDown_tooltip_delay.Value;
			Form1.tooltip_width_limit = (int)numericUpDown_tooltip_width_limit.Value;
			Form1.tooltip_height_limit = (int)numericUpDown_tooltip_height_limit.Value;
			Form1.tooltip_font_common = checkBox_tooltip_font_common.Checked;
			// The held tooltip look is written whether it came from Form1, a dialog or reset.
			Form1.tooltip_font = tooltip_font;
			Form1.tooltip_fore_color = tooltip_fore_color;
			Form1.tooltip_back_color = tooltip_back_color;
			Form1.tooltip_waku_color = tooltip_waku_color;
			//その他
			Form1.move_shift = checkBox_move_shift.Checked;
			Form1.scr_num = (int)numericUpDown_scr_num.Value;
			Form1.net_num = (int)numericUpDown_net_num.Value;
			//次の tick で記録
			Form1.save_time = Form1.monitor_time + 1;
			Close();
		}

		/// <summary>
		/// Closing without OK skips every write and the save_time change, so edits made here are
		/// dropped.
		/// </summary>
		private void button_cancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
