/*
 * Runs the application as a hidden owner of all note windows (Form2), keeps their settings in a
 * Shift_JIS text record, and drives them from a one-second timer. Form1_Load reads the startup
 * options, builds the template note and the tray menu, and starts timer1. The first ordinary tick
 * loads the main ini through make_win. Later ticks poll the public request flags and per-note
 * request fields, create or delete notes, refresh live content, and save through get_form2_data
 * when anything changes. The record format is a series of "header{" blocks of key=value lines
 * closed by "}". Every reader key must match what the writer emits.
 */
using System;
using System.Linq;
using System.IO;
using System.Text;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Diagnostics;
using System.Threading;
using System.Text.RegularExpressions;
using System.Drawing.Imaging;
using System.Collections.Specialized;
using Microsoft.Win32.SafeHandles;

namespace KP
{
	/// <summary>
	/// Serves as the version dialog and as the owner form of every note. Form1_Load assigns it to
	/// form2s, and the notes are then enumerated through form2s.OwnedForms.
	/// </summary>
	public class Form1 : Form
	{
		/// <summary>
		/// URL_Browser holds one of these two values. With 0 the link and manual handlers pass the
		/// path to iexplore.exe; with 1 they hand the path to Process.Start so the shell opens it.
		/// </summary>
		public const int Browser_IE     = 0;
		public const int Browser_normal = 1;
		
		//いろいろ
		public static int text_limit = 10000;		   //貼り付けする文章の文字数制限
		/// <summary>
		/// Computed once from the primary screen's working area when the class is initialised.
		/// Changing the display later does not update these limits.
		/// </summary>
		public static int fit_text_W_limit = Screen.PrimaryScreen.WorkingArea.Width * 30 / 100;	   //文字数から小窓作るときの幅制限
		public static int fit_text_H_limit = Screen.PrimaryScreen.WorkingArea.Height * 90 / 100;	   //文字数から小窓作るときの高さ制限
		/// <summary>
		/// Full screen bounds rather than the working area. make_new_form2_screen scales a capture
		/// down to fit within these two limits.
		/// </summary>
		public static int fit_image_W_limit = Screen.PrimaryScreen.Bounds.Width * 50 / 100;   //画像の幅制限
		public static int fit_image_H_limit = Screen.PrimaryScreen.Bounds.Height * 50 / 100;   //画像の高さ制限
		public static bool move_shift = false;		   //移動の微調整（移動デバッグ用）
		public static bool web_wclick_enable = true;  //リンクの１左クリックで小窓を開く
		public static bool web_Rclick_Back = false;    //リンクの１右クリックで小窓を戻る
		public static bool web_title = false;          //ウェブが送るタイトルで小窓を更新する
		public static bool web_focus_disable = false;  //リンクのフォーカスを無効にする
		public static int URL_Browser = Browser_IE;         //使用する Web Browser
		public static int startup_delay = 0;	   //起動インターバル（立ち上がり時の）
		public static bool startup_dialog = true;	   //バージョン情報の表示有無
		//ツールチップ
		public static bool tooltip_enable = true;		    //ツールチップ有効
		public static bool tooltip_mouse = false;		    //ツールチップ位置：マウスfollow
		public static int tooltip_delay = 300;	   	    //遅延ミリ秒
		public static bool tooltip_font_common = false;  	//共通のフォント
		public static Font tooltip_font = new Font("MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(128)));      	    //ツールチップの書体
		public static Color tooltip_fore_color = Color.Black;	    //ツールチップ前景色（文字）
		public static Color tooltip_back_color = Color.LemonChiffon;	    //ツールチップ背景色
		public static Color tooltip_waku_color = Color.Green;	    //ツールチップ枠色
		/// <summary>
		/// These reset fields copy the starting values when the class is initialised. make_win
		/// later assigns new objects to the live fields, so the reset values keep the startup
		/// defaults.
		/// </summary>
		public static Font tooltip_font_reset = tooltip_font;      //ツールチップの書体のリセット値
		public static Color tooltip_fore_color_reset = tooltip_fore_color;//ツールチップ前景色（文字）のリセット値
		public static Color tooltip_back_color_reset = tooltip_back_color;//ツールチップ背景色のリセット値
		public static Color tooltip_waku_color_reset = tooltip_waku_color;//ツールチップ枠色のリセット値
		public static int tooltip_width_limit = 50;      //ツールチップ幅制限
		public static int tooltip_height_limit = 50;     //ツールチップ高さ制限
		//記録
		public static string save_at_appointed = "OFF";    //記録を指定時刻で記録する
		public static bool save_at_exit = false;		   //記録を終了時に記録する
		public static bool auto_save = true;              //自動記録
		/// <summary>
		/// Minutes that must pass after the newest .01.bak before ini_auto_save rotates the backups
		/// again.
		/// </summary>
		public static int auto_save_interval = 5;      //自動記録の最低分単位の間隔
		/// <summary>
		/// Number of numbered backup files (.01.bak upward) that ini_auto_save keeps when it shifts
		/// them.
		/// </summary>
		public static int auto_save_history = 3;       //自動記録の古いファイルの保存世代数
		public static bool recycle_position = true;	   //削除小窓の復活の時、位置を復元
		//スクリーン
		public static int scr_num = 0;				   //スクリーン
		public static Color color_active_label = Color.RoyalBlue;	   //ラベル アクティブ色
		public static Color color_deactive_label = Color.FromArgb(155, 183, 240);  //ラベル 非アクティブ色
		//波形ダイアログ
		public static int form_message_diff_num = 0;   //波形ダイアログ 管理番号 diff
		//ダイアログボックス
		public static int dialog_num = 0;				//ダイアログの有無、多重失敗回避用
		//非表示
		public static bool disclose = false;			   //小窓の一括表示要請
		/// <summary>
		/// menuItem_hide_Click flips this after each use, so the same command alternates between
		/// hiding and showing.
		/// </summary>
		public static bool hide = false;				   //小窓の一括非表示要請
		//要求
		public static bool req_arrange = false;		       //整列コマンド
		public static bool req_hide = false;			   //表示／非表示コマンド
		public static bool req_disclose = false;		   //すべて表示コマンド
		public static bool req_recycle = false;			   //回収コマンド
		public static bool req_watch = false;			   //記録参照コマンド
		public static bool req_load = false;			   //読み込みコマンド
		public static bool req_save = false;			   //記録保存コマンド
		public static bool req_manual = false;			   //取扱説明書コマンド
		public static bool req_ver = false;				   //バージョン情報コマンド
		public static bool req_exit = false;			   //小窓終了コマンド
		//背景の要求
		public static bool req_refresh_back_toumei = false;
		public static bool req_refresh_back_toumei2 = false;
		//取り消し要求
		public static bool undel_busy = false;
		/// <summary>
		/// When set, the next tick rebuilds the block text in undel_win_data through make_win in
		/// mode 1. That tick handles no other request and makes no save.
		/// </summary>
		public static bool undel_win_req = false;
		public static string undel_win_data;
		//arrange ダイアログ
		public static bool arrange_busy = false;
		//個数とリスト
		public static int id_count = 0;
		/// <summary>
		/// Holds this form once Form1_Load runs. The guard at the top of Form1_Load compares
		/// against it, so the setup runs only once.
		/// </summary>
		public static Form form2s;
		public static bool form2s_start = false;
		/// <summary>
		/// Template note with type "model". New notes copy it, and it is saved as the first block
		/// after env{. timer1_Tick adds it to the note list on each pass.
		/// </summary>
		public static Form2 form2_model;
		public static Form2 form2_model2;
		public static bool form2_model2_valid = false;
		/// <summary>
		/// Screen point around which a restored note is placed when recycle_position is false (see
		/// make_win, mode 1).
		/// </summary>
		public static int form4_X,form4_Y;
		//テキスト文書
		public static Form form6s;
		/// <summary>
		/// Each set is turned by timer1_Tick into a save of the document windows delayed by five
		/// ticks.
		/// </summary>
		public static bool save6_req = false;
		//環境タブ
		public static Form_Env form_env = null;
		//希少
		public static string ini_file = Application.StartupPath + "\\KP.ini";
		/// <summary>
		/// Maps a key line to a value line. The map is read and written by load_web_document_data
		/// and save_web_document_data as alternating lines.
		/// </summary>
		public static Hashtable web_doc_table = new Hashtable();   //ウェブ保存対応表
		public static string web_doc_file = Application.StartupPath + "\\KP_#web.txt";       //ウェブ保存対応表
		public static string cap_dir = Application.StartupPath + "\\Screen Capture Files";		 //screen Capture 保存ディレクトリ
		/// <summary>
		/// A leading "&gt;" marks a full path. Without it the name is joined to cap_dir (see
		/// make_new_form2_screen).
		/// </summary>
		public static string cap_file = "";		 //screen Capture 保存ファイル名
		/// <summary>
		/// Set when the command line contains the argument startup_off. It then stops the startup
		/// script from running.
		/// </summary>
		bool startup_off;
		/// <summary>
		/// While true, timer1_Tick only drives the startup script and skips all other work.
		/// </summary>
		public static bool startup_busy = false;
		/// <summary>
		/// The dialog title, saved while the title shows the loading message. Tick 1 restores it.
		/// </summary>
		string this_text_org;
		/// <summary>
		/// Data that make_new_form2("drop") turns into a new note.
		/// </summary>
		public static DataObject drop_data = new DataObject();
		/// <summary>
		/// Shift_JIS is used for every record file read or written here, so the Japanese text
		/// survives a round trip.
		/// </summary>
		public static Encoding encoding = Encoding.GetEncoding("Shift_JIS");
		/// <summary>
		/// Used both to write timer_time_act and to ParseExact it back. Changing it makes older
		/// records fail to parse and triggers the broken-ini warning.
		/// </summary>
		public static string timer_time_format = "yyyy年M月d日 HH:mm:ss";
		public static string timer_date_format = "yyyy年M月d日";
		public static string timer_disp_format = "yyyy年M月d日(ddd) HH:mm";
		/// <summary>
		/// Bounds of the union of all working areas, filled in Form1_Load. They start at 0, so the
		/// origin is always inside the union.
		/// </summary>
		public static int screen_left = 0;		 //全スクリーン 左位置 座標
		public static int screen_right = 0;		 //全スクリーン 右位置 座標
		public static int screen_top = 0;		 //全スクリーン 上位置 座標
		public static int screen_bottom = 0;	 //全スクリーン 下位置 座標
		public static StringCollection urls = new StringCollection(); //ウェブ履歴
		public static DateTime base_time = new DateTime(2001, 1, 1);
		//ネット
		public static int net_num = 0;           //監視 ネットワーク の番号
		public static string CRLF = "\r\n";

		/// <summary>
		/// Copy of the ini taken at each start, before the ini can be overwritten.
		/// </summary>
		string las_file = Application.StartupPath + "\\KP_#last.txt";
		/// <summary>
		/// Deleted notes are appended here as blocks. The recycle dialog reads this file.
		/// </summary>
		string del_file = Application.StartupPath + "\\KP_#del.txt";
		string del_old = Application.StartupPath + "\\KP_#log_del.ini";
		/// <summary>
		/// File that save6_win writes the text of the document windows to.
		/// </summary>
		string unc_file = Application.StartupPath + "\\KP_#unclosed.txt";
		/// <summary>
		/// Script file run at startup in place of the normal load, unless startup_off is given.
		/// </summary>
		string sta_file = Application.StartupPath + "\\KP_#startup.txt";
		
		/// <summary>
		/// Change detection. The "new" values are the sum of every note's changed_win counter and
		/// the owned-window count on this tick; the "old" values hold the previous tick's results.
		/// The -1 start values force a mismatch on the first comparison.
		/// </summary>
		int changed_win_new;
		int changed_win_old = -1;
		int win_num_new;
		int win_num_old = -1;
		/// <summary>
		/// Tick at which the document windows are written (0 means none) and how many save requests
		/// have piled up since the last write.
		/// </summary>
		int save6_time;
		int save6_req_acc;
		/// <summary>
		/// Time of the previous tick. A large gap shows the machine was suspended.
		/// </summary>
		DateTime prev_tick = DateTime.Now;	//予定計 基点
		/// <summary>
		/// Number of ordinary ticks so far, roughly seconds since loading. It does not advance
		/// while the startup script runs.
		/// </summary>
		public static int monitor_time = 0;     //経過
		/// <summary>
		/// Tick number at which the main ini is next written. 0 means no save is pending.
		/// </summary>
		public static int save_time = 0;        //記録時刻
		bool startup_started;
		/// <summary>
		/// Keeps the daily snapshot to one write within the matching minute.
		/// </summary>
		bool done_save_at_appointed;

		/// <summary>
		/// Countdown in ticks. While it is above zero, web reloads are held back.
		/// </summary>
		int net_busy;              //監視の忙しさ

		/// <summary>
		/// Filled once by HDD_listing and kept for the rest of the run.
		/// </summary>
		public static StringCollection HDD_list = new StringCollection();//測定器、ディレクトリーの制限リスト
		public static bool HDD_listed = false;		    //１回、作る
		/// <summary>
		/// net_list and net_instance are filled by net_listing, for the interface chosen by net_num
		/// only.
		/// </summary>
		public static string[] net_list;        //測定器、ネットワークの制限リスト
		public static bool net_listed = false;          //１回、作る
		public static string net_instance = "";      //最初に取得したインスタンス名を記録、再取得の食い違いを防ぐため「ネットワーク」専用
		
		//メンバコンポーネント
		private System.Windows.Forms.Label label_copyright;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.NotifyIcon notifyIcon1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button button_OK;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.LinkLabel linkLabel_homepage;
		private System.Windows.Forms.Label label3;
		private IContainer components;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		
		//メイン
		public Form1()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}
		
		//使用されているリソースに後処理を実行します。
		protected override void Dispose ( bool disposing )
		{
			// components owns timer1 and notifyIcon1, so disposing it also disposes them.
			if ( disposing && (components != null) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// Builds the version dialog: icon, version and date labels, homepage link, OK button, tray
		/// icon, and the timer that drives the whole application.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.linkLabel_homepage = new System.Windows.Forms.LinkLabel();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.button_OK = new System.Windows.Forms.Button();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.label_copyright = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// linkLabel_homepage
			// 
			this.linkLabel_homepage.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.linkLabel_homepage.Location = new System.Drawing.Point(14, 71);
			this.linkLabel_homepage.Name = "linkLabel_homepage";
			this.linkLabel_homepage.Size = new System.Drawing.Size(104, 16);
			this.linkLabel_homepage.TabIndex = 1;
			this.linkLabel_homepage.TabStop = true;
			this.linkLabel_homepage.Text = "作者ホームページ";
			this.linkLabel_homepage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.linkLabel_homepage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_homepage_LinkClicked);
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// button_OK
			// 
			this.button_OK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_OK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button_OK.Location = new System.Drawing.Point(136, 64);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(60, 23);
			this.button_OK.TabIndex = 0;
			this.button_OK.Text = "O K";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(16, 4);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(50, 47);
			this.pictureBox1.TabIndex = 3;
			this.pictureBox1.TabStop = false;
			// 
			// notifyIcon1
			// 
			this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
			this.notifyIcon1.Text = "小窓プロジェクト 1.50 Beta 9";
			this.notifyIcon1.Visible = true;
			this.notifyIcon1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.notifyIcon1_MouseDown);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(72, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(130, 18);
			this.label1.TabIndex = 2;
			this.label1.Text = "ver.1.50 Beta 9";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label_copyright
			// 
			this.label_copyright.BackColor = System.Drawing.Color.Transparent;
			this.label_copyright.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label_copyright.ForeColor = System.Drawing.Color.Green;
			this.label_copyright.Location = new System.Drawing.Point(12, 52);
			this.label_copyright.Name = "label_copyright";
			this.label_copyright.Size = new System.Drawing.Size(102, 18);
			this.label_copyright.TabIndex = 3;
			this.label_copyright.Text = "(C)青空工房";
			this.label_copyright.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label3.Location = new System.Drawing.Point(78, 32);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(130, 16);
			this.label3.TabIndex = 2;
			this.label3.Text = "2015年03月15日版";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// Form1
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(255)))), ((int)(((byte)(212)))));
			this.CancelButton = this.button_OK;
			this.ClientSize = new System.Drawing.Size(219, 96);
			this.ControlBox = false;
			this.Controls.Add(this.linkLabel_homepage);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.label_copyright);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "バージョン情報 - 小窓プロジェクト";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.Form1Closing);
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Shown += new System.EventHandler(this.Form1_Shown);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
		
		//アプリケーションのメイン エントリ ポイントです。
		[STAThread]
		static void Main()
		{
			// The count includes this process, so more than one means another copy with the same
			// process name is already running.
			if(Process.GetProcessesByName( Process.GetCurrentProcess().ProcessName ).Length>1){
				MessageBox.Show("\u3000KP.exe は、すでに起動しています！", " 小窓プロジェクト");
		        Application.Exit();
		        return;
			}
			Application.EnableVisualStyles();
			// Application.Run returns when this form closes, so closing the version dialog ends
			// the program (see menuItem_exit_Click).
			Application.Run(new Form1());
		}
		
		void Form1_Load(object sender, EventArgs e) {
			// Mono raises Load again when Hide2() recreates the handle; the work is done once.
			if(form2s==this) return;
			// Index 0 is the program path, so the arguments start at 1.
			for(int i=1; i<Environment.GetCommandLineArgs().Length; i++){
				string arg = Environment.GetCommandLineArgs()[i];
				if(arg=="startup_off"){
					startup_off = true;
				}
			}

			// Reads only the env block, before any note exists, so the delay and the dialog choice
			// take effect before loading.
			check_startup_delay_and_dialog();
			if(startup_delay>0){
				// Sleeps on the UI thread, so nothing is drawn during the delay.
				Thread.Sleep(startup_delay * 1000);
			}
			if(!startup_dialog){
				this.Opacity      = 0;   //ShowInTaskbar=true のときに透明化しないと、一瞬ダイアログが表示される
				this.ShowInTaskbar= false;	//Form1：タスクバーに出すのは、form2_model のみ
			}
						
			//del ファイル名更新
			if(!File.Exists(del_file) && File.Exists(del_old)){
				File.Move(del_old,del_file);
			}
			//last ファイル
			if(File.Exists(ini_file)){
				// Overwrites the last-state copy on every start. This happens before any tick can
				// save, so the copy holds the previous session's ini.
				File.Copy(ini_file, las_file,true);
			}
			//ウェブdoc保存対応表、読み込み
			load_web_document_data();
			//画面
			for(int i=0; i<Screen.AllScreens.Length; i++){
				Rectangle work = Screen.AllScreens[i].WorkingArea;
				screen_left   = Math.Min(screen_left  , work.Left  );
				screen_right  = Math.Max(screen_right , work.Right );
				screen_top    = Math.Min(screen_top   , work.Top   );
				screen_bottom = Math.Max(screen_bottom, work.Bottom);
			}
			//親
			form2s = this;
			// The template is set up before form2_model2 and before the tray menu, because the
			// tray menu below reuses the template's menu items.
			form2s.Icon = this.Icon;
			form2_model = new Form2();
			form2_model.type = "model";					// ini 要点「type」
			form2_model.Form2_Load(null,null);   //model 先行
			form2_model2 = new Form2();
			form2s_start = true;
			//WM_TIME ダミー
			form6s = new Form();
			//通知タスクトレイ
			this.notifyIcon1.ContextMenu = form2_model.contextMenu1;
			this.notifyIcon1.ContextMenu.MenuItems.Clear();
			this.notifyIcon1.ContextMenu.MenuItems.AddRange(
		      	     new System.Windows.Forms.MenuItem[] {
	      		          form2_model.menuItem_new,
	      		          form2_model.menuItem_1st_line,
	      		          form2_model.menuItem_main,
	      		          form2_model.menuItem_new4,
	      		          form2_model.menuItem_capture} );
	      	//記録から再起動
			if(File.Exists(sta_file) && !startup_off){
				startup_busy = true;
			}
			//隠し
			label_copyright.Hide();
			linkLabel_homepage.Hide();
			button_OK.Hide();
			this.Height -= 35;
			this_text_org = this.Text;
			this.Text = " 小窓プロジェクト　起動中...";
			// One-second interval. monitor_time counts these ticks, and every delay in timer1_Tick
			// is expressed in ticks.
			timer1.Interval = 1000;
			timer1.Start();
		}

		void Form1_Shown(object sender, EventArgs e) {
			if(!startup_dialog){ //ダイアログしないなら
				Hide2();
				// Hide2 has already moved the form off screen, so restoring full opacity does not
				// show it. Show2 later brings it back opaque.
				this.Opacity  = 1; //透明戻す「Opacity=0」は隠し中の形、残したままだと戻らない
			}
		}
		
		//ハイド２、ダイアログ隠す
		void Hide2(){	//Form1：タスクバーに出すのは、form2_model のみ
			this.ShowInTaskbar= false;	//ここでさせないと、一瞬ダイアログが表示される
			// The dialog is moved far off screen instead of being hidden, so the form stays alive
			// as the owner of the notes.
			this.Top  = -10000;
			this.Left = -10000;
		}
		//ショー２、ダイアログ見せる
		void Show2(){
			// Centres on the primary working area. Example: area height 1040, form height 96 gives
			// Top = (1040-96)/2 = 472.
			this.Top  = (Screen.PrimaryScreen.WorkingArea.Height - this.Height)/2;
			this.Left = (Screen.PrimaryScreen.WorkingArea.Width  - this.Width )/2;
			this.ShowInTaskbar = true;  //ここでさせないと、一瞬ダイアログが表示される
			this.Show();
			this.Activate();
		}
		
		//起動インターバル読出し
		void check_startup_delay_and_dialog(){
		   if(!File.Exists(ini_file)){
		   	return;
		   }
		   StreamReader sr = new StreamReader(ini_file, encoding);
		   string all = sr.ReadToEnd();
		   sr.Close();
		   // Removing CR first makes CRLF and LF files split the same way.
		   string[] lines = all.Replace("\r","").Split('\n');
		   bool flag = false;
		   for(int h=0; h<lines.Length; h++){
				string line = lines[h];
				// Only the first env{ block is read. The loop stops at its "}".
				if(line=="env{"){
					flag = true;
				}else if(flag){
					if(line=="}"){	//env{ } 終わり
						break;
					}
					if     (line.IndexOf("startup_dialog=")==0){
						// Only the exact text "True" turns the dialog on; any other value turns it
						// off.
						startup_dialog = (line=="startup_dialog=True");
					}
					else if(line.IndexOf("startup_delay=")==0){
						try{
							// A value that does not parse leaves the previous delay (0 by
							// default).
							startup_delay = int.Parse(line.Substring("startup_delay=".Length));
						}catch{}
					}
				}
			}
		}

		//ウェブdoc保存対応表読出し
		void load_web_document_data(){
		   if(File.Exists(web_doc_file)){
		      StreamReader sr = new StreamReader(web_doc_file,encoding);
				string key;
				// Reads lines in key/value pairs. A trailing key with no value line is dropped. A
				// repeated key keeps the last value read.
				while((key=sr.ReadLine())!=null){
					string val;
					if((val=sr.ReadLine())==null){
						break;
					}else{
						web_doc_table[key]=val;
					}
				}
				sr.Close();
			}
		}
		//ウェブdoc保存対応表保存
		public static void save_web_document_data(){
			StreamWriter sw;
			try{
				// If the file cannot be opened, the table is not saved and no error is shown.
				sw = new StreamWriter(web_doc_file, false, encoding);
			}catch{
				return;
			}
	      	// Hashtable order is not defined, so the file's line order can change between saves
	      	// even when the content does not.
	      	foreach(string key in web_doc_table.Keys){
				sw.WriteLine(key);
			   sw.WriteLine((string)web_doc_table[key]);
			}
			sw.Close();
		}
		
		//読出し
		void resume_win(string file_name){
			// Notes are disposed before the file check, so picking a missing file still removes
			// the current owned notes.
			foreach(Form2 form in form2s.OwnedForms.OfType<Form2>()){
				form.Dispose();
			}
			if(!File.Exists(file_name)){
				return;
			}
		   StreamReader sr = new StreamReader(file_name, encoding);
		   string win_data = sr.ReadToEnd();
		   sr.Close();
			make_win(win_data,0);
		}

		//小窓を作る  mode=0:通常 1:「削除した小窓」復活（位置を記録する/しないを勘案する）
		void make_win(string win_data, int mode){
			// Example input: "{", "X=10", "text=2", "a", "b", "}". This creates one note at X 10
			// whose text is "a" and "b" joined by CRLF.
			string all = win_data.Replace("\r","");
			string[] lines = all.Split('\n');
			for(int h=0, n=lines.Length-1; h<=n;){
				string line = lines[h++];
				int pos1;
				string val;
				// Any line containing "{" opens a block. "{" makes a new note, "model{" refills
				// the template, "env{" sets globals. Any other header is skipped, and its body
				// lines then fall through the outer loop, where lines without "{" do nothing.
				if(line.IndexOf("{")!=-1){
					//{インスタンス作成
					Form2 form2;
					if(line=="{"){
						form2 = new Form2();
					}else if(line=="model{"){
						form2 = form2_model;
					}else if(line=="env{"){
						//{フォント設定
						string   tooltip_font_name = tooltip_font.Name;
						float    tooltip_font_size = tooltip_font.Size;
						FontStyle tooltip_font_style = tooltip_font.Style;
						GraphicsUnit  tooltip_font_unit = tooltip_font.Unit;
						byte          tooltip_font_set  = tooltip_font.GdiCharSet;
						for(;h<=n;){
							line = lines[h++];
							if(line=="}"){	//env{ } 終わり
								break;
							}
							// A key needs at least one character before "=". A line with no "=" or
							// starting with "=" keeps the whole line as the key, with an empty
							// value.
							pos1 = line.IndexOf("=");
							if(pos1>=1){
								val  = line.Substring(pos1+1);
								line = line.Substring(0,pos1);
							}else{
								val = "";
							}
							// Each line is parsed on its own. A bad value shows a warning naming
							// the line, leaves that setting unchanged, and reading continues.
							try{
								if     (line=="move_shift"){
									move_shift = (val=="True");
								}
								else if(line=="web_wclick_enable"){
									web_wclick_enable = (val=="True");
								}
								else if(line=="web_Rclick_Back"){
									web_Rclick_Back = (val=="True");
								}
								else if(line=="web_title"){
									web_title = (val=="True");
								}
								else if(line=="web_focus_disable"){
									web_focus_disable = (val=="True");
								}
								else if(line=="URL_Browser"){
									URL_Browser = int.Parse(val);
								}
								else if(line=="save_at_appointed"){
									save_at_appointed = val;
								}
								else if(line=="save_at_exit"){
									save_at_exit = (val=="True");
								}
								else if(line=="auto_save"){
									auto_save = (val=="True");
								}
								else if(line=="auto_save_interval"){
									auto_save_interval = int.Parse(val);
								}
								else if(line=="auto_save_history"){
									auto_save_history = int.Parse(val);
								}
								else if(line=="recycle_position"){
									recycle_position = (val=="True");
								}
								else if(line=="scr_num"){
									scr_num = int.Parse(val);
								}
								else if(line=="tooltip_enable"){
									tooltip_enable = (val=="True");
								}
								else if(line=="tooltip_mouse"){
									tooltip_mouse = (val=="True");
								}
								else if(line=="tooltip_delay"){
									tooltip_delay = int.Parse(val);
								}
								else if(line=="tooltip_width_limit"){
									tooltip_width_limit = int.Parse(val);
								}
								else if(line=="tooltip_height_limit"){
									tooltip_height_limit = int.Parse(val);
								}
								else if(line=="tooltip_font_common"){
									tooltip_font_common = (val=="True");
								}
								else if(line=="tooltip_font_name"){
									tooltip_font_name = val;
								}
								else if(line=="tooltip_font_size"){
									tooltip_font_size = float.Parse(val);
								}
								else if(line=="tooltip_font_unit"){
									tooltip_font_unit = font_unit_from_str(val);
								}
								else if(line=="tooltip_font_style"){
									tooltip_font_style = font_style_from_str(val);
								}
								else if(line=="tooltip_font_set"){
									tooltip_font_set = byte.Parse(val);
								}
								else if(line=="tooltip_fore_color"){
									tooltip_fore_color = Color.FromArgb(hex2int(val));
								}
								else if(line=="tooltip_back_color"){
									tooltip_back_color = Color.FromArgb(hex2int(val));
								}
								else if(line=="tooltip_waku_color"){
									tooltip_waku_color = Color.FromArgb(hex2int(val));
								}
								else if(line=="net_num"){
									net_num = int.Parse(val);
								}
							}catch{	//env{ 例外
								MessageBox.Show("ini ファイルが、壊れています。\n\"" + line + "=" + val + "\"\nこれを無視して、続行します。", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
						//フォント設定}
						tooltip_font = new Font(tooltip_font_name, tooltip_font_size, tooltip_font_style, tooltip_font_unit, tooltip_font_set);
						continue;
					}else{
						continue;
					}
					//{フォント設定
					string   label1_font_name = form2.label1.Font.Name;
					float    label1_font_size = form2.label1.Font.Size;
					FontStyle label1_font_style = form2.label1.Font.Style;
					GraphicsUnit  label1_font_unit = form2.label1.Font.Unit;
					byte          label1_font_set  = form2.label1.Font.GdiCharSet;
					// Set by "text=N". The next N lines are taken as raw note text, so they may
					// contain "=" or "}" without ending the block.
					int text_lines = 0;
					//{各データyy
					for(;h<=n;){
						line = lines[h++];
						//※text
						if(text_lines>0){
							// CRLF goes between lines but not after the last one. With text=2 and
							// lines "a" and "b", the text becomes "a\r\nb".
							form2.text += line + (text_lines>1 ? CRLF : "");
							text_lines--;
						}else{
							if(line=="}"){	//{ } 終わり
								break;
							}
							pos1 = line.IndexOf("=");
							if(pos1>=1){
								val  = line.Substring(pos1+1);
								line = line.Substring(0,pos1);
							}else{
								val = "";
							}
							try{
								//※位置
								if     (line=="X"){
									form2.X = int.Parse(val);
								}
								else if(line=="Y"){
									form2.Y = int.Parse(val);
								}
								else if(line=="W"){
									form2.W = int.Parse(val);
								}
								else if(line=="H"){
									form2.H = int.Parse(val);
								}
								else if(line=="Xi"){
									form2.Xi = int.Parse(val);
								}
								else if(line=="Yi"){
									form2.Yi = int.Parse(val);
								}
								else if(line=="Wi"){
									form2.Wi = int.Parse(val);
								}
								else if(line=="Hi"){
									form2.Hi = int.Parse(val);
								}
								else if(line=="margin"){
									form2.margin = int.Parse(val);
								}
								//※色
								else if(line=="back_color"){
									// "back_color" and "color" set the same property.
									// get_form2_data writes only "color", and the reader also
									// takes the other name.
									form2.label1.BackColor = Color.FromArgb(hex2int(val));
								}
								else if(line=="color"){
									form2.label1.BackColor = Color.FromArgb(hex2int(val));
								}
								else if(line=="opacity"){
									// The value is parsed with the current culture's number
									// format, as written by get_form2_data.
									form2.Opacity = double.Parse(val);
								}
								//※表示
								else if(line=="icon_img_hide"){
									form2.icon_img_hide = (val=="True");
								}
								else if(line=="top_most"){
									form2.TopMost = (val=="True");
								}
								else if(line=="hide_start"){
									form2.hide_start = (val=="True");
								}
								else if(line=="fit_text"){
									form2.fit_text = (val!="False");	//外し忘れた、空行も「True」
								}
								else if(line=="inhibit_auto_cr"){
									form2.inhibit_auto_cr = (val=="True");
								}
								else if(line=="icon_mode"){
									form2.icon_mode = (val=="True");
								}
								else if(line=="icon_done"){
									form2.icon_done = (val=="True");
								}
								else if(line=="group_name"){
									form2.group_name = val.Trim();
								}
								//※文書
								else if(line=="text"){
									// Counts include empty lines, so a value larger than the
									// remaining lines consumes the block's closing "}" as text.
									text_lines = int.Parse(val);
								}
								else if(line=="text_align"){
									form2.label1.TextAlign = align_from_str(val);
								}
								//※文書フォント
								else if(line=="font_name"){
									label1_font_name = val;
								}
								else if(line=="font_size"){
									label1_font_size = float.Parse(val);
								}
								else if(line=="font_unit"){
									label1_font_unit = font_unit_from_str(val);
								}
								else if(line=="font_style"){
									label1_font_style = font_style_from_str(val);
								}
								else if(line=="font_set"){
									label1_font_set = byte.Parse(val);
								}
								else if(line=="fore_color"){
									// "fore_color" and "font_color" both set the text colour. The
									// writer emits "font_color".
									form2.label1.ForeColor = Color.FromArgb(hex2int(val));
								}
								else if(line=="font_color"){
									form2.label1.ForeColor = Color.FromArgb(hex2int(val));
								}
								//※画像
								else if(line=="image_file"){
									form2.image_file = val.Trim();
								}
								else if(line=="image_dst"){
									form2.image_dst = val.Trim();
								}
								else if(line=="image_align"){
									form2.label1.ImageAlign = align_from_str(val);
								}
								else if(line=="image_save"){
									form2.image_save = (val=="True");
								}
								else if(line=="image_icon"){
									form2.image_icon = (val=="True");
								}
								else if(line=="image_icon_type"){
									form2.image_icon_type = val;
								}
								else if(line=="image_interval"){
									form2.image_interval = val;
								}
								else if(line=="image_mag"){
									form2.image_mag = int.Parse(val);
								}
								//※アプリ
								else if(line=="app"){
									form2.app = val.Trim();
								}
								else if(line=="app_arg"){
									form2.app_arg = val.Trim();
								}
								else if(line=="app_win"){
									form2.app_win = val;
								}
								//特別パート
								else if(line=="special_tab"){
									form2.special_tab = val;
								}
								else if(line=="special_tokei"){
									form2.special_tokei = val;
								}
								else if(line=="special_cpu"){
									form2.special_cpu = val;
								}
								else if(line=="special_memory"){
									form2.special_memory = val;
								}
								else if(line=="special_HDD"){
									form2.special_HDD = val;
								}
								else if(line=="special_net"){
									form2.special_net = val;
									// The network counter list is built when the first network
									// note is read, and net_listing's own flag stops it from being
									// built twice.
									if(!net_listed){
										net_listing();
									}
								}
								else if(line=="special_URL"){
									form2.special_URL = val.Trim();
								}
								else if(line=="special_URL_interval"){
									form2.special_URL_interval = val;
								}
								else if(line=="special_URL_zoom"){
									form2.special_URL_zoom = val;
								}
								else if(line=="special_URL_diff"){
									form2.special_URL_diff = (val=="True");
								}
								else if(line=="special_URL_diff_app"){
									form2.special_URL_diff_app = (val=="True");
								}
								else if(line=="web_option_LM"){
									form2.web_option_LM = (val=="True");
								}
								else if(line=="web_option_koushin"){
									form2.web_option_koushin = (val=="True");
								}
								else if(line=="web_option_key"){
									form2.web_option_key = (val=="True");
								}
								else if(line=="web_option_key_start"){
									form2.web_option_key_start = val;
								}
								else if(line=="web_option_key_end"){
									form2.web_option_key_end = val;
								}
								else if(line=="web_option_all"){
									form2.web_option_all = (val=="True");
								}
								else if(line=="web_option_number"){
									form2.web_option_number = (val=="True");
								}
								else if(line=="web_option_URL"){
									form2.web_option_URL = (val=="True");
								}
								else if(line=="web_option_NG"){
									form2.web_option_NG = (val=="True");
								}
								else if(line=="web_option_NG_start"){
									form2.web_option_NG_start = val;
								}
								else if(line=="web_option_NG_end"){
									form2.web_option_NG_end = val;
								}
								else if(line=="special_URL_X"){
									form2.special_URL_X = int.Parse(val);
								}
								else if(line=="special_URL_Y"){
									form2.special_URL_Y = int.Parse(val);
								}
								else if(line=="special_URL_W"){
									form2.special_URL_W = int.Parse(val);
								}
								else if(line=="special_URL_bottom"){
									form2.special_URL_bottom = (val=="True");
								}
								else if(line=="special_view"){
									form2.special_view = val;
								}
								//※タイマー
								else if(line=="timer_enable"){
									form2.timer_enable = (val=="True");
								}
								else if(line=="timer_done"){
									form2.timer_done = (val=="True");
								}
								else if(line=="timer_date_tab"){
									form2.timer_date_tab = val;
								}
								else if(line=="timer_date_date"){
									form2.timer_date_date = val;
								}
								else if(line=="timer_date_day"){
									form2.timer_date_day = val;
								}
								else if(line=="timer_date_sunday"){
									form2.timer_date_sunday = (val=="True");
								}
								else if(line=="timer_date_monday"){
									form2.timer_date_monday = (val=="True");
								}
								else if(line=="timer_date_tuesday"){
									form2.timer_date_tuesday = (val=="True");
								}
								else if(line=="timer_date_wednesday"){
									form2.timer_date_wednesday = (val=="True");
								}
								else if(line=="timer_date_thursday"){
									form2.timer_date_thursday = (val=="True");
								}
								else if(line=="timer_date_friday"){
									form2.timer_date_friday = (val=="True");
								}
								else if(line=="timer_date_saturday"){
									form2.timer_date_saturday = (val=="True");
								}
								else if(line=="timer_time_tab"){
									form2.timer_time_tab = val;
								}
								else if(line=="timer_time_H"){
									form2.timer_time_H = val;
								}
								else if(line=="timer_time_M"){
									form2.timer_time_M = val;
								}
								else if(line=="timer_time_I"){
									form2.timer_time_I = val;
								}
								else if(line=="timer_time_act"){
									// Same format as the writer. The valid flag is set only when
									// parsing succeeds, because an exception skips the next line.
									form2.timer_time_act = DateTime.ParseExact(
										val,
										timer_time_format, null);
									form2.timer_time_act_valid = true;
								}
								else if(line=="timer_time_act_oneShot"){
									form2.timer_time_act_oneShot = (val=="True");
								}
								else if(line=="timer_message_enable"){
									form2.timer_message_enable = (val=="True");
								}
								else if(line=="timer_blink_enable"){
									form2.timer_blink_enable = (val=="True");
								}
								else if(line=="timer_late_enable"){
									form2.timer_late_enable = (val=="True");
								}
								else if(line=="timer_app"){
									form2.timer_app = val.Trim();
								}
								else if(line=="timer_app_arg"){
									form2.timer_app_arg = val.Trim();
								}
								else if(line=="timer_app_win"){
									form2.timer_app_win = val;
								}
								//※点滅
								else if(line=="blink_mode"){
									form2.blink_mode = int.Parse(val);
								}
								//※履歴
								else if(line=="date_create"){
									form2.date_create = val;
								}
								else if(line=="date_write"){
									form2.date_write = val;
								}
								else if(line=="date_delete"){
									form2.date_delete = val;
								}
							}catch{
								MessageBox.Show("ini ファイルが、壊れています。\n\"" + line + "=" + val + "\"\nこれを無視して、続行します。", "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
							}
						}
					}
					//各データzz}
					form2.label1.Font = new Font(label1_font_name, label1_font_size, label1_font_style, label1_font_unit, label1_font_set);
					// Only notes with an empty type are placed and shown. The template is filled
					// but left as it is.
					if(form2.type==""){	//人間作った窓
						//※あとから作る
						if(mode==1 && !recycle_position){
							form2.X = form4_X - form2.W / 2;
							form2.Y = form4_Y - form2.H - 2;
							// If the note would go above the screen top while the anchor is on
							// screen, Y is set to 0.
							if(form2.Y<0 && form4_Y>=0){
								form2.Y = 0;
							}
						}
						// hide_start only applies when loading a record (mode 0). A restored note
						// is always shown.
						if(mode==0 && form2.hide_start){	//最初
							form2.hide_mode = true;	//隠してるときには、隠してるよね
							form2.Hide();
						}
						else{	//通常
							form2.hide_mode = false;	//呼んでるから隠してないよね
							form2.Show();
						}
					}
				}
			}
		}
		
		int hex2int(string x){
			// Lower-casing plus dropping "0x" lets both "0xFF00FF00" and "ff00ff00" be read.
			x = x.ToLower();
			if(x.IndexOf("0x")==0){
				x = x.Substring(2);
			}
			int val = 0;
			string enc = "0123456789abcdef";
			for(int i=0; i<x.Length; i++){
				int pos = enc.IndexOf(x[i]);
				// Each digit adds four bits. Eight digits fill all 32 bits, so under the default
				// unchecked arithmetic "0xffff0000" becomes -65536, which Color.FromArgb reads as
				// opaque red.
				val = val*16 + pos;
			}
			return val;
		}
		
		//アライン str＝＞align
		public static ContentAlignment align_from_str(string A){
			// The cases match the ContentAlignment names that get_form2_data writes. Any other
			// text gives TopLeft.
			switch(A){
	         case "TopLeft":
	            return ContentAlignment.TopLeft;
	         case "TopCenter":
	            return ContentAlignment.TopCenter;
	         case "TopRight":
	            return ContentAlignment.TopRight;
	         case "MiddleLeft":
	            return ContentAlignment.MiddleLeft;
	         case "MiddleCenter":
	            return ContentAlignment.MiddleCenter;
	         case "MiddleRight":
	            return ContentAlignment.MiddleRight;
	         case "BottomLeft":
	            return ContentAlignment.BottomLeft;
	         case "BottomCenter":
	            return ContentAlignment.BottomCenter;
	         case "BottomRight":
	            return ContentAlignment.BottomRight;
	         default:
			      return ContentAlignment.TopLeft;
			}
		}
		
		//フォントスタイル文字列＝＞FontStyle
		FontStyle font_style_from_str(string A){
			// Searches for substrings in the enum text, so "Bold, Underline" (as written by
			// Font.Style) gives Bold|Underline. Regular is the zero value and adds no bits.
			FontStyle fs = FontStyle.Regular;
			if(A.IndexOf("Regular")!=-1){
				fs |= FontStyle.Regular;
			}
			if(A.IndexOf("Bold")!=-1){
				fs |= FontStyle.Bold;
			}
			if(A.IndexOf("Italic")!=-1){
				fs |= FontStyle.Italic;
			}
			if(A.IndexOf("Strikeout")!=-1){
				fs |= FontStyle.Strikeout;
			}
			if(A.IndexOf("Underline")!=-1){
				fs |= FontStyle.Underline;
			}
			if(fs==0){
				fs = FontStyle.Regular;
			}
			return fs;
		}
		
		//フォント文字列＝＞GraphicsUnit
		GraphicsUnit font_unit_from_str(string A){
			// The cases match the GraphicsUnit names written by the saver. Unknown text falls back
			// to Point.
			switch(A){
	         case "Point":
	            return GraphicsUnit.Point;
	         case "Display":
	            return GraphicsUnit.Display;
	         case "Document":
	            return GraphicsUnit.Document;
	         case "Inch":
	            return GraphicsUnit.Inch;
	         case "Millimeter":
	            return GraphicsUnit.Millimeter;
	         case "Pixel":
	            return GraphicsUnit.Pixel;
	         case "World":
	            return GraphicsUnit.World;
	         default:
			      return GraphicsUnit.Point;
			}
		}

		//記録を残す前に、現状を別記録に残す
		void ini_auto_save(){
			if(!auto_save){
				return;
			}
			// If the newest backup is younger than auto_save_interval minutes, no rotation
			// happens. Example: with a 5-minute interval, a .01.bak written 3 minutes ago skips
			// this save's rotation.
			string ini_bak = ini_file + ".01.bak";
			if(File.Exists(ini_bak)){
				DateTime write  = File.GetLastWriteTime(ini_bak);
				DateTime today = DateTime.Now;
				TimeSpan span = today - write;
				if(span.TotalMinutes < auto_save_interval){
					return;
				}
			}
			// Shifts from the oldest down. With history 3: .02 goes to .03, .01 to .02, and the
			// ini itself to .01. The ini is moved, not copied, and save_win then writes it again.
			for(int i=auto_save_history-1; i>=0; i--){
				string src = (i==0                ?     ini_file :
							     ini_file+string.Format(".{0:d2}.bak",i  ));
				string dst =      ini_file+string.Format(".{0:d2}.bak",i+1);
				if(File.Exists(src)){
					try{
						// The target is deleted first, because File.Move does not overwrite.
						// Failures are ignored and that step is skipped.
						if(File.Exists(dst)){
							File.Delete(dst);
						}
						File.Move(src,dst);
					}catch{}
				}
			}
		}
		
		//保存
		void save_win(string file_name){
			//フル状態なら
			if(file_name==ini_file){
				//記録を残す前に、現状を別記録に残す
				ini_auto_save();
			}
			
			StreamWriter sw = new StreamWriter(file_name, false, encoding);
			// env first, then the template, then each owned note. make_win reads env and the
			// "model{" block by name, and every other "{" block becomes a new note.
			sw.WriteLine("env{");
			sw.WriteLine("startup_delay="        +     startup_delay    );
			sw.WriteLine("startup_dialog="       +     startup_dialog   );
			sw.WriteLine("move_shift="           +     move_shift       );
			sw.WriteLine("web_wclick_enable="    +     web_wclick_enable);
			sw.WriteLine("web_Rclick_Back="      +     web_Rclick_Back  );
			sw.WriteLine("web_title="            +     web_title        );
			sw.WriteLine("web_focus_disable="    +     web_focus_disable);
			sw.WriteLine("URL_Browser="          +     URL_Browser      );
			sw.WriteLine("save_at_appointed="    +     save_at_appointed);
			sw.WriteLine("save_at_exit="         +     save_at_exit     );
			sw.WriteLine("auto_save="            +     auto_save        );
			sw.WriteLine("auto_save_interval="   +     auto_save_interval);
			sw.WriteLine("auto_save_history="    +     auto_save_history);
			sw.WriteLine("recycle_position="     +     recycle_position );
			sw.WriteLine("scr_num="              +     scr_num          );
			sw.WriteLine("tooltip_enable="       +     tooltip_enable   );
			sw.WriteLine("tooltip_mouse="        +     tooltip_mouse    );
			sw.WriteLine("tooltip_delay="        +     tooltip_delay    );
			sw.WriteLine("tooltip_width_limit="  +     tooltip_width_limit );
			sw.WriteLine("tooltip_height_limit=" +     tooltip_height_limit);
			sw.WriteLine("tooltip_font_common="  +     tooltip_font_common);
			sw.WriteLine("tooltip_font_name="    +     tooltip_font.Name);
			sw.WriteLine("tooltip_font_size="    +     tooltip_font.Size);
			sw.WriteLine("tooltip_font_unit="    +     tooltip_font.Unit);
			sw.WriteLine("tooltip_font_style="   +     tooltip_font.Style);
			sw.WriteLine("tooltip_font_set="     +     tooltip_font.GdiCharSet);
			// Colours are written as "0x" plus eight lowercase hex digits of the ARGB value, which
			// hex2int reads back.
			sw.WriteLine("tooltip_fore_color=0x" +     tooltip_fore_color.ToArgb().ToString("x8"));
			sw.WriteLine("tooltip_back_color=0x" +     tooltip_back_color.ToArgb().ToString("x8"));
			sw.WriteLine("tooltip_waku_color=0x" +     tooltip_waku_color.ToArgb().ToString("x8"));
			sw.WriteLine("net_num="              +     net_num          );
			sw.WriteLine("}");
			sw.Write(get_form2_data(form2_model));
			foreach(Form2 form in form2s.OwnedForms.OfType<Form2>()){
				sw.Write(get_form2_data(form));
			}
   		sw.Close();
		}
		
		//保存6
		void save6_win(){
	   	StreamWriter sw = new StreamWriter(unc_file, false, encoding);
			foreach(Form6 form in form6s.OwnedForms){
		   	sw.WriteLine("{");
	      	// The line count is the number of "\n" plus one, matching the "text=N" rule of the
	      	// note blocks.
	      	sw.WriteLine("text="+ (Regex.Matches(form.textBox1.Text, "\n").Count + 1));
				sw.WriteLine(form.textBox1.Text);
	      	sw.WriteLine("}");
			}
   		sw.Close();
		}

		//削除小窓 記録
		void save_del_form(Form2 form2){
	   	StreamWriter sw = new StreamWriter(del_file, true, encoding);
	   	// Stamps the deletion time before writing, and appends so earlier deleted notes stay in
	   	// the file.
	   	form2.date_delete = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
	   	sw.Write(get_form2_data(form2));
	   	sw.Close();
		}
		
		//formデータ文字列
		string get_form2_data(Form2 form2){
         string WinData = "";
         // The header is the note's type plus "{". The template writes "model{" and a user note
         // writes a bare "{".
         WinData += form2.type + "{" + CRLF;
         //※位置
         WinData += "X="          +     form2.X + CRLF;
         WinData += "Y="          +     form2.Y + CRLF;
         WinData += "W="          +     form2.W + CRLF;
         WinData += "H="          +     form2.H + CRLF;
         // The icon-mode geometry is written only once icon_done is set.
         if(form2.icon_done){
         	WinData += "Xi="         +     form2.Xi + CRLF;
	         WinData += "Yi="         +     form2.Yi + CRLF;
	         WinData += "Wi="         +     form2.Wi + CRLF;
	         WinData += "Hi="         +     form2.Hi + CRLF;
         }
         WinData += "margin="     +     form2.margin + CRLF;
         //※色
         WinData += "color=0x"    +     form2.label1.BackColor.ToArgb().ToString("x8") + CRLF;
         // While the note blinks, the stored opacity2 is written instead of the live Opacity.
         // Nothing is written when the value is 1, which the reader leaves as default.
         double opacity = (form2.blink_mode!=0 ? form2.opacity2 : form2.Opacity);
         if(opacity<1){
         	WinData += "opacity="    +     opacity  + CRLF;
         }
         //※表示
         if(form2.icon_img_hide){
         WinData += "icon_img_hide="   +     form2.icon_img_hide + CRLF;
         }
         if(form2.TopMost){
         WinData += "top_most="   +     form2.TopMost + CRLF;
         }
         if(form2.hide_start){
         WinData += "hide_start=" +     form2.hide_start + CRLF;
         }
         // Written only when false. The reader treats any value except "False" as true.
         if(!form2.fit_text){
         WinData += "fit_text="   +     form2.fit_text + CRLF;
         }
         if(form2.inhibit_auto_cr){
         WinData += "inhibit_auto_cr=" +     form2.inhibit_auto_cr + CRLF;
         }
         if(form2.icon_mode){
         WinData += "icon_mode="  +     form2.icon_mode + CRLF;
         }
         if(form2.icon_done){
         WinData += "icon_done="  +     form2.icon_done + CRLF;
         }
         if(form2.group_name!=""){
         WinData += "group_name=" + 	form2.group_name + CRLF;
         }
         //※文書
         if(form2.type!="" || form2.text!=""
          || form2.special_tab == "tabPage_tokei"
          || form2.special_tab == "tabPage_cpu"
          || form2.special_tab == "tabPage_memory"
          || form2.special_tab == "tabPage_HDD"
          || form2.special_tab == "tabPage_net"
          ){
	         // A text of "a\r\nb" has one "\n", so the block gets "text=2" and both lines follow.
	         // The reader's CR stripping and CRLF join give back the same text.
	         WinData += "text=" + (Regex.Matches(form2.text, "\n").Count + 1)
	                   + CRLF + form2.text + CRLF;
	         WinData += "text_align=" + form2.label1.TextAlign + CRLF;
	         //※文書フォント
	         WinData += "font_name="  +     form2.label1.Font.Name + CRLF;
	         WinData += "font_size="  +     form2.label1.Font.Size + CRLF;
	         WinData += "font_unit="  +     form2.label1.Font.Unit + CRLF;
	         WinData += "font_style=" +     form2.label1.Font.Style + CRLF;
	         WinData += "font_set="   +     form2.label1.Font.GdiCharSet + CRLF;
	         WinData += "font_color=0x" +   form2.label1.ForeColor.ToArgb().ToString("x8") + CRLF;
         }
         //※画像
         if(form2.image_file!=""){
	         WinData += "image_file=" +     form2.image_file       + CRLF;
	         WinData += "image_dst="  +     form2.image_dst        + CRLF;
	         WinData += "image_align=" + form2.label1.ImageAlign  + CRLF;
	         WinData += "image_save=" +     form2.image_save       + CRLF;
	         WinData += "image_icon=" +     form2.image_icon       + CRLF;
	         // The icon type is written only while the image is used as an icon.
	         if(form2.image_icon){
	         	WinData += "image_icon_type=" + form2.image_icon_type  + CRLF;
	         }
	         WinData += "image_interval="   + form2.image_interval     + CRLF;
	         WinData += "image_mag="  +     form2.image_mag        + CRLF;
         }
         //※アプリ
         if(form2.app!=""){
	         WinData += "app="        +     form2.app    + CRLF;
	         if(form2.app_arg!=""){
		         WinData += "app_arg="    +     form2.app_arg    + CRLF;
	         }
	         if(form2.app_win!=""){
		         WinData += "app_win="    +     form2.app_win    + CRLF;
	         }
         }
         //※特別パート
         if(form2.special_tab!=""){
         	WinData += "special_tab="     + form2.special_tab + CRLF;
         }
			// Each special_* key is written only for the tab it belongs to.
			if(form2.special_tab=="tabPage_tokei"){
				WinData += "special_tokei="   + form2.special_tokei + CRLF;
			}
			if(form2.special_tab=="tabPage_cpu"){
				WinData += "special_cpu="    +     form2.special_cpu + CRLF;
			}
			if(form2.special_tab=="tabPage_memory"){
				WinData += "special_memory=" +     form2.special_memory + CRLF;
			}
			if(form2.special_tab=="tabPage_HDD"){
				WinData += "special_HDD=" +     form2.special_HDD + CRLF;
			}
			if(form2.special_tab=="tabPage_net"){
				WinData += "special_net="+     form2.special_net + CRLF;
			}
			if(form2.special_tab=="tabPage_URL"){
				WinData += "special_URL="       + form2.special_URL + CRLF;
				if(form2.special_URL_interval!=""){
					WinData += "special_URL_interval=" + form2.special_URL_interval + CRLF;
         	}
				// Zoom is omitted at "100", which counts as the default.
				if(form2.special_URL_zoom!="100"){
					WinData += "special_URL_zoom=" + form2.special_URL_zoom + CRLF;
         	}
				WinData += "special_URL_diff="     + form2.special_URL_diff + CRLF;
				// The diff options are written only while diff is on. Each nested option is
				// written only when its parent switch is on.
				if(form2.special_URL_diff){
					WinData += "special_URL_diff_app="   + form2.special_URL_diff_app + CRLF;
					WinData += "web_option_LM="          + form2.web_option_LM + CRLF;
					WinData += "web_option_koushin="     + form2.web_option_koushin + CRLF;
					WinData += "web_option_key="         + form2.web_option_key + CRLF;
					if(form2.web_option_key){
						WinData += "web_option_key_start="   + form2.web_option_key_start + CRLF;
						WinData += "web_option_key_end="     + form2.web_option_key_end + CRLF;
					}
					WinData += "web_option_all="         + form2.web_option_all + CRLF;
					if(form2.web_option_all){
						WinData += "web_option_number="      + form2.web_option_number + CRLF;
						WinData += "web_option_URL="         + form2.web_option_URL + CRLF;
						WinData += "web_option_NG="          + form2.web_option_NG + CRLF;
						if(form2.web_option_NG){
							WinData += "web_option_NG_start="    + form2.web_option_NG_start + CRLF;
							WinData += "web_option_NG_end="      + form2.web_option_NG_end + CRLF;
						}
					}
				}
				WinData += "special_URL_X="        + form2.special_URL_X + CRLF;
				WinData += "special_URL_Y="        + form2.special_URL_Y + CRLF;
				WinData += "special_URL_W="        + form2.special_URL_W + CRLF;
				WinData += "special_URL_bottom="   + form2.special_URL_bottom + CRLF;
			}
			if(form2.special_tab=="tabPage_view"){	//文書（小窓で、解説だけ可能に）
				WinData += "special_view="   + form2.special_view + CRLF;
			}
			
			//※タイマー
			if(form2.timer_enable || form2.timer_done){
				WinData += "timer_enable="   +     form2.timer_enable + CRLF;
				WinData += "timer_done="     +     form2.timer_done + CRLF;
				WinData += "timer_date_tab=" +     form2.timer_date_tab + CRLF;
				if(form2.timer_date_tab=="tabPage_YMD"){
					WinData += "timer_date_date="     + form2.timer_date_date + CRLF;
				}
				if(form2.timer_date_tab=="tabPage_D"){
					WinData += "timer_date_day="      + form2.timer_date_day + CRLF;
				}
				if(form2.timer_date_tab=="tabPage_youbi"){
					// Only weekdays that are checked are written. The reader leaves missing days
					// unchecked.
					if(form2.timer_date_sunday   ){ WinData += "timer_date_sunday="
						     + form2.timer_date_sunday    + CRLF; }
					if(form2.timer_date_monday   ){ WinData += "timer_date_monday="
						     + form2.timer_date_monday    + CRLF; }
					if(form2.timer_date_tuesday  ){ WinData += "timer_date_tuesday="
						     + form2.timer_date_tuesday   + CRLF; }
					if(form2.timer_date_wednesday){ WinData += "timer_date_wednesday="
						     + form2.timer_date_wednesday + CRLF; }
					if(form2.timer_date_thursday ){ WinData += "timer_date_thursday="
						     + form2.timer_date_thursday  + CRLF; }
					if(form2.timer_date_friday   ){ WinData += "timer_date_friday="
						     + form2.timer_date_friday    + CRLF; }
					if(form2.timer_date_saturday ){ WinData += "timer_date_saturday="
						     + form2.timer_date_saturday  + CRLF; }
				}
				WinData += "timer_time_tab=" +     form2.timer_time_tab + CRLF;
				if(form2.timer_time_tab=="tabPage_time_absolute"){
					WinData += "timer_time_H="        + form2.timer_time_H + CRLF;
					WinData += "timer_time_M="        + form2.timer_time_M + CRLF;
				}
				if(form2.timer_time_tab=="tabPage_time_interval"){
					WinData += "timer_time_I="        + form2.timer_time_I + CRLF;
				}
				if(form2.timer_time_act_valid){
					DateTime tim = form2.timer_time_act;
					WinData += "timer_time_act="  + tim.ToString(timer_time_format) + CRLF;
					WinData += "timer_time_act_oneShot=" + form2.timer_time_act_oneShot + CRLF;
				}
				WinData += "timer_message_enable="          + form2.timer_message_enable + CRLF;
				WinData += "timer_blink_enable="+     form2.timer_blink_enable + CRLF;
				WinData += "timer_late_enable="+     form2.timer_late_enable + CRLF;
				if(form2.timer_app!=""){
					WinData += "timer_app="     +     form2.timer_app      + CRLF;
					if(form2.timer_app_arg!=""){
						WinData += "timer_app_arg=" + form2.timer_app_arg + CRLF;
					}
					if(form2.timer_app_win!=""){
						WinData += "timer_app_win=" + form2.timer_app_win + CRLF;
					}
				}
			}
         //※点滅
         if(form2.blink_mode!=0){
         	WinData += "blink_mode=" +     form2.blink_mode + CRLF;
         }
	      //※履歴
	      if(form2.date_create!=""){
		   	WinData += "date_create="   +     form2.date_create + CRLF;
		   }
	      if(form2.date_write!=""){
		   	WinData += "date_write="   +     form2.date_write + CRLF;
		   }
	      if(form2.date_delete!=""){
		   	WinData += "date_delete="   +     form2.date_delete + CRLF;
		   }

			WinData += "}" + CRLF;
			return WinData;
		}

		//タイマー
		void timer1_Tick(object sender, EventArgs e) {
			// The timer is stopped for the whole tick and restarted on each exit path. A tick that
			// shows a dialog or takes long therefore cannot start another tick on top of itself.
			timer1.Stop();
			TimeSpan span = DateTime.Now - prev_tick;
			prev_tick = DateTime.Now;
			// A gap of 15 seconds or more, such as after suspend, sets a 10-tick pause on web
			// reloads. Otherwise the pause counts down by one per tick, stopping at 0.
			if(span.TotalSeconds >= 15){	//休止から復帰したら
				net_busy = 10;
			}else{
				net_busy = (net_busy<=0 ? 0 : net_busy-1);
			}
			//記録から再起動
			if(startup_busy){
				if(!startup_started){
					startup_started = true;
					Hide2();
					form2_model.app = "?Script";
					form2_model.app_arg = sta_file;
					form2_model.app_exe();
				}
				else if(!form2_model.script_busy){
					form2_model.app     = "";
					form2_model.app_arg = "";
					Show2();
					startup_busy = false;
				}
				timer1.Start();
				return;
			}

			// The first ordinary tick loads the main ini.
			if(monitor_time==0){
				resume_win(ini_file);
			}
			// On tick 1 the dialog is parked off screen and gets back its controls, height and
			// title, ready for Show2.
			if(monitor_time == 1){
				Hide2();
				//隠し
				label_copyright.Show();
				linkLabel_homepage.Show();
				button_OK.Show();
				this.Height += 35;
				this.Text = this_text_org;
			}
			// Tick 3 starts the background refresh, which runs on tick 4 through the second flag.
			if(monitor_time == 3){
				req_refresh_back_toumei = true;
			}
			// An undelete takes a whole tick. Requests, note polling, change detection and saves
			// all wait for a later tick.
			if(undel_win_req){
				//復活     位置を記録するとき、させないとき
				make_win(undel_win_data,1);
				undel_win_req = false;
			}else{
				if(req_arrange){
					req_arrange = false;
					menuItem_arrange_Click();
				}
				if(req_hide){
					req_hide = false;
					menuItem_hide_Click();
				}
				if(req_disclose){
					req_disclose = false;
					menuItem_disclose_Click();
				}
				if(req_recycle){
					req_recycle = false;
					menuItem_recycle_Click();
				}
				if(req_watch){
					req_watch = false;
					menuItem_watch_Click();
				}
				if(req_load){
					req_load = false;
					menuItem_load_Click();
				}
				if(req_save){
					req_save = false;
					menuItem_save_Click();
				}
				if(req_manual){
					req_manual = false;
					menuItem_manual_Click();
				}
				if(req_ver){
					req_ver = false;
					menuItem_ver_Click();
				}
				if(req_exit){
					req_exit = false;
					menuItem_exit_Click();
				}
				//
				if(req_refresh_back_toumei){
					req_refresh_back_toumei = false;
					req_refresh_back_toumei2 = true;
				}else{
					req_refresh_back_toumei2 = false;
				}
				//
				changed_win_new = 0;
				win_num_new = 0;
				// A copy of the owned notes plus the template, so notes added or disposed during
				// the loop do not change what is walked.
				ArrayList list = new ArrayList(form2s.OwnedForms.OfType<Form2>().ToArray());
				list.Add(form2_model);
				foreach(Form2 form in list){
					// WaitOne(0) tries the note's mutex without waiting. A note that is busy is
					// skipped this tick and not counted in changed_win_new.
					if(form.mutex_form3_apply.WaitOne(0,false)){
						//削除
						if(form.del_req || form.erase_req){
							if(!form.mark_on){	//コピー中でないなら
								if(form.del_req){
									save_del_form(form);
								}
								// Focus goes to another visible note before disposal, so focus
								// stays within the application.
								foreach(Form2 form2 in form2s.OwnedForms.OfType<Form2>()){
									if(form2!=form && form2.Visible){
										form2.Focus();
										break;
									}
								}
								try{
									form.form7.Dispose();
								}catch{
								}
								// The capture flag and image path are read before Dispose, so the
								// image file can be deleted afterwards.
								bool erase_req_cap_file = form.erase_req_cap_file;
								string image_file = form.image_file;
								form.Dispose();
								if(erase_req_cap_file){
									try{
										File.Delete(image_file);
									}catch{}
								}
								form.mutex_form3_apply.ReleaseMutex();
								// Skips the counter sum below, so a removed note only changes
								// win_num_new.
								continue;	//for文の最後に辿り着けない
							}
						}				
						//複製１
						if(form.new_req){
							// Each request is cleared before the note is made, so it runs once.
							// Type 0 copies the template, type 1 copies this note, and type 2
							// makes a centred copy.
							form.new_req = false;
							make_new_form2(0, form2_model);
						}
						//文書
						if(form.new_text_req){
							form.new_text_req = false;
						}
						//複製２
						if(form.new2_req){
							form.new2_req = false;
							make_new_form2(1, form);
						}
						//新規画像
						if(form.new3_req){
							form.new3_req = false;
							make_new_form2("screen");
						}
						//新規貼付
						if(form.new4_req){
							form.new4_req = false;
							make_new_form2("clipboard");
						}
						//新規ドロップ
						if(form.new5_req){
							form.new5_req = false;
							make_new_form2("drop");
						}
						//複製３
						if(form.copy_req){
							form.copy_req = false;
							make_new_form2(2,form);
						}
						//おてほん
						if(form.set_model_req && !form.mark_on){
							form.set_model_req = false;
							form2_model.same_win_1(form);
							form.changed_win++;
						}
						//SH アイコン
						if(form.SH_icon_req){	
							form.SH_icon_req = false;
							form.cmd_show_hide(1, form.app_arg);
						}
						//ウェブドキュメント
						if(form.Visible){
							//インターバルリロード
							if(
								(form.image_file.IndexOf("http")==0)
								 && Regex.Match(form.image_interval, "[秒分時]").Success
								 && net_busy==0
							){
								form.image_interval_reload();
							}
							//特別文字 tokei cpu memory HDD net
							if(!form.mark_on){
		                  if(form.special_tab == "tabPage_tokei"){
		                  	try {
		                  		// "<改行>" in the clock format becomes a newline before
		                  		// DateTime.ToString. If the format throws, the label keeps its
		                  		// previous text.
		                  		form.label1.Text = DateTime.Now.ToString ( form.special_tokei.Replace("<改行>", "\n"));
		                  		form.label1_links_clear();
			               	}catch{}
		                  }
		                  if(form.special_tab == "tabPage_cpu"){
		                  	form.cpu_info_disp();
		                  }
		                  if(form.special_tab == "tabPage_memory"){
		                  	form.memory_info_disp();
		                  }
		                  if(form.special_tab == "tabPage_HDD"){
		                  	form.HDD_access_info_disp();
		                  }
		                  if(form.special_tab == "tabPage_net"){
		                  	form.net_access_info_disp();
		                  }
		                }
	                   //特別パート
	                  if(form.control_ie!=null && !form.control_ie.IsDisposed){
							//題名
							form.ie_disp_title();
							//ie 文字列検査
							if(form.control_ie.memory_write_req){
								form.control_ie.memory_write_req = false;
	                        form.ie_mark();
	                        form.changed_win++;
							}
							//ie 横幅検査
							if(form.control_ie.memory_write_req_only_width){
								form.control_ie.memory_write_req_only_width = false;
	                        form.ie_width();
	                        form.changed_win++;
							}
	                  }
		            }
		            //ウェブドキュメント
						if(form.special_tab == "tabPage_URL" && net_busy==0){
                  	form.ie_interval_reload();
	                }
		            //組み込み
					if(req_refresh_back_toumei2){
						form.set_back_image();
					}
					//タイマー
					if(form.timer_enable){
						form.timer_func();
					}
		            //for継続
					changed_win_new += form.changed_win;
					form.mutex_form3_apply.ReleaseMutex();
					}
				}
			//ウィンドウ追加があったら数える for継続
			win_num_new = form2s.OwnedForms.Length;
			if(changed_win_old!=changed_win_new
				|| win_num_old!=win_num_new
				){
				// No save is scheduled on tick 0, where loading the ini itself changes the counts.
				// Each changing tick pushes the save one tick later. Example: changes on ticks 10
				// and 11 set save_time to 12, so the write waits until tick 12, the first tick
				// with no change.
				if(monitor_time!=0){
					save_time = monitor_time + 1;
				}
			}
			//記録 if継続
			if(save_time!=0 && monitor_time>=save_time){
				save_win(ini_file);
	   		save_time = 0;
			}
			//
			if(save6_req){
				save6_req = false;
				save6_req_acc ++;
				save6_time = monitor_time + 5;
			}
			//6
			if((save6_time!=0 && monitor_time>=save6_time) || save6_req_acc>=10){
				save6_win();
	   		save6_time = 0;
			   save6_req_acc = 0;
			}
			//指定時刻で記録する
			if(save_at_appointed != "OFF"){
				DateTime now = DateTime.Now;
				// The comparison runs once per second within the matching minute. The flag lets
				// one snapshot through and is reset when the minute no longer matches.
				if(now.ToString("HH:mm") == save_at_appointed){
					if(!done_save_at_appointed){
						string Next = "KP_#" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".txt";
						save_win(Application.StartupPath + "\\"+Next);
						done_save_at_appointed = true;
					}
				}else{
					done_save_at_appointed = false;
				}
			}
			// Kept as the baseline for the next tick's comparison. This is skipped on undelete
			// ticks, whose changes are compared on the following tick.
			changed_win_old = changed_win_new;
			win_num_old = win_num_new;
			}//取り消し用小窓復活
		   //if継続
      	monitor_time ++;
			timer1.Start();
		}
		
		//複製１
		void menuItem_new_Click(object sender, EventArgs e) {
			make_new_form2(0,form2_model);
		}
		/// <summary>
		/// A copy from the template (type 0) and a copy from a note (type 1) open the edit dialog.
		/// Type 1 also takes the template's size. Type 2 copies like type 0 but is only centred and
		/// shown.
		/// </summary>
		void make_new_form2(int type, Form2 form2_src){
			Form2 form2 = new Form2();
			if(type==0){
				form2.same_win_0(form2_src); 	//複製１
			}else if(type==1){
				form2.same_win_1(form2_src); 	//複製２
			}else if(type==2){
				form2.same_win_0(form2_src); 	//複製３、１に倣う
			}
			form2.date_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			if(type==0){
				form2.edit_win(0);			  	//複製１
			}else if(type==1){
				form2.W = form2_model.W;
				form2.Wi = form2_model.Wi;
				form2.H = form2_model.H;
				form2.Hi = form2_model.Hi;
				form2.Width = form2.W;
				form2.Height = form2.H;
				form2.edit_win(0);			  	//複製２
			}else if(type==2){
				form2.set_center_XYWH();
				form2.Show();
			}
		}
		//複製アプリ
		void make_new_form2(string type){
			// Every pasted, dropped or captured note starts as a copy of the template, then the
			// source data replaces its text or image.
			Form2 form2 = new Form2();
			form2.same_win_0(form2_model);     //おてほん
			form2.date_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm");
			//
			if(type == "screen"){
				make_new_form2_screen(form2);
			}
			else if(type == "clipboard"){
				// When the clipboard has no data object, an empty one is used. No format then
				// matches and the note stays a plain template copy.
				make_new_form2_data(form2,(DataObject)(Clipboard.GetDataObject() ?? new DataObject()));
			}
			else if(type == "drop"){
				make_new_form2_data(form2,drop_data);
			}
			form2.set_center_XYWH();
			form2.Show();
			form2.Activate();
		}
		void make_new_form2_screen(Form2 form2){
		    // ">" marks cap_file as a full path. Otherwise the name is looked up in cap_dir.
		    bool cap_file_begin_gt = cap_file.StartsWith(">");
			string cap_file_nogt = (cap_file_begin_gt ? cap_file.Substring(1) : cap_file);
			//文字
			form2.label1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			form2.text = cap_file_nogt;
			form2.label1.Text=cap_file_nogt;
			//画像
			form2.label1.ImageAlign = System.Drawing.ContentAlignment.BottomCenter;
			form2.icon_img_hide = true;
			form2.image_file = (cap_file_begin_gt ? cap_file_nogt : cap_dir + "\\" + cap_file);
			Bitmap bit = new Bitmap(form2.image_file);
			// Only images larger than a limit are scaled. Others keep the template's image_mag.
			// Example: a 2560x1440 capture with limits 960x540 gives 37.5 on both axes, so
			// image_mag is 37 and the drawn size is 947x532.
			if(bit.Width>fit_image_W_limit || bit.Height>fit_image_H_limit){
				//画像分析
				float mag1 = (float)fit_image_W_limit / bit.Width  * 100;
				float mag2 = (float)fit_image_H_limit / bit.Height * 100;
				form2.image_mag = (int)Math.Min(mag1, mag2);
			}
			int image_real_w = bit.Width  * form2.image_mag / 100;
			int image_real_h = bit.Height * form2.image_mag / 100;
			//窓寸法
			form2.W = Math.Max(image_real_w, form2.label1.PreferredWidth) + form2.margin*2;
			// One line of the note's own font, as its label draws it (see fit_text_win), and the
			// margin on both sides.
			form2.H = image_real_h + TextRenderer.MeasureText("X", form2.label1.Font).Height + form2.margin*2;
			// The Bitmap keeps the file open until it is disposed, so it is released once the size
			// is read.
			bit.Dispose();
		}
		void make_new_form2_data(Form2 form2, DataObject data){
			// A bitmap takes precedence over text. It is written as a PNG with a time-stamped name
			// in cap_dir, then handled like a screen capture.
			if(data.GetDataPresent(DataFormats.Bitmap)){
				Bitmap ph = (Bitmap)data.GetData(DataFormats.Bitmap);
				make_cap_dir();
				cap_file = "KP_" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".png";
				ph.Save(cap_dir + "\\" + cap_file, System.Drawing.Imaging.ImageFormat.Png );
				ph.Dispose();
				make_new_form2_screen(form2);
				return;
			}
			if(data.GetDataPresent(DataFormats.Text)){
				string text = (string)data.GetData(DataFormats.Text);
				// Text longer than text_limit (10000) is cut and a warning window is shown. The
				// note keeps the first 10000 characters.
				if(text.Length > text_limit){
					//loadと違い、text1が無いので、制限を入れる
					text = text.Substring(0, text_limit);
					Form_message form = new Form_message(
						"本ソフトの仕様のため、" + text_limit.ToString("n0") + " 文字目より以降は、貼り付けが、できませんでした！",
							"警告 - 小窓プロジェクト");
					form.Show();
				}
				//改行の字を削除する
				text = text.TrimEnd(new char[] {' ', '　', '\t', '\r', '\n'} );
				form2.text = text;
				form2.label1.Text = text;
				//テキスト
				form2.fit_text_win(0);
				// fit_text_win sizes the window from the text, and the saved W and H are taken
				// from the result.
				form2.W = form2.Width;
				form2.H = form2.Height;
			}
		}
		
		public static void make_cap_dir(){
			// Creates the capture folder on first use, before a pasted image is saved into it.
			if(!Directory.Exists(cap_dir)){
		        Directory.CreateDirectory(cap_dir);
			}
		}
		
		//文書作成
		void menuItem_new_text_Click(object sender, EventArgs e) {
			Form6 form6 = new Form6();
			// Opens an empty, editable document window centred on screen.
			form6.new_text_mode = true;
			form6.Text = "文書作成             [Esc]=終了";
			form6.textBox1.Text = "";
			form6.textBox1.ReadOnly = false;
			form6.StartPosition = FormStartPosition.CenterScreen;
			form6.Show();
		}
		
		//整列ダイアログ
		void menuItem_arrange_Click(){
			Form5 form5 = new Form5();
			form5.Show();
		}
		
		//小窓一覧ダイアログ
		//アクティブステータスクリアのため、ダイアログは「表示／非表示」で使わない
		void menuItem_hide_Click(){
			// First use hides every visible note. The next use shows only the notes not marked
			// hide_mode, so notes that start hidden stay hidden.
			foreach(Form2 form in form2s.OwnedForms.OfType<Form2>()){
				if (!hide){
					if(form.Visible){
						form.Visible = false;
					}
				}else{
					if(!form.hide_mode){
						form.Visible = true;
					}
				}
			}
			hide = !hide;
		}
		
		void menuItem_disclose_Click(){
			// First use shows every note. The next use hides again only the notes marked
			// hide_mode.
			foreach(Form2 form in form2s.OwnedForms.OfType<Form2>()){
				if (!disclose){
					if(!form.Visible){
						form.Visible = true;
					}
				}else{
					if(form.hide_mode){
						form.Visible = false;
					}
				}
			}
			disclose = !disclose;
		}
		
		//回収ダイアログ
		void menuItem_recycle_Click(){
			// The dialog reads deleted notes from del_file in the same encoding as the rest of the
			// records.
			Form4 form4 = new Form4();
			form4.del_file = del_file;
			form4.encoding = encoding;
			form4.Show();
		}
		
		//記録参照ダイアログ
		void menuItem_watch_Click(){
			openFileDialog1.InitialDirectory = Application.StartupPath;
		    openFileDialog1.Filter = "小窓プロジェクト 記録ファイル|KP_#last.txt;KP_#20*.*;KP_#unclosed.txt;KP.ini.*|すべてのファイル|*.*" ;
		    openFileDialog1.Title = "記録から一部復元 （記録ファイルを開く） - 小窓プロジェクト";
			if(openFileDialog1.ShowDialog()== DialogResult.OK){
				string file_name = "";
				try{
					// The greedy match keeps the text after the last backslash. Example:
					// "C:\KP\KP_#last.txt" gives "KP_#last.txt". The name is only used in the
					// title.
					file_name = Regex.Match(openFileDialog1.FileName, @".*\\(.*)").Groups[1].Value;
				}catch{}
				Form4 form4 = new Form4();
				form4.keep = true;
				form4.del_file = openFileDialog1.FileName;
				form4.encoding = encoding;
				form4.Text = "記録から一部復元 ～ " + file_name;
				form4.Show();
			}
		}
		
		//記録保存ダイアログ
		void menuItem_save_Click(){
			// A time-stamped snapshot written beside the program. It does not rotate the ini
			// backups.
			string Next = "KP_#" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".txt";
			save_win(Application.StartupPath + "\\"+Next);
			MessageBox.Show("「現在」の状態を、下記ファイルに記録しました！　　\n\n　　" 
			   + Next, "小窓プロジェクト", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
		}

		//記録から復元ダイアログ
		void menuItem_load_Click(){
			openFileDialog1.InitialDirectory = Application.StartupPath;
		    openFileDialog1.Filter = "小窓プロジェクト 記録ファイル|KP_#last.txt;KP_#20*.*;KP.ini*|すべてのファイル|*.*" ;
		    openFileDialog1.Title = "「過去」の状態に戻す （記録ファイルを選択） - 小窓プロジェクト";
			if(openFileDialog1.ShowDialog()== DialogResult.OK){
				// Replaces every current owned note with the notes in the chosen file.
				resume_win(openFileDialog1.FileName);
				changed_win_old = -1;  //記録させないために
			}
		}
		
		//バージョン情報ダイアログ
		void menuItem_ver_Click(){
			Show2();
		}
		
		//バージョン情報ダイアログ
		void button_OK_Click(object sender, EventArgs e) {
			Hide2();
		}
		
		//小窓プロジェクト ホームページ
		void linkLabel_homepage_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			string url = "http://homepage.example/aozora_kobo/";
			try{
			// Errors while starting the browser are ignored. The dialog is hidden either way.
			switch(URL_Browser){
				case Browser_IE:
					Process.Start("iexplore.exe", url);break;
				case Browser_normal:
					Process.Start(url);break;
			}
			}catch{}
			Hide2();
		}
		
		//小窓終了ダイアログ
		void menuItem_exit_Click(){
			if(MessageBox.Show("本当に、終了しますか？", "小窓プロジェクト", MessageBoxButtons.YesNo, MessageBoxIcon.Question)==DialogResult.No){
	        	return;
			}
			// A save delayed by the change debounce is written now, before the form closes.
			if(save_time!=0){	//延期を試みている場合
				save_win(ini_file);
			}
			// Closing this form runs Form1Closing and then ends Application.Run.
			this.Close();
		}
		private void notifyIcon1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			// Left-click brings forward the first visible note in owner order.
			if(e.Button == MouseButtons.Left){	//親を出すクリック
				foreach(Form2 form in form2s.OwnedForms.OfType<Form2>()){
					if(form.Visible){
						form.Activate();
						break;
					}
				}
			}
		}
		
		//取扱説明書
		void menuItem_manual_Click(){
			string mnl_file = Application.StartupPath+"\\KP_取扱説明書.html";
			// Opens the manual with the chosen browser, or warns when the file is missing beside
			// the program.
			if(File.Exists(mnl_file)){
				try{
				switch(URL_Browser){
					case Browser_IE:
						Process.Start("iexplore.exe", mnl_file);break;
					case Browser_normal:
						Process.Start(mnl_file);break;
				}
				}catch{}
			}else{
				MessageBox.Show("KP_取扱説明書.html が、ありません。",
					"小窓プロジェクト",  MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}
		
		//測定器、ディレクトリーのリスト作成
		public static void HDD_listing(){
			if(HDD_listed){
				return;
			}
			// The flag is set before trying, so a failure is not retried and the list keeps
			// whatever was added.
			HDD_listed = true;
			try{
			   PerformanceCounterCategory pcca = new PerformanceCounterCategory ("PhysicalDisk");
			   string[] instanceNames = pcca.GetInstanceNames ();
			   Array.Sort(instanceNames);
			   foreach( string name in instanceNames ){
			   	// Physical disks come first, in sorted order, with "_Total" renamed "Total".
			   	// Logical disks follow in sorted order, without their total.
			   	if(name == "_Total"){
			   		HDD_list.Add("Total");
				}else{
					HDD_list.Add(name);
				}
			   }
			}catch{}
			try{
			   PerformanceCounterCategory pcca = new PerformanceCounterCategory ("LogicalDisk");
			   string[] instanceNames = pcca.GetInstanceNames ();
			   Array.Sort(instanceNames);
			   foreach( string name in instanceNames ){
			   	if(name != "_Total"){
					HDD_list.Add(name);
				}
			   }
			}catch{}
		}
		
		//測定器、ネットワークのリスト作成
		public static void net_listing(){
			if(net_listed){
				return;
			}
			net_listed = true;
			try{
			   PerformanceCounterCategory pcca = new PerformanceCounterCategory ("Network Interface");
			   string[] instanceNames = pcca.GetInstanceNames ();
			   Array.Sort(instanceNames);
			   int count = 0;
			   foreach( string name in instanceNames ){
			   	// Loopback interfaces are skipped and not counted. Example: net_num 1 with sorted
			   	// names "Ethernet", "Loopback…", "Wi-Fi" picks "Wi-Fi".
			   	if(name.IndexOf("Loopback") >= 0){	  //Loopback と Loopback Adapter を食べてはいけない
		   			continue;
			   	}
	          	if(count != net_num){
	          		count ++;
	          	}else{
	          		net_instance = name;	//最初に検出したインスタンス名を記録
		    		PerformanceCounter[] counters = pcca.GetCounters(net_instance);
		    		StringCollection col = new StringCollection();
		    		foreach(PerformanceCounter counter in counters){
		    			col.Add(counter.CounterName);
						//bits も追加
						if(counter.CounterName.IndexOf("Bytes")==0){
							col.Add(counter.CounterName.Replace("Bytes", "Bits"));
						}
						//＋、解析付き
		    			if(counter.CounterName == "Bytes Received/sec"){
							col.Add("1.受信 bps");
							col.Add("2.受信 Byte/sec");
		    			}
		    			if(counter.CounterName == "Bytes Sent/sec"){
							col.Add("3.送信 bps");
							col.Add("4.送信 Byte/sec");
		    			}
		    			if(counter.CounterName == "Bytes Total/sec"){
							col.Add("5.送受信 bps");
							col.Add("6.送受信 Byte/sec");
		    			}
		    		}
		    		//comb 表示のために配列にする
		    		net_list = new string[col.Count];
		    		for(int i=0; i<col.Count; i++){
		    			net_list[i] = col[i];
		    		}
				    // Sorted, so the list order for the combo box comes from the sort, not from
				    // the counter order. The loop stops after the chosen interface.
				    Array.Sort(net_list);
				    break;
				}
			   }
			}catch{}
		}

		//閉じる
		void Form1Closing(object sender, System.ComponentModel.CancelEventArgs e) {
			// The exit snapshot goes to a time-stamped file. The main ini is written only by the
			// debounced save and by the exit command.
			if(save_at_exit){
				string Next = "KP_#" + DateTime.Now.ToString("yyyy-MM-dd_HHmmss") + ".txt";
				save_win(Application.StartupPath + "\\"+Next);
			}
			// The tray icon is hidden and disposed here, so it disappears from the tray when the
			// program ends.
			notifyIcon1.Visible = false;	//タスクトレイアイコン、削除しないと、当分残る
			notifyIcon1.Dispose();
		}
	}
}
