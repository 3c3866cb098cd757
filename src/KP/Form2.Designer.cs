using System;
using System.Windows.Forms;

namespace KP
{
	public partial class Form2 : Form
	{
		/// <summary>
		/// Each menu item's Index must match its position in its parent's AddRange list.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form2));
			this.menuItem_recycle = new System.Windows.Forms.MenuItem();
			this.menuItem_app_start = new System.Windows.Forms.MenuItem();
			this.label_ie = new System.Windows.Forms.Label();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem_edit = new System.Windows.Forms.MenuItem();
			this.menuItem_icon = new System.Windows.Forms.MenuItem();
			this.menuItem_main = new System.Windows.Forms.MenuItem();
			this.menuItem_arrange = new System.Windows.Forms.MenuItem();
			this.menuItem_disclose = new System.Windows.Forms.MenuItem();
			this.menuItem_hide = new System.Windows.Forms.MenuItem();
			this.menuItem_env = new System.Windows.Forms.MenuItem();
			this.menuItem17 = new System.Windows.Forms.MenuItem();
			this.menuItem_watch = new System.Windows.Forms.MenuItem();
			this.menuItem_load = new System.Windows.Forms.MenuItem();
			this.menuItem_save = new System.Windows.Forms.MenuItem();
			this.menuItem18 = new System.Windows.Forms.MenuItem();
			this.menuItem_manual = new System.Windows.Forms.MenuItem();
			this.menuItem_ver = new System.Windows.Forms.MenuItem();
			this.menuItem19 = new System.Windows.Forms.MenuItem();
			this.menuItem_exit = new System.Windows.Forms.MenuItem();
			this.menuItem_1st_line = new System.Windows.Forms.MenuItem();
			this.menuItem_new = new System.Windows.Forms.MenuItem();
			this.menuItem_new_text = new System.Windows.Forms.MenuItem();
			this.menuItem_copy = new System.Windows.Forms.MenuItem();
			this.menuItem_new2 = new System.Windows.Forms.MenuItem();
			this.menuItem_format_op = new System.Windows.Forms.MenuItem();
			this.menuItem_format_memory = new System.Windows.Forms.MenuItem();
			this.menuItem_format_apply_all = new System.Windows.Forms.MenuItem();
			this.menuItem_format_apply_font = new System.Windows.Forms.MenuItem();
			this.menuItem_format_apply_ftcolor = new System.Windows.Forms.MenuItem();
			this.menuItem_format_apply_bgcolor = new System.Windows.Forms.MenuItem();
			this.menuItem_new4 = new System.Windows.Forms.MenuItem();
			this.menuItem_clip_text = new System.Windows.Forms.MenuItem();
			this.menuItem_clip_image = new System.Windows.Forms.MenuItem();
			this.menuItem_capture = new System.Windows.Forms.MenuItem();
			this.menuItem_new3 = new System.Windows.Forms.MenuItem();
			this.menuItem_new3_prev_win = new System.Windows.Forms.MenuItem();
			this.menuItem_new3_screen1 = new System.Windows.Forms.MenuItem();
			this.menuItem_new3_screen2 = new System.Windows.Forms.MenuItem();
			this.menuItem_set_model = new System.Windows.Forms.MenuItem();
			this.menuItem_app_line = new System.Windows.Forms.MenuItem();
			this.menuItem_sound_stop = new System.Windows.Forms.MenuItem();
			this.menuItem6 = new System.Windows.Forms.MenuItem();
			this.menuItem_text_disp = new System.Windows.Forms.MenuItem();
			this.menuItem_text_send = new System.Windows.Forms.MenuItem();
			this.menuItem_text2clip = new System.Windows.Forms.MenuItem();
			this.menuItem_clip2text = new System.Windows.Forms.MenuItem();
			this.menuItem_fit_1line = new System.Windows.Forms.MenuItem();
			this.menuItem_fit_text = new System.Windows.Forms.MenuItem();
			this.menuItem_image_line = new System.Windows.Forms.MenuItem();
			this.menuItem_fit = new System.Windows.Forms.MenuItem();
			this.menuItem_fit_inv = new System.Windows.Forms.MenuItem();
			this.menuItem_org_size = new System.Windows.Forms.MenuItem();
			this.menuItem_image2clip = new System.Windows.Forms.MenuItem();
			this.menuItem_image_save = new System.Windows.Forms.MenuItem();
			this.menuItem_image_reload = new System.Windows.Forms.MenuItem();
			this.menuItem_ie_line = new System.Windows.Forms.MenuItem();
			this.menuItem_ie_reload = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem_date_create = new System.Windows.Forms.MenuItem();
			this.menuItem_date_write = new System.Windows.Forms.MenuItem();
			this.menuItem_del = new System.Windows.Forms.MenuItem();
			this.menuItem8 = new System.Windows.Forms.MenuItem();
			this.menuItem_tooltip = new System.Windows.Forms.MenuItem();
			this.menuItem_blink = new System.Windows.Forms.MenuItem();
			this.menuItem_blink_no = new System.Windows.Forms.MenuItem();
			this.menuItem_blink_slow = new System.Windows.Forms.MenuItem();
			this.menuItem_blink_fast = new System.Windows.Forms.MenuItem();
			this.menuItem_a_hide = new System.Windows.Forms.MenuItem();
			this.menuItem_erase = new System.Windows.Forms.MenuItem();
			this.textBox_focus = new System.Windows.Forms.TextBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.label_icon = new System.Windows.Forms.Label();
			this.button_ie = new System.Windows.Forms.Button();
			this.label_grip = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.LinkLabel();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// menuItem_recycle
			// 
			this.menuItem_recycle.Index = 5;
			this.menuItem_recycle.Text = "専用ゴミ箱を開く(&R)...";
			this.menuItem_recycle.Click += new System.EventHandler(this.menuItem_recycle_Click);
			// 
			// menuItem_app_start
			// 
			this.menuItem_app_start.Index = 13;
			this.menuItem_app_start.Text = "登録アプリを起動(&G)";
			this.menuItem_app_start.Click += new System.EventHandler(this.menuItem_app_start_Click);
			// 
			// label_ie
			// 
			this.label_ie.Anchor = System.Windows.Forms.AnchorStyles.Top;
			this.label_ie.BackColor = System.Drawing.Color.RoyalBlue;
			this.label_ie.ContextMenu = this.contextMenu1;
			this.label_ie.ForeColor = System.Drawing.Color.White;
			this.label_ie.Location = new System.Drawing.Point(32, 0);
			this.label_ie.Name = "label_ie";
			this.label_ie.Size = new System.Drawing.Size(136, 26);
			this.label_ie.TabIndex = 2;
			this.label_ie.Text = "Internet Explorer";
			this.label_ie.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.label_ie.UseMnemonic = false;
			this.label_ie.Visible = false;
			this.label_ie.DoubleClick += new System.EventHandler(this.label_ie_DoubleClick);
			this.label_ie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_ie_MouseDown);
			this.label_ie.MouseEnter += new System.EventHandler(this.label_ie_MouseEnter);
			this.label_ie.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_ie_MouseMove);
			this.label_ie.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_ie_MouseUp);
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						 this.menuItem_edit,
																						 this.menuItem_icon,
																						 this.menuItem_main,
																						 this.menuItem_1st_line,
																						 this.menuItem_new,
																						 this.menuItem_new_text,
																						 this.menuItem_copy,
																						 this.menuItem_new2,
																						 this.menuItem_format_op,
																						 this.menuItem_new4,
																						 this.menuItem_capture,
																						 this.menuItem_set_model,
																						 this.menuItem_app_line,
																						 this.menuItem_app_start,
																						 this.menuItem_sound_stop,
																						 this.menuItem6,
																						 this.menuItem_text_disp,
																						 this.menuItem_text_send,
																						 this.menuItem_text2clip,
																						 this.menuItem_clip2text,
																						 this.menuItem_fit_1line,
																						 this.menuItem_fit_text,
																						 this.menuItem_image_line,
																						 this.menuItem_fit,
																						 this.menuItem_fit_inv,
																						 this.menuItem_org_size,
																						 this.menuItem_image2clip,
																						 this.menuItem_image_save,
																						 this.menuItem_image_reload,
																						 this.menuItem_ie_line,
																						 this.menuItem_ie_reload,
																						 this.menuItem5,
																						 this.menuItem_date_create,
																						 this.menuItem_date_write,
																						 this.menuItem_del,
																						 this.menuItem8,
																						 this.menuItem_tooltip,
																						 this.menuItem_blink,
																						 this.menuItem_a_hide,
																						 this.menuItem_erase});
			this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
			// 
			// menuItem_edit
			// 
			this.menuItem_edit.Index = 0;
			this.menuItem_edit.Text = "編集/設定(&E)...";
			this.menuItem_edit.Click += new System.EventHandler(this.menuItem_edit_Click);
			// 
			// menuItem_icon
			// 
			this.menuItem_icon.Index = 1;
			this.menuItem_icon.Text = "アイコン化(&Q)";
			this.menuItem_icon.Click += new System.EventHandler(this.menuItem_icon_Click);
			// 
			// menuItem_main
			// 
			this.menuItem_main.Index = 2;
			this.menuItem_main.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem_arrange,
																						  this.menuItem_disclose,
																						  this.menuItem_hide,
																						  this.menuItem_env,
																						  this.menuItem17,
																						  this.menuItem_recycle,
																						  this.menuItem_watch,
																						  this.menuItem_load,
																						  this.menuItem_save,
																						  this.menuItem18,
																						  this.menuItem_manual,
																						  this.menuItem_ver,
																						  this.menuItem19,
																						  this.menuItem_exit});
			this.menuItem_main.Text = "全体操作(&A)";
			this.menuItem_main.Popup += new System.EventHandler(this.menuItem_main_Popup);
			// 
			// menuItem_arrange
			// 
			this.menuItem_arrange.Index = 0;
			this.menuItem_arrange.Text = "揃える(&A)...";
			this.menuItem_arrange.Click += new System.EventHandler(this.menuItem_arrange_Click);
			// 
			// menuItem_disclose
			// 
			this.menuItem_disclose.Index = 1;
			this.menuItem_disclose.Text = "隠れ小窓を一時表示(&D)";
			this.menuItem_disclose.Click += new System.EventHandler(this.menuItem_disclose_Click);
			// 
			// menuItem_hide
			// 
			this.menuItem_hide.Index = 2;
			this.menuItem_hide.Text = "全ての小窓を一時隠す(&H)";
			this.menuItem_hide.Click += new System.EventHandler(this.menuItem_hide_Click);
			// 
			// menuItem_env
			// 
			this.menuItem_env.Index = 3;
			this.menuItem_env.Text = "環境設定(&E)...";
			this.menuItem_env.Click += new System.EventHandler(this.MenuItem_envClick);
			// 
			// menuItem17
			// 
			this.menuItem17.Index = 4;
			this.menuItem17.Text = "-";
			// 
			// menuItem_watch
			// 
			this.menuItem_watch.Index = 6;
			this.menuItem_watch.Text = "記録から一部復元(&C)...";
			this.menuItem_watch.Click += new System.EventHandler(this.menuItem_watch_Click);
			// 
			// menuItem_load
			// 
			this.menuItem_load.Index = 7;
			this.menuItem_load.Text = "「過去」 の状態に戻す(&L)...";
			this.menuItem_load.Click += new System.EventHandler(this.menuItem_load_Click);
			// 
			// menuItem_save
			// 
			this.menuItem_save.Index = 8;
			this.menuItem_save.Text = "「現在」 の状態を記録(&S)";
			this.menuItem_save.Click += new System.EventHandler(this.menuItem_save_Click);
			// 
			// menuItem18
			// 
			this.menuItem18.Index = 9;
			this.menuItem18.Text = "-";
			// 
			// menuItem_manual
			// 
			this.menuItem_manual.Index = 10;
			this.menuItem_manual.Text = "取扱説明書(&M)";
			this.menuItem_manual.Click += new System.EventHandler(this.menuItem_manual_Click);
			// 
			// menuItem_ver
			// 
			this.menuItem_ver.Index = 11;
			this.menuItem_ver.Text = "バージョン情報(&V)";
			this.menuItem_ver.Click += new System.EventHandler(this.menuItem_ver_Click);
			// 
			// menuItem19
			// 
			this.menuItem19.Index = 12;
			this.menuItem19.Text = "-";
			// 
			// menuItem_exit
			// 
			this.menuItem_exit.Index = 13;
			this.menuItem_exit.Text = "小窓プロジェクト 終了(&X)...";
			this.menuItem_exit.Click += new System.EventHandler(this.menuItem_exit_Click);
			// 
			// menuItem_1st_line
			// 
			this.menuItem_1st_line.Index = 3;
			this.menuItem_1st_line.Text = "-";
			// 
			// menuItem_new
			// 
			this.menuItem_new.Index = 4;
			this.menuItem_new.Text = "新規作成(&N)...";
			this.menuItem_new.Click += new System.EventHandler(this.menuItem_new_Click);
			// 
			// menuItem_new_text
			// 
			this.menuItem_new_text.Index = 5;
			this.menuItem_new_text.Text = "文書作成(&T)...";
			this.menuItem_new_text.Click += new System.EventHandler(this.menuItem_new_text_Click);
			// 
			// menuItem_copy
			// 
			this.menuItem_copy.Index = 6;
			this.menuItem_copy.Text = "複製作成(&C)";
			this.menuItem_copy.Click += new System.EventHandler(this.menuItem_copy_Click);
			// 
			// menuItem_new2
			// 
			this.menuItem_new2.Index = 7;
			this.menuItem_new2.Text = "書式継承/新規(&F)...";
			this.menuItem_new2.Click += new System.EventHandler(this.menuItem_new2_Click);
			// 
			// menuItem_format_op
			// 
			this.menuItem_format_op.Index = 8;
			this.menuItem_format_op.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.menuItem_format_memory,
																							   this.menuItem_format_apply_all,
																							   this.menuItem_format_apply_font,
																							   this.menuItem_format_apply_ftcolor,
																							   this.menuItem_format_apply_bgcolor});
			this.menuItem_format_op.Text = "書式記憶/適用(&Y)";
			// 
			// menuItem_format_memory
			// 
			this.menuItem_format_memory.Index = 0;
			this.menuItem_format_memory.Text = "書式を記憶(&Y)";
			this.menuItem_format_memory.Click += new System.EventHandler(this.menuItem_format_memory_Click);
			// 
			// menuItem_format_apply_all
			// 
			this.menuItem_format_apply_all.Index = 1;
			this.menuItem_format_apply_all.Text = "記憶した「書式（全部）」を適用(&1)";
			this.menuItem_format_apply_all.Click += new System.EventHandler(this.menuItem_format_apply_all_Click);
			// 
			// menuItem_format_apply_font
			// 
			this.menuItem_format_apply_font.Index = 2;
			this.menuItem_format_apply_font.Text = "記憶した「フォント」を適用(&2)";
			this.menuItem_format_apply_font.Click += new System.EventHandler(this.menuItem_format_apply_font_Click);
			// 
			// menuItem_format_apply_ftcolor
			// 
			this.menuItem_format_apply_ftcolor.Index = 3;
			this.menuItem_format_apply_ftcolor.Text = "記憶した「文字色」を適用(&3)";
			this.menuItem_format_apply_ftcolor.Click += new System.EventHandler(this.menuItem_format_apply_ftcolor_Click);
			// 
			// menuItem_format_apply_bgcolor
			// 
			this.menuItem_format_apply_bgcolor.Index = 4;
			this.menuItem_format_apply_bgcolor.Text = "記憶した「背景色」を適用(&4)";
			this.menuItem_format_apply_bgcolor.Click += new System.EventHandler(this.menuItem_format_apply_bgcolor_Click);
			// 
			// menuItem_new4
			// 
			this.menuItem_new4.Index = 9;
			this.menuItem_new4.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItem_clip_text,
																						  this.menuItem_clip_image});
			this.menuItem_new4.Text = "クリップボード/新規(&V)";
			// 
			// menuItem_clip_text
			// 
			this.menuItem_clip_text.Index = 0;
			this.menuItem_clip_text.Text = "→ 文書(&V)";
			this.menuItem_clip_text.Click += new System.EventHandler(this.menuItem_new4_Click);
			// 
			// menuItem_clip_image
			// 
			this.menuItem_clip_image.Index = 1;
			this.menuItem_clip_image.Text = "→ 画像(&V)";
			this.menuItem_clip_image.Click += new System.EventHandler(this.menuItem_new4_Click);
			// 
			// menuItem_capture
			// 
			this.menuItem_capture.Index = 10;
			this.menuItem_capture.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							 this.menuItem_new3,
																							 this.menuItem_new3_prev_win,
																							 this.menuItem_new3_screen1,
																							 this.menuItem_new3_screen2});
			this.menuItem_capture.Text = "スクリーンキャプチャ(&S)";
			// 
			// menuItem_new3
			// 
			this.menuItem_new3.Index = 0;
			this.menuItem_new3.Text = "範囲をマウスドラッグ選択/新規(&S)...";
			this.menuItem_new3.Click += new System.EventHandler(this.menuItem_new3_Click);
			// 
			// menuItem_new3_prev_win
			// 
			this.menuItem_new3_prev_win.Index = 1;
			this.menuItem_new3_prev_win.Text = "直前のアクティブウィンドウ/新規(&A)";
			this.menuItem_new3_prev_win.Click += new System.EventHandler(this.menuItem_new3_prev_win_Click);
			// 
			// menuItem_new3_screen1
			// 
			this.menuItem_new3_screen1.Index = 2;
			this.menuItem_new3_screen1.Text = "プライマリスクリーン全体/新規(&1)";
			this.menuItem_new3_screen1.Click += new System.EventHandler(this.menuItem_new3_screen1_Click);
			// 
			// menuItem_new3_screen2
			// 
			this.menuItem_new3_screen2.Index = 3;
			this.menuItem_new3_screen2.Text = "セカンダリスクリーン全体/新規(&2)";
			this.menuItem_new3_screen2.Click += new System.EventHandler(this.menuItem_new3_screen2_Click);
			// 
			// menuItem_set_model
			// 
			this.menuItem_set_model.Index = 11;
			this.menuItem_set_model.Text = "新規作成の雛形に...";
			this.menuItem_set_model.Click += new System.EventHandler(this.menuItem_set_model_Click);
			// 
			// menuItem_app_line
			// 
			this.menuItem_app_line.Index = 12;
			this.menuItem_app_line.Text = "-";
			// 
			// menuItem_sound_stop
			// 
			this.menuItem_sound_stop.Index = 14;
			this.menuItem_sound_stop.Text = "■ サウンド 停止！(&X)";
			this.menuItem_sound_stop.Click += new System.EventHandler(this.menuItem_sound_stop_Click);
			// 
			// menuItem6
			// 
			this.menuItem6.Index = 15;
			this.menuItem6.Text = "-";
			// 
			// menuItem_text_disp
			// 
			this.menuItem_text_disp.Index = 16;
			this.menuItem_text_disp.Text = "文書表示/編集(&V)...";
			this.menuItem_text_disp.Click += new System.EventHandler(this.menuItem_text_disp_Click);
			// 
			// menuItem_text_send
			// 
			this.menuItem_text_send.Index = 17;
			this.menuItem_text_send.Text = "文書→メール送信(&M)...";
			this.menuItem_text_send.Click += new System.EventHandler(this.menuItem_text_send_Click);
			// 
			// menuItem_text2clip
			// 
			this.menuItem_text2clip.Index = 18;
			this.menuItem_text2clip.Text = "文書→クリップボード";
			this.menuItem_text2clip.Click += new System.EventHandler(this.menuItem_text2clip_Click);
			// 
			// menuItem_clip2text
			// 
			this.menuItem_clip2text.Index = 19;
			this.menuItem_clip2text.Text = "クリップボード→文書";
			this.menuItem_clip2text.Click += new System.EventHandler(this.menuItem_clip2text_Click);
			// 
			// menuItem_fit_1line
			// 
			this.menuItem_fit_1line.Index = 20;
			this.menuItem_fit_1line.Text = "小窓を１行サイズに(&1)";
			this.menuItem_fit_1line.Click += new System.EventHandler(this.menuItem_fit_1line_Click);
			// 
			// menuItem_fit_text
			// 
			this.menuItem_fit_text.Index = 21;
			this.menuItem_fit_text.Text = "小窓を文書サイズに(&J)";
			this.menuItem_fit_text.Click += new System.EventHandler(this.menuItem_fit_text_Click);
			// 
			// menuItem_image_line
			// 
			this.menuItem_image_line.Index = 22;
			this.menuItem_image_line.Text = "-";
			// 
			// menuItem_fit
			// 
			this.menuItem_fit.Index = 23;
			this.menuItem_fit.Text = "小窓を画像サイズに(&J)";
			this.menuItem_fit.Click += new System.EventHandler(this.menuItem_fit_Click);
			// 
			// menuItem_fit_inv
			// 
			this.menuItem_fit_inv.Index = 24;
			this.menuItem_fit_inv.Text = "画像を小窓サイズに";
			this.menuItem_fit_inv.Click += new System.EventHandler(this.menuItem_fit_inv_Click);
			// 
			// menuItem_org_size
			// 
			this.menuItem_org_size.Index = 25;
			this.menuItem_org_size.Text = "画像を原寸サイズに";
			this.menuItem_org_size.Click += new System.EventHandler(this.menuItem_org_size_Click);
			// 
			// menuItem_image2clip
			// 
			this.menuItem_image2clip.Index = 26;
			this.menuItem_image2clip.Text = "画像→クリップボード";
			this.menuItem_image2clip.Click += new System.EventHandler(this.menuItem_image2clip_Click);
			// 
			// menuItem_image_save
			// 
			this.menuItem_image_save.Index = 27;
			this.menuItem_image_save.Text = "ネット画像の保存";
			this.menuItem_image_save.Click += new System.EventHandler(this.menuItem_image_save_Click);
			// 
			// menuItem_image_reload
			// 
			this.menuItem_image_reload.Index = 28;
			this.menuItem_image_reload.Text = "画像「最新」表示(&R)";
			this.menuItem_image_reload.Click += new System.EventHandler(this.menuItem_image_reload_Click);
			// 
			// menuItem_ie_line
			// 
			this.menuItem_ie_line.Index = 29;
			this.menuItem_ie_line.Text = "-";
			// 
			// menuItem_ie_reload
			// 
			this.menuItem_ie_reload.Index = 30;
			this.menuItem_ie_reload.Text = "Web 「最新」 表示(&R)";
			this.menuItem_ie_reload.Click += new System.EventHandler(this.menuItem_ie_reload_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Index = 31;
			this.menuItem5.Text = "-";
			// 
			// menuItem_date_create
			// 
			this.menuItem_date_create.Index = 32;
			this.menuItem_date_create.OwnerDraw = true;
			this.menuItem_date_create.Text = "作成日時";
			this.menuItem_date_create.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_date_createDrawItem);
			this.menuItem_date_create.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_date_createMeasureItem);
			// 
			// menuItem_date_write
			// 
			this.menuItem_date_write.Index = 33;
			this.menuItem_date_write.OwnerDraw = true;
			this.menuItem_date_write.Text = "更新日時";
			this.menuItem_date_write.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.MenuItem_date_writeDrawItem);
			this.menuItem_date_write.MeasureItem += new System.Windows.Forms.MeasureItemEventHandler(this.MenuItem_date_writeMeasureItem);
			// 
			// menuItem_del
			// 
			this.menuItem_del.Index = 34;
			this.menuItem_del.Text = "削除 [専用ゴミ箱へ](&D)";
			this.menuItem_del.Click += new System.EventHandler(this.menuItem_del_Click);
			// 
			// menuItem8
			// 
			this.menuItem8.Index = 35;
			this.menuItem8.Text = "-";
			// 
			// menuItem_tooltip
			// 
			this.menuItem_tooltip.Index = 36;
			this.menuItem_tooltip.Text = "ToolTip常駐表示(&T)";
			this.menuItem_tooltip.Click += new System.EventHandler(this.menuItem_tooltip_Click);
			// 
			// menuItem_blink
			// 
			this.menuItem_blink.Index = 37;
			this.menuItem_blink.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							this.menuItem_blink_no,
																							this.menuItem_blink_slow,
																							this.menuItem_blink_fast});
			this.menuItem_blink.Text = "点滅表示(&B)";
			// 
			// menuItem_blink_no
			// 
			this.menuItem_blink_no.Checked = true;
			this.menuItem_blink_no.Index = 0;
			this.menuItem_blink_no.Text = "なし(&B)";
			this.menuItem_blink_no.Click += new System.EventHandler(this.menuItem_blink_no_Click);
			// 
			// menuItem_blink_slow
			// 
			this.menuItem_blink_slow.Index = 1;
			this.menuItem_blink_slow.Text = "遅い点滅(&1)";
			this.menuItem_blink_slow.Click += new System.EventHandler(this.menuItem_blink_slow_Click);
			// 
			// menuItem_blink_fast
			// 
			this.menuItem_blink_fast.Index = 2;
			this.menuItem_blink_fast.Text = "速い点滅(&2)";
			this.menuItem_blink_fast.Click += new System.EventHandler(this.menuItem_blink_fast_Click);
			// 
			// menuItem_a_hide
			// 
			this.menuItem_a_hide.Index = 38;
			this.menuItem_a_hide.Text = "隠す(&H)";
			this.menuItem_a_hide.Click += new System.EventHandler(this.menuItem_a_hide_Click);
			// 
			// menuItem_erase
			// 
			this.menuItem_erase.Index = 39;
			this.menuItem_erase.Text = "完全消去(&Z)...";
			this.menuItem_erase.Click += new System.EventHandler(this.menuItem_erase_Click);
			// 
			// textBox_focus
			// 
			this.textBox_focus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBox_focus.BackColor = System.Drawing.Color.Silver;
			this.textBox_focus.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox_focus.Location = new System.Drawing.Point(170, 0);
			this.textBox_focus.Name = "textBox_focus";
			this.textBox_focus.Size = new System.Drawing.Size(12, 12);
			this.textBox_focus.TabIndex = 5;
			this.textBox_focus.Visible = false;
			// 
			// label_icon
			// 
			this.label_icon.BackColor = System.Drawing.Color.DeepPink;
			this.label_icon.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.label_icon.Location = new System.Drawing.Point(0, 0);
			this.label_icon.Name = "label_icon";
			this.label_icon.Size = new System.Drawing.Size(4, 4);
			this.label_icon.TabIndex = 3;
			this.label_icon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.label_icon.Visible = false;
			// 
			// button_ie
			// 
			this.button_ie.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.button_ie.BackColor = System.Drawing.Color.Transparent;
			this.button_ie.Cursor = System.Windows.Forms.Cursors.Hand;
			this.button_ie.Font = new System.Drawing.Font("MS UI Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.button_ie.Location = new System.Drawing.Point(188, 0);
			this.button_ie.Name = "button_ie";
			this.button_ie.Size = new System.Drawing.Size(12, 12);
			this.button_ie.TabIndex = 0;
			this.button_ie.TabStop = false;
			this.button_ie.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.button_ie.UseVisualStyleBackColor = false;
			this.button_ie.Visible = false;
			this.button_ie.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_ie_MouseDown);
			this.button_ie.MouseEnter += new System.EventHandler(this.Button_ieMouseEnter);
			this.button_ie.MouseLeave += new System.EventHandler(this.Button_ieMouseLeave);
			// 
			// label_grip
			// 
			this.label_grip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.label_grip.Location = new System.Drawing.Point(180, 40);
			this.label_grip.Name = "label_grip";
			this.label_grip.Size = new System.Drawing.Size(20, 20);
			this.label_grip.TabIndex = 1;
			this.label_grip.Visible = false;
			this.label_grip.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_grip_MouseDown);
			this.label_grip.MouseEnter += new System.EventHandler(this.label_grip_MouseEnter);
			this.label_grip.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_grip_MouseMove);
			this.label_grip.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_grip_MouseUp);
			// 
			// label1
			// 
			this.label1.AllowDrop = true;
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Margin = new System.Windows.Forms.Padding(0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 102);
			this.label1.TabIndex = 0;
			this.label1.UseMnemonic = false;
			this.label1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label1_LinkClicked);
			this.label1.BackColorChanged += new System.EventHandler(this.label1_BackColorChanged);
			this.label1.DragDrop += new System.Windows.Forms.DragEventHandler(this.label1_DragDrop);
			this.label1.DragEnter += new System.Windows.Forms.DragEventHandler(this.label1_DragEnter);
			this.label1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDoubleClick);
			this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
			this.label1.MouseEnter += new System.EventHandler(this.label1_MouseEnter);
			this.label1.MouseLeave += new System.EventHandler(this.label1_MouseLeave);
			this.label1.MouseHover += new System.EventHandler(this.label1_MouseHover);
			this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
			this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label1_MouseUp);
			this.label1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.label1_PreviewKeyDown);
			this.label1.Resize += new System.EventHandler(this.label1_Resize);
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label2.Location = new System.Drawing.Point(0, 92);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(10, 10);
			this.label2.TabIndex = 6;
			this.label2.Visible = false;
			// 
			// Form2
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(200, 102);
			this.ContextMenu = this.contextMenu1;
			this.ControlBox = false;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.button_ie);
			this.Controls.Add(this.textBox_focus);
			this.Controls.Add(this.label_icon);
			this.Controls.Add(this.label_ie);
			this.Controls.Add(this.label_grip);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(10, 10);
			this.Name = "Form2";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "小窓プロジェクト";
			this.Activated += new System.EventHandler(this.Form2_Activated);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form2Closing);
			this.Deactivate += new System.EventHandler(this.Form2_Deactivate);
			this.Load += new System.EventHandler(this.Form2_Load);
			this.VisibleChanged += new System.EventHandler(this.Form2_VisibleChanged);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form2_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form2_KeyUp);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseDown);
			this.MouseEnter += new System.EventHandler(this.Form2_MouseEnter);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form2_MouseUp);
			this.Move += new System.EventHandler(this.Form2_Move);
			this.Resize += new System.EventHandler(this.Form2_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
