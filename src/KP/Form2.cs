/*
 * Holds the state of one Form2 window: designer controls and context-menu items, public settings
 * fields with their defaults, request flags, drawing and performance-counter resources, and Win32
 * and winmm P/Invoke signatures. Only the constructor and Dispose have bodies here. The
 * constructor attaches the window to the shared Form1.form2s owner form when Form1.form2s_start is
 * set, and takes a unique id from the shared Form1.id_count counter. Dispose undoes that
 * attachment before releasing the designer components, so attaching and detaching always come in
 * pairs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Media;
using System.Net;
using System.Security.Cryptography;

namespace KP
{
	public partial class Form2 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Menu items and controls for the window's context menu. contextMenu1 and a few items such
		/// as menuItem_new, menuItem_main and menuItem_capture are public, so code outside this
		/// class can reach them directly; the rest are private.
		/// </summary>
		private System.Windows.Forms.MenuItem menuItem_ver;
		private System.Windows.Forms.MenuItem menuItem_icon;
		private System.Windows.Forms.MenuItem menuItem_image_reload;
		private System.Windows.Forms.MenuItem menuItem_load;
		private System.Windows.Forms.MenuItem menuItem_image2clip;
		public System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem_set_model;
		private System.Windows.Forms.MenuItem menuItem_tooltip;
		private System.Windows.Forms.MenuItem menuItem_ie_reload;

		private System.Windows.Forms.MenuItem menuItem17;
		private System.Windows.Forms.MenuItem menuItem_date_write;
		private System.Windows.Forms.MenuItem menuItem_text_disp;
		private System.Windows.Forms.MenuItem menuItem_clip_image;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem19;
		private System.Windows.Forms.MenuItem menuItem_watch;
		private System.Windows.Forms.MenuItem menuItem_date_create;
		private System.Windows.Forms.MenuItem menuItem_image_save;
		private System.Windows.Forms.MenuItem menuItem_fit_inv;
		private System.Windows.Forms.MenuItem menuItem_exit;
		public System.Windows.Forms.MenuItem menuItem_new;
		private System.Windows.Forms.MenuItem menuItem_clip_text;
		private System.Windows.Forms.MenuItem menuItem_new3_prev_win;
		private System.Windows.Forms.MenuItem menuItem_a_hide;
		private System.Windows.Forms.Label label_grip;
		private System.Windows.Forms.MenuItem menuItem_manual;
		private System.Windows.Forms.MenuItem menuItem_blink;
		public System.Windows.Forms.MenuItem menuItem_main;
		private System.Windows.Forms.Button button_ie;
		
		private System.Windows.Forms.MenuItem menuItem_text2clip;
		private System.Windows.Forms.MenuItem menuItem_fit;
		private System.Windows.Forms.MenuItem menuItem_blink_fast;
		private System.Windows.Forms.MenuItem menuItem_erase;
		private System.Windows.Forms.MenuItem menuItem_arrange;
		private System.Windows.Forms.MenuItem menuItem_fit_text;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem_blink_slow;
		private System.Windows.Forms.MenuItem menuItem_disclose;
		private System.Windows.Forms.Label label_icon;
		private System.Windows.Forms.MenuItem menuItem_blink_no;
		private System.Windows.Forms.MenuItem menuItem_new3_screen1;
		private System.Windows.Forms.MenuItem menuItem_new3_screen2;
		private System.Windows.Forms.MenuItem menuItem_copy;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Windows.Forms.MenuItem menuItem_new_text;
		public System.Windows.Forms.MenuItem menuItem_capture;
		private System.Windows.Forms.TextBox textBox_focus;
		private System.Windows.Forms.MenuItem menuItem_new2;
		private System.Windows.Forms.MenuItem menuItem_new3;
		public System.Windows.Forms.MenuItem menuItem_new4;
		private System.Windows.Forms.MenuItem menuItem_text_send;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem_image_line;
		private System.Windows.Forms.MenuItem menuItem_clip2text;
		private System.Windows.Forms.MenuItem menuItem_hide;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem_app_line;
		private System.Windows.Forms.MenuItem menuItem_env;
		public System.Windows.Forms.MenuItem menuItem_1st_line;
		private System.Windows.Forms.MenuItem menuItem_fit_1line;
		private System.Windows.Forms.MenuItem menuItem_del;
		private System.Windows.Forms.MenuItem menuItem_edit;
		private System.Windows.Forms.MenuItem menuItem_save;
		private System.Windows.Forms.MenuItem menuItem_ie_line;
		private System.Windows.Forms.Label label_ie;
		private System.Windows.Forms.MenuItem menuItem_app_start;
		private System.Windows.Forms.MenuItem menuItem_recycle;
		private System.Windows.Forms.MenuItem menuItem_format_op;
		private System.Windows.Forms.MenuItem menuItem_format_memory;
		private System.Windows.Forms.MenuItem menuItem_format_apply_all;
		private System.Windows.Forms.MenuItem menuItem_format_apply_bgcolor;
		private System.Windows.Forms.MenuItem menuItem_format_apply_font;
		private System.Windows.Forms.MenuItem menuItem_format_apply_ftcolor;
		public System.Windows.Forms.LinkLabel label1;
		private System.Windows.Forms.MenuItem menuItem_sound_stop;
		private System.Windows.Forms.MenuItem menuItem_org_size;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Designer component container, released in Dispose only when disposing is true.
		/// </summary>
		private System.ComponentModel.IContainer components;


		/// <summary>
		/// Set to true only when the constructor adds this form to Form1.form2s. Dispose reads it
		/// so that RemoveOwnedForm runs only for forms that were actually added.
		/// </summary>
		public bool form2s_type = false;
		/// <summary>
		/// Assigned once in the constructor from the post-incremented shared counter, so each Form2
		/// created in the process gets a different value.
		/// </summary>
		public int id;
		public bool sel;
		public bool hide_mode;
		public int X;
		public int Y;
		public int Xi;
		public int Yi;
		public int Wi;
		public int Hi;
		public bool icon_mode;
		public bool icon_done;
		public bool icon_img_hide;
		public bool hide_start;
		public bool inhibit_auto_cr;
		public bool image_save;
		public bool image_icon;

		public bool special_URL_zoom_changed;
		public bool special_URL_diff;
		public bool special_URL_diff_app;

		public bool web_option_key;
		public bool web_option_NG;

		public int special_URL_X;
		public int special_URL_Y;
		public int special_URL_W;
		public bool special_URL_bottom;

		public int blink_mode;
		
		public bool timer_enable;
		public bool timer_done;
		
		public bool timer_date_sunday;
		public bool timer_date_monday;
		public bool timer_date_tuesday;
		public bool timer_date_wednesday;
		public bool timer_date_thursday;
		public bool timer_date_friday;
		public bool timer_date_saturday;
		
		public DateTime timer_time_act;
		public bool timer_time_act_valid;
		
		public bool timer_message_enable;
		public bool timer_blink_enable;
		
		public int changed_win;
		public bool del_req;
		public bool erase_req;
		public bool erase_req_cap_file;
		public bool new_req;
		public bool new2_req;
		public bool new3_req;
		public bool new4_req;
		public bool new5_req;
		public bool copy_req;
		public bool set_model_req;
		public bool SH_icon_req;
		public bool new_text_req;

		public UserControl1 control_ie;
		public UserControl1 control_ie2;


		/// <summary>
		/// Public settings fields with initial values. Strings start as "" rather than null, so
		/// string calls on them need no null check unless something later assigns null.
		/// </summary>
		public string type = "";
		public int W = 200;
		public int H = 50;
		public bool fit_text = true;
		public string group_name = ""; 
		public string text = "";
		public string text2 = "";
		public int margin = 2;
		public string image_file = "";
		public string image_dst = "";
		/// <summary>
		/// The default is the Japanese word for "large".
		/// </summary>
		public string image_icon_type = "大きい"; 
		public string image_interval = "";
		public int image_mag = 100;
		public string app = "";
		public string app_arg = "";
		public string app_win = "";
		
		public string date_create = "";
		public string date_write = "";
		public string date_delete = "";

		public string special_tab = "";
		public string special_tokei = "";
		public string special_cpu   = "";
		public string special_memory = "";
		public string special_HDD = "";
		public string special_net = "";
		public string special_URL = "";
		public string special_URL_interval = "";
		/// <summary>
		/// Zoom is kept as the string "100", while the similar image_mag is the int 100.
		/// </summary>
		public string special_URL_zoom = "100";
		public string special_URL_zoom_old = "";

		public bool web_option_LM = true;
		public bool web_option_koushin = true;

		public string web_option_key_start = "";
		public string web_option_key_end = "";
		public bool   web_option_all = true;
		public bool   web_option_number = true;
		public bool   web_option_URL = true;
		public string web_option_NG_start = "";
		public string web_option_NG_end = "";
		
		public string special_view = "";
		public double opacity2 = 1;      

		public string timer_date_tab = "";
		public string timer_date_date = "";
		public string timer_date_day = "";
		public string timer_time_tab = "";
		public string timer_time_H = "";
		public string timer_time_M = "";
		public string timer_time_I = "";
		public bool   timer_time_act_oneShot = true;
		public bool   timer_late_enable = true;
		public string timer_app = "";
		public string timer_app_arg = "";
		public string timer_app_win = "";
		
        /// <summary>
        /// These flags are OR-ed into the uFlags argument of SHGetFileInfo. SHGFI_LARGEICON is 0,
        /// so a large icon is chosen simply by leaving SHGFI_SMALLICON unset.
        /// </summary>
        private const uint SHGFI_ICON = 0x00000100;		// get icon
		private const uint SHGFI_SMALLICON = 0x00000001;	// get small icon
		private const uint SHGFI_LARGEICON = 0x00000000;	// get large icon
		/// <summary>
		/// Adds the shortcut-arrow overlay to the returned icon.
		/// </summary>
		private const uint SHGFI_LINKOVERLAY = 0x8000;   

		/// <summary>
		/// With SHGFI_ICON set, the SHFILEINFO structure receives an icon handle that the caller
		/// owns and must free with DestroyIcon, declared below. cbSizeFileInfo must be the
		/// marshalled size of the structure.
		/// </summary>
		[DllImport("shell32.dll")]
		private static extern IntPtr SHGetFileInfo(
			string pszPath,
			uint dwFileAttributes,
			ref SHFILEINFO psfi,
			uint cbSizeFileInfo,
			uint uFlags
			);

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);

		[DllImport("user32.dll")]
		private static extern IntPtr GetWindow(IntPtr hWnd, uint uCmd);

		[DllImport("user32.dll")]
		private static extern IntPtr GetForegroundWindow();

		/// <summary>
		/// Copies at most nMaxCount - 1 characters plus a terminator, so the StringBuilder's
		/// capacity must be at least nMaxCount. The return value is the number of characters
		/// copied, which is 0 for a window with no title.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
		
		[DllImport("user32.dll")]
		private static extern bool IsWindowVisible(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool IsIconic(IntPtr hWnd);
		
		/// <summary>
		/// Windows can refuse a foreground change from a process that does not own the current
		/// foreground window; the call then returns false and the window is not activated.
		/// </summary>
		[DllImport("user32.dll")]
		private static extern bool SetForegroundWindow(IntPtr hWnd);

		[DllImport("user32.dll")]
		private static extern bool BringWindowToTop(IntPtr hWnd);

		/// <summary>
		/// GlobalMemoryStatusEx requires the structure's length field to hold the structure's size
		/// before the call. The ms field below is created once and reused for every query.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern void GlobalMemoryStatusEx(ref tagMEMORYSTATUS lpBuffer);

		/// <summary>
		/// Sends an MCI command string. A nonzero return is an MCI error code, and text replies are
		/// written into s2, limited to i1 characters.
		/// </summary>
		[DllImport("winmm.dll")]
		private static extern int mciSendString(string s1, StringBuilder s2, int i1, int i2);

		/// <summary>
		/// Returns the short-path length. If the buffer is too small it returns the length needed,
		/// and it returns 0 on failure, for example when the path does not exist.
		/// </summary>
		[DllImport("kernel32.dll")]
		private static extern int GetShortPathName(string path, StringBuilder shortPath, int shortPathLength);




		/// <summary>
		/// Windows code page numbers: 932 Shift_JIS, 50220 ISO-2022-JP, 51932 EUC-JP, 65001 UTF-8.
		/// </summary>
		private const int SJIS = 932;
		private const int JIS = 50220;
		private const int EUC = 51932;
		private const int UTF8 = 65001;
		/// <summary>
		/// Shift_JIS is chosen by name; this is the same encoding as code page 932 above.
		/// </summary>
		private System.Text.Encoding encoding = System.Text.Encoding.GetEncoding("Shift_JIS");


		private bool layouting = true;
		private bool menu_image_save;
		private bool image_loaded;
		private bool image_busy;
		private bool form3_cancel_ie;
		private bool back_toumei;
		private ArrayList link_info;
		private bool link_info_saved;
		private string toolTip_text = "";
		private bool after_win2k = true;

		///// bw_show_image
		private BackgroundWorker bw_show_image;
		private string bw_show_image_file = "";
		private bool bw_show_image_done = false;
		
		private bool image_not_found;
		private WebClient wc;
		private Bitmap bm1;
		private Bitmap bm2;
		private int bm1_W;
		private int bm1_H;
		private int mag_prev;

		private System.Windows.Forms.ToolTip tooltip_button_ie;
		/// <summary>
		/// Created without an initial owner. Because it is public, other forms can wait on it. A
		/// Mutex belongs to the thread that acquired it, so ReleaseMutex must be called on that
		/// same thread.
		/// </summary>
		public System.Threading.Mutex mutex_form3_apply = new System.Threading.Mutex();
		
		/// <summary>
		/// Both "previous" times start at construction time, and both "last time" strings start
		/// empty.
		/// </summary>
		DateTime image_interval_time_prev = DateTime.Now;
		string image_interval_last_time = "";
		DateTime ie_interval_time_prev = DateTime.Now;
		string ie_interval_last_time = "";
		bool ie_interval_reload_1st = true;
		/// <summary>
		/// Unlike the neighbouring timestamps, this one starts at a fixed past value rather than
		/// DateTime.Now.
		/// </summary>
		DateTime URL_diff_check2_dialog_close_time = new DateTime(2001,1,1);


		private bool label_grip_valid = false;

		private System.Windows.Forms.Timer timer_ie;

		private FileSystemWatcher fsw;
		private bool fsw_start;
		
		private Form3 form3;
		private Form3 form3_bak;

		private int edit_mode = 0;
		private bool apply_ready = false;
		private int fit_W;
		private int fit_H;
		
		private Form6 form6;
		
		private int timer_mark_mode;
		private Color form2_mark_color;
		private Color form2_mark_color0_bak;
		private Color form2_mark_color1_bak;
		private Color form2_mark_color2_bak;
		private Color form2_mark_color3_bak;
		private Color form2_mark_color4_bak;
		private Image form2_mark_image_bak;
		public bool mark_on = false;
		private System.Windows.Forms.Timer timer_mark;
		
		int URL_diff_check2_mode;
		bool busy_URL_diff_check = false;

		private bool web_option_test_mode = false;
		private bool web_option_disp_mode = false;
		private bool web_option_disp_err = false;

		public byte[] ie_doc_data;

		public Form_message_text form_mt0;
		public Form_message_text form_mt1;
		private Rectangle form_mt_rec;
		private string web_abse;

		/// <summary>
		/// Has no initializer, so it stays null until it is assigned.
		/// </summary>
		MACTripleDES mac3des;


		/// <summary>
		/// A value-type structure allocated once here and passed by ref to GlobalMemoryStatusEx on
		/// each call.
		/// </summary>
		private tagMEMORYSTATUS ms = new tagMEMORYSTATUS();
		private Graphics ms_grfx;
		private Bitmap ms_bmp;
		int ms_W;
		int ms_H;
		private SolidBrush ms_brush1;
		private SolidBrush ms_brush2;
		bool ms_valid;

		private PerformanceCounter performanceCounter_HDD;
		private bool HDD_1st_start;
		private Graphics HDD_grfx;
		private Bitmap HDD_bmp;
		private bool HDD_1st = true;
		private string special_HDD_prev = "";
		int HDD_W;
		int HDD_H;

		private PerformanceCounter performanceCounter_net;
		private bool net_1st_start;
		private Graphics net_grfx;
		private Bitmap net_bmp;
		private bool net_1st = true;
		private string special_net_prev = "";
		private string special_net_format = "";
		private string special_net_param = "";
		int net_W;
		int net_H;
		
		private PerformanceCounter pcc_cpu1;
		private PerformanceCounter pcc_cpu2;
		private Graphics cpu_grfx1;
		private Graphics cpu_grfx2;
		private Bitmap cpu_bmp1;
		private Bitmap cpu_bmp2;
		int cpu_W;
		int cpu_H;
		private SolidBrush cpu_brush1;
		private SolidBrush cpu_brush2,cpu_brush3;
		int cpu_step = 2;
		bool cpu_1st = true;
		private bool cpu_1st_start;
		bool pcc_or_mode;
		int V1;
		int V2;

		public bool script_busy;

		private DateTime timer_time_now;
		private Form_message form_message_for_timer_func;

		public string sound_file_name = "";
		public string sound_id = "";


		/// <summary>
		/// InitializeComponent runs first, so every designer control exists before styles are
		/// changed or ownership is set.
		/// </summary>
		public Form2()
		{
			InitializeComponent();
			// Lets BackColor accept a colour whose alpha is below 255 instead of throwing.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			// An owned form is minimised and closed together with its owner and stays above it in
			// z-order.
			if (Form1.form2s_start)
			{
				Form1.form2s.AddOwnedForm(this);
				form2s_type = true;
			}

			// Post-increment: if Form1.id_count is 5, this form's id becomes 5 and the counter
			// becomes 6.
			id = Form1.id_count++;
		}   

		/// <summary>
		/// Detaches the form from Form1.form2s first, and only if the constructor attached it.
		/// Components are disposed only on the disposing path, not from the finalizer, and
		/// base.Dispose runs last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (form2s_type)
			{
				Form1.form2s.RemoveOwnedForm(this);
			}

			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		/// <summary>
		/// Mouse-drag state for moving and resizing the window; every field starts at zero or
		/// false.
		/// </summary>
		private int mouse_X = 0;
		private int mouse_Y = 0;
		private int mouse_W = 0;
		private int mouse_H = 0;

		private int mouse_tX = 0;
		private int mouse_tY = 0;
		private bool form_move_start = false;
		private bool form_resize_start = false;
		private bool form_resize_W = false;
		private bool form_resize_H = false;
		
		private int grip = 6;	// 枠の太さ

		private Size form_size_old;
		private Point form_location_old;

		private bool mouse_right_down = false;
		private bool xMouse_down = false;
		private bool mouse_L_down_on = false;
		/// <summary>
		/// Starts at construction time, before any mouse press has been seen.
		/// </summary>
		private DateTime time_mouse_down = DateTime.Now;

		private bool mouse_leave_by_menu = false;


		public Form7 form7;
		
		public bool toolTip_show_by_menu = false;
		private Bitmap bm7a;
		private Bitmap bm7b;
		private bool toolTip_show_pending = false;
		private bool toolTip_show_abort = false;
		
		private Point label1_mouse_down_point = new Point();
		
		private Form_NoTip form_NoTip;
		
		private string disp_mode = "";



		private DateTime show_image_time = DateTime.Now;
		/// <summary>
		/// -1 can never equal a real form width or height, so the first comparison against the
		/// current size always sees a change.
		/// </summary>
		private int this_width_prev = -1;
		private int this_height_prev = -1;

		/// <summary>
		/// Stays null until a resize thread is created.
		/// </summary>
		Thread thread_label1_Resize = null;



		private System.Windows.Forms.Timer timer_blink;
		private int blink_count;
		


		private bool Alt_F4 = false;


		private Bitmap this_back_bmp;
	}
}
