/*
 * Declares the fields of a window options dialog and its constructor and Dispose override. The
 * constructor builds the form through InitializeComponent, rescales it with ApplyAutoScaling and
 * then increments the shared Form1.dialog_num counter. Dispose decrements that counter, so the
 * count goes up with each Form3 that is constructed and down with each Dispose call. Public
 * controls can be read and set directly by other classes, while private ones are reachable only
 * inside Form3. The plain fields after the controls hold values kept alongside the controls, such
 * as an opacity value and the text and image alignments.
 */
using System.Drawing;
using System.Windows.Forms;



namespace KP
{
    /// <summary>
    /// ウィンドウオプションダイヤログ
    /// </summary>
    public partial class Form3 : Form
    {
        /// <summary>
        /// Container that Dispose releases; it may stay null, which the null check in Dispose
        /// allows for.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Controls are fields so that every part of the partial class can reach them; public ones
        /// like this combo box are also used by any class holding a Form3 reference, so renaming
        /// them or making them private can break that outside code.
        /// </summary>
        public ComboBox comboBox_image_interval;
        private Button button_fit_image;
        public CheckBox checkBox_top_most;
        public NumericUpDown numericUpDown_H;
        public TabPage tabPage_net;
        public NumericUpDown numericUpDown_W;
        public ComboBox comboBox_day;
        private TabPage tabPage5;
        private TabPage tabPage4;
        private Button button_OK;
        public TabControl tabControl_date;
        private Label label12;
        public ComboBox comboBox_cpu;
        public CheckBox checkBox_hide_start;
        public CheckBox checkBox_icon_img_hide;
        public ComboBox comboBox_time_I;
        public ComboBox comboBox_time_H;
        public NumericUpDown numericUpDown_X;
        public NumericUpDown numericUpDown_Y;
        public CheckBox checkBox_inhibit_auto_cr;
        private Button button_font;
        public CheckBox checkBox_thursday;
        private Button button_image_disp;
        public TabPage tabPage_time_absolute;
        public TabPage tabPage_memory;
        private GroupBox groupBox_timer_action;
        public ComboBox comboBox_HDD;
        private GroupBox groupBox_timer_date;
        private GroupBox groupBox4;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        public CheckBox checkBox_sunday;
        public ComboBox comboBox_URL_interval;
        private GroupBox groupBox_timer_time;
        private TabPage tabPage1;
        private TabPage tabPage3;
        private TabPage tabPage2;
        public TextBox textBox_image_file;
        public ComboBox comboBox_net;
        public CheckBox checkBox_fit_text;
        private Button button18;
        public TabPage tabPage_view;
        private ToolTip toolTip1;
        private Button button_app_arg_sel;
        public TabPage tabPage_HDD;
        private Button button_image_sel;
        private Label label2;
        private Label label1;
        private Label label13;
        private Label label7;
        private Label label11;
        private Label label16;
        private Label label17;
        private Label label14;
        private Label label15;
        private Label label9;
        private Label label8;
        private Label label18;
        private Label label19;
        public NumericUpDown numericUpDown_mag;
        public TabPage tabPage_youbi;
        public TextBox textBox_timer_app;
        public TabPage tabPage_YMD;
        public CheckBox checkBox_image_save;
        private Button button_image_dst;
        private Label label_image_interval;
        public TextBox textBox_app;
        public CheckBox checkBox_wednesday;
        public TabPage tabPage_normal;
        private Label label5;
        private Label label_time_H;
        private Label label_opacity;
        public CheckBox checkBox_back_toumei;
        private TrackBar trackBar1;
        private Button button_apply;
        public TabControl tabControl_time;
        private Button button12;
        private Button button13;
        private Button button10;
        private Button button11;
        private Button button16;
        private Button button17;
        private Button button14;
        private Button button15;
        private Button button3;
        private Button button2;
        private Button button1;
        private FontDialog fontDialog1;
        private Button button7;
        private Button button6;
        private Button button5;
        private Button button4;
        public CheckBox checkBox_timer_enable;
        private Button button9;
        private Button button8;
        private ColorDialog colorDialog1;
        public ComboBox comboBox_memory;
        private Button button_app_sel;
        private Button button_command_help;
        public TextBox textBox_URL;
        public CheckBox checkBox_tuesday;
        public TabPage tabPage_time_interval;
        public ComboBox comboBox_time_M;
        private Label label_time_M;
        public TabPage tabPage_URL;
        public TextBox textBox_group_name;
        public CheckBox checkBox_saturday;
        private Button button_fit_image_inv;
        private Label label20;
        private Label label_font;
        private Label label25;
        private Button button_timer_app_sel;
        public TextBox textBox_timer_app_arg;
        private Label label_image;
        public TabPage tabPage_tokei;
        public TabPage tabPage_D;
        private Button button_mag_reset;
        public TextBox textBox_app_arg;
        public TabControl tabControl_special;
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFileDialog1;
        public TextBox textBox_image_dst;
        public DateTimePicker dateTimePicker1;
        private TabControl tabControl1;
        private Button button_cancel;
        private Label label10;
        private Label label_image_dst;
        public ComboBox comboBox_tokei;
        private GroupBox groupBox_date_youbi;
        private Label label3;
        private Label label6;
        public CheckBox checkBox_monday;
        public ComboBox comboBox_margin;
        private Label label21;
        public TextBox textBox1;
        private Label label23;
        private Label label22;
        public TabPage tabPage_cpu;
        private Label label24;
        private Label label26;
        private Label label28;
        private OpenFileDialog openFileDialog2;
        public CheckBox checkBox_friday;
        private Label label_image_size;
        private Button button_back_color;
        public CheckBox checkBox_image_icon;
        public ComboBox comboBox_image_icon_type;
        public Label label_image_icon_type;
        public RadioButton radioButton_win_size_max;
        public RadioButton radioButton_win_size_min;
        public RadioButton radioButton_win_size_normal;
        private Label label_win_size;
        public RadioButton radioButton_win_size_hide;
        public CheckBox checkBox_ie_diff;
        public Button button_web_option;
        private Label label4;
        public CheckBox checkBox_timer_message_enable;
        public CheckBox checkBox_timer_blink_enable;
        private Label label30;
        public CheckBox checkBox_timer_late_enable;
        public Label label_timer_done;
        private Label label29;
        private Button button_set_now_time;
        private Button button_set_time_add1;
        private Button button_set_time_sub1;
        private Label label_time_now;
        private System.Windows.Forms.Timer timer1;
        private OpenFileDialog openFileDialog4;
        private OpenFileDialog openFileDialog5;
        public RadioButton radioButton_t_win_size_hide;
        public RadioButton radioButton_t_win_size_max;
        public RadioButton radioButton_t_win_size_min;
        public RadioButton radioButton_t_win_size_normal;
        private Label label_t_win_size;
        private Button button_set_day_add1;
        private Button button_set_day_sub1;
        private Button button_set_now_day;
        private Label label_act_time;
        private Button button_command_help2;
        private Button button_timer_sound_play;
        private Button button_sound_play;
        private LinkLabel linkLabel_sound;
        public CheckBox checkBox_ie_diff_app;
        private Label label27;
        public NumericUpDown numericUpDown_ie_zoom;
        private Button button_timer_app_arg_sel;

        /// <summary>
        /// Public reference with no initializer, so it is null until some code assigns it.
        /// </summary>
        public Form2 form2;
        public double opacity;
        /// <summary>
        /// ContentAlignment's named values start at one, so these fields hold zero, which is not a
        /// named alignment, until they are assigned.
        /// </summary>
        public ContentAlignment text_align;
        public ContentAlignment image_align;
        public bool edit_new;
        /// <summary>
        /// Private bool flags start false and button_color starts as Color.Empty until code in the
        /// class sets them.
        /// </summary>
        bool image_just_req;
        Color button_color;
        bool load_end; //ロードイベントで保存データを参照するため


        /// <summary>
        /// Declared together; the TabPage and Font start null and both colors start as Color.Empty
        /// until assigned.
        /// </summary>
        TabPage special_tabPage_prev;
        Font special_tabPage_font0;
        Color special_tabPage_foreColor0;
        Color special_tabPage_backColor0;

        /// <summary>
        /// Both flags start false.
        /// </summary>
        bool comboBox_HDD_listed;
        bool comboBox_net_listed;
        Form_help form_help;
        /// <summary>
        /// Starts false, and form_help starts null.
        /// </summary>
        bool sound_close_unfinished;
        /// <summary>
        /// The only instance field here with an initializer, a fixed Japanese prompt text, so it
        /// already holds that text before the constructor body runs.
        /// </summary>
        string please_sound_file = "( ここにサウンドファイル名を設定してください )";


        //-----------------------------------------------------------------------------------------------
        public Form3()
        {
            // Runs before ApplyAutoScaling, so any controls and font it sets up are in place when
            // the scaling is computed.
            InitializeComponent();
            // The scaling from AutoScaleBaseSize to the font is done now, before the window
            // exists: done at load, as Mono does it, the anchored controls of the tab pages grow
            // over their neighbours.
            ApplyAutoScaling();

            // The increment comes last, so if InitializeComponent or ApplyAutoScaling throws, the
            // static counter is left unchanged. For example, creating two Form3 instances and
            // disposing one leaves the count one higher than before.
            Form1.dialog_num++;
        }
        //-----------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            // Undoes the constructor's increment. It runs whether disposing is true or false, so
            // it also runs when the finalizer calls Dispose(false).
            Form1.dialog_num--;

            // Managed components are released only when disposing is true, that is, from an
            // explicit Dispose call, and only if the container exists; during finalization other
            // managed objects must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Called last, so the Form base class does its own cleanup after this class's cleanup.
            base.Dispose(disposing);
        }
    }
}
