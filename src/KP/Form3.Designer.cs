using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;


namespace KP
{
    public partial class Form3 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds every control; layout stays suspended until all properties are set, then resumed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(Form3));
            this.button_timer_app_arg_sel = new Button();
            this.button_back_color = new Button();
            this.label_image_size = new Label();
            this.checkBox_friday = new CheckBox();
            this.openFileDialog2 = new OpenFileDialog();
            this.label28 = new Label();
            this.label26 = new Label();
            this.label24 = new Label();
            this.tabPage_cpu = new TabPage();
            this.comboBox_cpu = new ComboBox();
            this.label22 = new Label();
            this.label23 = new Label();
            this.textBox1 = new TextBox();
            this.label21 = new Label();
            this.comboBox_margin = new ComboBox();
            this.checkBox_monday = new CheckBox();
            this.label6 = new Label();
            this.label3 = new Label();
            this.groupBox_date_youbi = new GroupBox();
            this.checkBox_tuesday = new CheckBox();
            this.checkBox_wednesday = new CheckBox();
            this.checkBox_thursday = new CheckBox();
            this.checkBox_saturday = new CheckBox();
            this.checkBox_sunday = new CheckBox();
            this.comboBox_tokei = new ComboBox();
            this.label_image_dst = new Label();
            this.label10 = new Label();
            this.button_cancel = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.checkBox_inhibit_auto_cr = new CheckBox();
            this.checkBox_back_toumei = new CheckBox();
            this.button7 = new Button();
            this.button4 = new Button();
            this.button1 = new Button();
            this.button9 = new Button();
            this.button6 = new Button();
            this.button8 = new Button();
            this.button5 = new Button();
            this.button2 = new Button();
            this.button3 = new Button();
            this.button_font = new Button();
            this.label1 = new Label();
            this.label_font = new Label();
            this.checkBox_fit_text = new CheckBox();
            this.tabPage2 = new TabPage();
            this.label_image_icon_type = new Label();
            this.comboBox_image_icon_type = new ComboBox();
            this.checkBox_image_icon = new CheckBox();
            this.button12 = new Button();
            this.button11 = new Button();
            this.comboBox_image_interval = new ComboBox();
            this.button16 = new Button();
            this.button13 = new Button();
            this.button18 = new Button();
            this.button15 = new Button();
            this.button17 = new Button();
            this.button14 = new Button();
            this.textBox_image_file = new TextBox();
            this.label_image = new Label();
            this.button_image_sel = new Button();
            this.checkBox_image_save = new CheckBox();
            this.button_image_disp = new Button();
            this.label16 = new Label();
            this.textBox_image_dst = new TextBox();
            this.button_image_dst = new Button();
            this.button10 = new Button();
            this.label_image_interval = new Label();
            this.tabPage5 = new TabPage();
            this.groupBox4 = new GroupBox();
            this.checkBox_hide_start = new CheckBox();
            this.label2 = new Label();
            this.label_opacity = new Label();
            this.trackBar1 = new TrackBar();
            this.checkBox_top_most = new CheckBox();
            this.label11 = new Label();
            this.groupBox1 = new GroupBox();
            this.checkBox_icon_img_hide = new CheckBox();
            this.label20 = new Label();
            this.numericUpDown_X = new NumericUpDown();
            this.label19 = new Label();
            this.numericUpDown_Y = new NumericUpDown();
            this.numericUpDown_W = new NumericUpDown();
            this.numericUpDown_H = new NumericUpDown();
            this.label18 = new Label();
            this.button_fit_image = new Button();
            this.numericUpDown_mag = new NumericUpDown();
            this.button_fit_image_inv = new Button();
            this.button_mag_reset = new Button();
            this.tabPage4 = new TabPage();
            this.label_timer_done = new Label();
            this.label_time_now = new Label();
            this.groupBox_timer_time = new GroupBox();
            this.tabControl_time = new TabControl();
            this.tabPage_time_absolute = new TabPage();
            this.button_set_time_add1 = new Button();
            this.button_set_time_sub1 = new Button();
            this.button_set_now_time = new Button();
            this.comboBox_time_H = new ComboBox();
            this.comboBox_time_M = new ComboBox();
            this.label_time_H = new Label();
            this.label_time_M = new Label();
            this.tabPage_time_interval = new TabPage();
            this.label30 = new Label();
            this.comboBox_time_I = new ComboBox();
            this.checkBox_timer_enable = new CheckBox();
            this.groupBox_timer_action = new GroupBox();
            this.linkLabel_sound = new LinkLabel();
            this.radioButton_t_win_size_hide = new RadioButton();
            this.radioButton_t_win_size_max = new RadioButton();
            this.checkBox_timer_late_enable = new CheckBox();
            this.checkBox_timer_blink_enable = new CheckBox();
            this.radioButton_t_win_size_min = new RadioButton();
            this.checkBox_timer_message_enable = new CheckBox();
            this.textBox_timer_app_arg = new TextBox();
            this.radioButton_t_win_size_normal = new RadioButton();
            this.button_timer_sound_play = new Button();
            this.button_command_help2 = new Button();
            this.button_timer_app_sel = new Button();
            this.label_t_win_size = new Label();
            this.textBox_timer_app = new TextBox();
            this.label13 = new Label();
            this.label12 = new Label();
            this.groupBox_timer_date = new GroupBox();
            this.tabControl_date = new TabControl();
            this.tabPage_YMD = new TabPage();
            this.dateTimePicker1 = new DateTimePicker();
            this.button_set_day_add1 = new Button();
            this.button_set_now_day = new Button();
            this.button_set_day_sub1 = new Button();
            this.tabPage_D = new TabPage();
            this.comboBox_day = new ComboBox();
            this.label29 = new Label();
            this.tabPage_youbi = new TabPage();
            this.label_act_time = new Label();
            this.tabPage3 = new TabPage();
            this.label4 = new Label();
            this.groupBox3 = new GroupBox();
            this.tabControl_special = new TabControl();
            this.tabPage_normal = new TabPage();
            this.label9 = new Label();
            this.tabPage_memory = new TabPage();
            this.comboBox_memory = new ComboBox();
            this.label25 = new Label();
            this.tabPage_HDD = new TabPage();
            this.comboBox_HDD = new ComboBox();
            this.label14 = new Label();
            this.tabPage_net = new TabPage();
            this.comboBox_net = new ComboBox();
            this.tabPage_tokei = new TabPage();
            this.label5 = new Label();
            this.tabPage_view = new TabPage();
            this.label15 = new Label();
            this.tabPage_URL = new TabPage();
            this.label27 = new Label();
            this.numericUpDown_ie_zoom = new NumericUpDown();
            this.button_web_option = new Button();
            this.checkBox_ie_diff_app = new CheckBox();
            this.textBox_URL = new TextBox();
            this.checkBox_ie_diff = new CheckBox();
            this.comboBox_URL_interval = new ComboBox();
            this.label17 = new Label();
            this.label8 = new Label();
            this.groupBox2 = new GroupBox();
            this.radioButton_win_size_hide = new RadioButton();
            this.radioButton_win_size_max = new RadioButton();
            this.radioButton_win_size_min = new RadioButton();
            this.radioButton_win_size_normal = new RadioButton();
            this.textBox_app = new TextBox();
            this.textBox_app_arg = new TextBox();
            this.button_sound_play = new Button();
            this.button_app_arg_sel = new Button();
            this.button_app_sel = new Button();
            this.label_win_size = new Label();
            this.label7 = new Label();
            this.button_command_help = new Button();
            this.textBox_group_name = new TextBox();
            this.openFileDialog1 = new OpenFileDialog();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.colorDialog1 = new ColorDialog();
            this.fontDialog1 = new FontDialog();
            this.button_apply = new Button();
            this.toolTip1 = new ToolTip(this.components);
            this.button_OK = new Button();
            this.timer1 = new Timer(this.components);
            this.openFileDialog4 = new OpenFileDialog();
            this.openFileDialog5 = new OpenFileDialog();
            this.tabPage_cpu.SuspendLayout();
            this.groupBox_date_youbi.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.trackBar1.BeginInit();
            this.groupBox1.SuspendLayout();
            this.numericUpDown_X.BeginInit();
            this.numericUpDown_Y.BeginInit();
            this.numericUpDown_W.BeginInit();
            this.numericUpDown_H.BeginInit();
            this.numericUpDown_mag.BeginInit();
            this.tabPage4.SuspendLayout();
            this.groupBox_timer_time.SuspendLayout();
            this.tabControl_time.SuspendLayout();
            this.tabPage_time_absolute.SuspendLayout();
            this.tabPage_time_interval.SuspendLayout();
            this.groupBox_timer_action.SuspendLayout();
            this.groupBox_timer_date.SuspendLayout();
            this.tabControl_date.SuspendLayout();
            this.tabPage_YMD.SuspendLayout();
            this.tabPage_D.SuspendLayout();
            this.tabPage_youbi.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tabControl_special.SuspendLayout();
            this.tabPage_normal.SuspendLayout();
            this.tabPage_memory.SuspendLayout();
            this.tabPage_HDD.SuspendLayout();
            this.tabPage_net.SuspendLayout();
            this.tabPage_tokei.SuspendLayout();
            this.tabPage_view.SuspendLayout();
            this.tabPage_URL.SuspendLayout();
            this.numericUpDown_ie_zoom.BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // button_timer_app_arg_sel
            // 
            this.button_timer_app_arg_sel.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_timer_app_arg_sel.FlatStyle = FlatStyle.System;
            this.button_timer_app_arg_sel.Location = new Point(412, 63);
            this.button_timer_app_arg_sel.Name = "button_timer_app_arg_sel";
            this.button_timer_app_arg_sel.Size = new Size(40, 21);
            this.button_timer_app_arg_sel.TabIndex = 9;
            this.button_timer_app_arg_sel.Text = "参照";
            this.button_timer_app_arg_sel.UseVisualStyleBackColor = false;
            this.button_timer_app_arg_sel.Click += new EventHandler(this.button_timer_app_arg_sel_Click);
            // 
            // button_back_color
            // 
            this.button_back_color.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button_back_color.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_back_color.FlatStyle = FlatStyle.System;
            this.button_back_color.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_back_color.Location = new Point(382, 146);
            this.button_back_color.Name = "button_back_color";
            this.button_back_color.Size = new Size(60, 21);
            this.button_back_color.TabIndex = 14;
            this.button_back_color.Text = "背景色";
            this.button_back_color.UseVisualStyleBackColor = false;
            this.button_back_color.Click += new EventHandler(this.button_back_color_Click);
            // 
            // label_image_size
            // 
            this.label_image_size.BackColor = Color.FromArgb(192, 255, 255);
            this.label_image_size.Location = new Point(382, 7);
            this.label_image_size.Name = "label_image_size";
            this.label_image_size.Size = new Size(130, 16);
            this.label_image_size.TabIndex = 0;
            this.label_image_size.Text = "4000px × 3000px";
            this.label_image_size.TextAlign = ContentAlignment.MiddleCenter;
            this.label_image_size.Visible = false;
            // 
            // checkBox_friday
            // 
            this.checkBox_friday.AutoSize = true;
            this.checkBox_friday.CheckAlign = ContentAlignment.BottomCenter;
            this.checkBox_friday.Location = new Point(136, 12);
            this.checkBox_friday.Name = "checkBox_friday";
            this.checkBox_friday.Size = new Size(21, 30);
            this.checkBox_friday.TabIndex = 5;
            this.checkBox_friday.Text = "金";
            this.checkBox_friday.TextAlign = ContentAlignment.TopCenter;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = Color.FromArgb(224, 224, 224);
            this.label28.FlatStyle = FlatStyle.System;
            this.label28.Location = new Point(350, 21);
            this.label28.Name = "label28";
            this.label28.Size = new Size(74, 12);
            this.label28.TabIndex = 1;
            this.label28.Text = "カウンタの種類";
            this.label28.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = Color.FromArgb(224, 224, 224);
            this.label26.FlatStyle = FlatStyle.System;
            this.label26.Location = new Point(300, 21);
            this.label26.Name = "label26";
            this.label26.Size = new Size(53, 12);
            this.label26.TabIndex = 3;
            this.label26.Text = "表示形式";
            this.label26.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label24.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label24.Location = new Point(137, 13);
            this.label24.Name = "label24";
            this.label24.Size = new Size(55, 12);
            this.label24.TabIndex = 0;
            this.label24.Text = "グループ名";
            // 
            // tabPage_cpu
            // 
            this.tabPage_cpu.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_cpu.Controls.Add(this.comboBox_cpu);
            this.tabPage_cpu.Controls.Add(this.label26);
            this.tabPage_cpu.Location = new Point(4, 45);
            this.tabPage_cpu.Name = "tabPage_cpu";
            this.tabPage_cpu.Size = new Size(452, 55);
            this.tabPage_cpu.TabIndex = 4;
            this.tabPage_cpu.Text = "CPU使用率";
            // 
            // comboBox_cpu
            // 
            this.comboBox_cpu.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_cpu.Items.AddRange(new object[] { "グラフ", "数値（1種類）", "数値（3種類）", "グラフ＆数値（1種類）", "グラフ＆数値（3種類）" });
            this.comboBox_cpu.Location = new Point(156, 17);
            this.comboBox_cpu.Name = "comboBox_cpu";
            this.comboBox_cpu.Size = new Size(140, 20);
            this.comboBox_cpu.TabIndex = 1;
            // 
            // label22
            // 
            this.label22.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label22.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label22.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            this.label22.Location = new Point(244, 52);
            this.label22.Name = "label22";
            this.label22.Size = new Size(148, 19);
            this.label22.TabIndex = 10;
            this.label22.Text = "画像を小窓サイズに合わせる";
            this.label22.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label23.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label23.Location = new Point(242, 84);
            this.label23.Name = "label23";
            this.label23.Size = new Size(99, 19);
            this.label23.TabIndex = 12;
            this.label23.Text = "画像伸縮倍率[%]";
            this.label23.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox1
            // 
            this.textBox1.AcceptsReturn = true;
            this.textBox1.AcceptsTab = true;
            this.textBox1.AllowDrop = true;
            this.textBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox1.Location = new Point(4, 4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ScrollBars = ScrollBars.Vertical;
            this.textBox1.Size = new Size(372, 252);
            this.textBox1.TabIndex = 0;
            this.textBox1.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.textBox1.DragDrop += new DragEventHandler(this.textBox1_DragDrop);
            this.textBox1.DragEnter += new DragEventHandler(this.textBox1_DragEnter);
            // 
            // label21
            // 
            this.label21.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label21.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label21.ForeColor = Color.FromKnownColor(KnownColor.ControlText);
            this.label21.Location = new Point(244, 20);
            this.label21.Name = "label21";
            this.label21.Size = new Size(148, 19);
            this.label21.TabIndex = 8;
            this.label21.Text = "小窓を画像サイズに合わせる";
            this.label21.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // comboBox_margin
            // 
            this.comboBox_margin.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" });
            this.comboBox_margin.Location = new Point(84, 28);
            this.comboBox_margin.MaxDropDownItems = 12;
            this.comboBox_margin.MaxLength = 2;
            this.comboBox_margin.Name = "comboBox_margin";
            this.comboBox_margin.Size = new Size(40, 20);
            this.comboBox_margin.TabIndex = 1;
            this.comboBox_margin.SelectedIndexChanged += new EventHandler(this.comboBox_margin_SelectedIndexChanged);
            this.comboBox_margin.KeyDown += new KeyEventHandler(this.apply_KeyDown);
            // 
            // checkBox_monday
            // 
            this.checkBox_monday.AutoSize = true;
            this.checkBox_monday.CheckAlign = ContentAlignment.BottomCenter;
            this.checkBox_monday.Location = new Point(40, 12);
            this.checkBox_monday.Name = "checkBox_monday";
            this.checkBox_monday.Size = new Size(21, 30);
            this.checkBox_monday.TabIndex = 1;
            this.checkBox_monday.Text = "月";
            this.checkBox_monday.TextAlign = ContentAlignment.TopCenter;
            // 
            // label6
            // 
            this.label6.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label6.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label6.Location = new Point(10, 17);
            this.label6.Name = "label6";
            this.label6.Size = new Size(48, 20);
            this.label6.TabIndex = 0;
            this.label6.Text = "アプリ名";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label3.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label3.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label3.Location = new Point(408, 28);
            this.label3.Name = "label3";
            this.label3.Size = new Size(78, 20);
            this.label3.TabIndex = 1;
            this.label3.Text = "画像 配置";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox_date_youbi
            // 
            this.groupBox_date_youbi.BackColor = Color.FromArgb(224, 224, 224);
            this.groupBox_date_youbi.Controls.Add(this.checkBox_monday);
            this.groupBox_date_youbi.Controls.Add(this.checkBox_tuesday);
            this.groupBox_date_youbi.Controls.Add(this.checkBox_wednesday);
            this.groupBox_date_youbi.Controls.Add(this.checkBox_thursday);
            this.groupBox_date_youbi.Controls.Add(this.checkBox_friday);
            this.groupBox_date_youbi.Controls.Add(this.checkBox_saturday);
            this.groupBox_date_youbi.Controls.Add(this.checkBox_sunday);
            this.groupBox_date_youbi.Location = new Point(6, 1);
            this.groupBox_date_youbi.Name = "groupBox_date_youbi";
            this.groupBox_date_youbi.Size = new Size(197, 47);
            this.groupBox_date_youbi.TabIndex = 6;
            this.groupBox_date_youbi.TabStop = false;
            // 
            // checkBox_tuesday
            // 
            this.checkBox_tuesday.AutoSize = true;
            this.checkBox_tuesday.CheckAlign = ContentAlignment.BottomCenter;
            this.checkBox_tuesday.Location = new Point(64, 12);
            this.checkBox_tuesday.Name = "checkBox_tuesday";
            this.checkBox_tuesday.Size = new Size(21, 30);
            this.checkBox_tuesday.TabIndex = 2;
            this.checkBox_tuesday.Text = "火";
            this.checkBox_tuesday.TextAlign = ContentAlignment.TopCenter;
            // 
            // checkBox_wednesday
            // 
            this.checkBox_wednesday.AutoSize = true;
            this.checkBox_wednesday.CheckAlign = ContentAlignment.BottomCenter;
            this.checkBox_wednesday.Location = new Point(88, 12);
            this.checkBox_wednesday.Name = "checkBox_wednesday";
            this.checkBox_wednesday.Size = new Size(21, 30);
            this.checkBox_wednesday.TabIndex = 3;
            this.checkBox_wednesday.Text = "水";
            this.checkBox_wednesday.TextAlign = ContentAlignment.TopCenter;
            // 
            // checkBox_thursday
            // 
            this.checkBox_thursday.AutoSize = true;
            this.checkBox_thursday.CheckAlign = ContentAlignment.BottomCenter;
            this.checkBox_thursday.Location = new Point(112, 12);
            this.checkBox_thursday.Name = "checkBox_thursday";
            this.checkBox_thursday.Size = new Size(21, 30);
            this.checkBox_thursday.TabIndex = 4;
            this.checkBox_thursday.Text = "木";
            this.checkBox_thursday.TextAlign = ContentAlignment.TopCenter;
            // 
            // checkBox_saturday
            // 
            this.checkBox_saturday.AutoSize = true;
            this.checkBox_saturday.CheckAlign = ContentAlignment.BottomCenter;
            this.checkBox_saturday.ForeColor = Color.Blue;
            this.checkBox_saturday.Location = new Point(160, 12);
            this.checkBox_saturday.Name = "checkBox_saturday";
            this.checkBox_saturday.Size = new Size(21, 30);
            this.checkBox_saturday.TabIndex = 6;
            this.checkBox_saturday.Text = "土";
            this.checkBox_saturday.TextAlign = ContentAlignment.TopCenter;
            // 
            // checkBox_sunday
            // 
            this.checkBox_sunday.AutoSize = true;
            this.checkBox_sunday.CheckAlign = ContentAlignment.BottomCenter;
            this.checkBox_sunday.ForeColor = Color.Red;
            this.checkBox_sunday.Location = new Point(16, 12);
            this.checkBox_sunday.Name = "checkBox_sunday";
            this.checkBox_sunday.Size = new Size(21, 30);
            this.checkBox_sunday.TabIndex = 0;
            this.checkBox_sunday.Text = "日";
            this.checkBox_sunday.TextAlign = ContentAlignment.TopCenter;
            // 
            // comboBox_tokei
            // 
            this.comboBox_tokei.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_tokei.Items.AddRange(new object[] { 
            "M月d日", "M月d日（ddd）", "M月d日<改行>（ddd曜日）", "HH:mm", "tt h:mm", "HH:mm:ss", "tt h:mm:ss", "yyyy年M月d日", "yyyy年M月d日（ddd）", "yyyy年M月d日（ddd）HH:mm", 
            "yyyy年M月d日（ddd）tth:mm", "yyyy年M月d日（ddd）HH:mm:ss", "yyyy年M月d日（ddd）tth:mm:ss", "yyyy年M月d日<改行>（ddd曜日）", "yyyy年M月d日（ddd）<改行>HH:mm", "yyyy年M月d日（ddd）<改行>tt h:mm", 
            "yyyy年M月d日（ddd）<改行>HH:mm:ss", "yyyy年M月d日（ddd）<改行>tt h:mm:ss"
             });
            this.comboBox_tokei.Location = new Point(106, 17);
            this.comboBox_tokei.MaxDropDownItems = 20;
            this.comboBox_tokei.Name = "comboBox_tokei";
            this.comboBox_tokei.Size = new Size(240, 20);
            this.comboBox_tokei.TabIndex = 1;
            // 
            // label_image_dst
            // 
            this.label_image_dst.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label_image_dst.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label_image_dst.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_image_dst.Location = new Point(6, 208);
            this.label_image_dst.Name = "label_image_dst";
            this.label_image_dst.Size = new Size(46, 20);
            this.label_image_dst.TabIndex = 17;
            this.label_image_dst.Text = "保存先";
            this.label_image_dst.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label10
            // 
            this.label10.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label10.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label10.Location = new Point(84, 116);
            this.label10.Name = "label10";
            this.label10.Size = new Size(52, 20);
            this.label10.TabIndex = 6;
            this.label10.Text = "高 さ";
            this.label10.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button_cancel
            // 
            this.button_cancel.Anchor = AnchorStyles.Bottom;
            this.button_cancel.FlatStyle = FlatStyle.System;
            this.button_cancel.Location = new Point(125, 300);
            this.button_cancel.Name = "button_cancel";
            this.button_cancel.Size = new Size(76, 23);
            this.button_cancel.TabIndex = 2;
            this.button_cancel.Text = "キャンセル";
            this.button_cancel.Click += new EventHandler(this.button_cancel_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.tabControl1.ItemSize = new Size(96, 19);
            this.tabControl1.Location = new Point(4, 4);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Padding = new Point(32, 3);
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(526, 288);
            this.tabControl1.SizeMode = TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.tabPage1.Controls.Add(this.checkBox_inhibit_auto_cr);
            this.tabPage1.Controls.Add(this.checkBox_back_toumei);
            this.tabPage1.Controls.Add(this.button7);
            this.tabPage1.Controls.Add(this.button4);
            this.tabPage1.Controls.Add(this.button1);
            this.tabPage1.Controls.Add(this.button9);
            this.tabPage1.Controls.Add(this.button6);
            this.tabPage1.Controls.Add(this.button8);
            this.tabPage1.Controls.Add(this.button5);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.button2);
            this.tabPage1.Controls.Add(this.button_back_color);
            this.tabPage1.Controls.Add(this.button3);
            this.tabPage1.Controls.Add(this.button_font);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label_font);
            this.tabPage1.Controls.Add(this.checkBox_fit_text);
            this.tabPage1.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.tabPage1.Location = new Point(4, 23);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new Size(518, 261);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "文 書";
            // 
            // checkBox_inhibit_auto_cr
            // 
            this.checkBox_inhibit_auto_cr.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.checkBox_inhibit_auto_cr.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_inhibit_auto_cr.FlatStyle = FlatStyle.System;
            this.checkBox_inhibit_auto_cr.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.checkBox_inhibit_auto_cr.Location = new Point(384, 234);
            this.checkBox_inhibit_auto_cr.Name = "checkBox_inhibit_auto_cr";
            this.checkBox_inhibit_auto_cr.Size = new Size(128, 19);
            this.checkBox_inhibit_auto_cr.TabIndex = 18;
            this.checkBox_inhibit_auto_cr.Text = "右端で折り返さない";
            this.checkBox_inhibit_auto_cr.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_inhibit_auto_cr.UseVisualStyleBackColor = false;
            this.checkBox_inhibit_auto_cr.Click += new EventHandler(this.CheckBox_inhibit_auto_cr_Click);
            // 
            // checkBox_back_toumei
            // 
            this.checkBox_back_toumei.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.checkBox_back_toumei.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_back_toumei.FlatStyle = FlatStyle.System;
            this.checkBox_back_toumei.Location = new Point(384, 179);
            this.checkBox_back_toumei.Name = "checkBox_back_toumei";
            this.checkBox_back_toumei.Size = new Size(128, 19);
            this.checkBox_back_toumei.TabIndex = 16;
            this.checkBox_back_toumei.Text = "背景を透明にする";
            this.checkBox_back_toumei.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_back_toumei.UseVisualStyleBackColor = false;
            // 
            // button7
            // 
            this.button7.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button7.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button7.FlatAppearance.BorderColor = Color.Black;
            this.button7.FlatStyle = FlatStyle.Flat;
            this.button7.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button7.ForeColor = Color.Gray;
            this.button7.Location = new Point(388, 86);
            this.button7.Name = "button7";
            this.button7.Size = new Size(40, 20);
            this.button7.TabIndex = 10;
            this.button7.Text = "左下";
            this.button7.TextAlign = ContentAlignment.TopCenter;
            this.button7.UseVisualStyleBackColor = false;
            this.button7.Click += new EventHandler(this.button7_Click);
            // 
            // button4
            // 
            this.button4.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button4.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button4.FlatAppearance.BorderColor = Color.Black;
            this.button4.FlatStyle = FlatStyle.Flat;
            this.button4.Font = new Font("ＭＳ ゴシック", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button4.ForeColor = Color.Gray;
            this.button4.Location = new Point(388, 67);
            this.button4.Name = "button4";
            this.button4.Size = new Size(40, 20);
            this.button4.TabIndex = 7;
            this.button4.TextAlign = ContentAlignment.TopCenter;
            this.button4.UseVisualStyleBackColor = false;
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button1.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button1.FlatAppearance.BorderColor = Color.Black;
            this.button1.FlatStyle = FlatStyle.Flat;
            this.button1.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button1.ForeColor = Color.Gray;
            this.button1.Location = new Point(388, 48);
            this.button1.Name = "button1";
            this.button1.Size = new Size(40, 20);
            this.button1.TabIndex = 4;
            this.button1.Text = "左上";
            this.button1.TextAlign = ContentAlignment.TopCenter;
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // button9
            // 
            this.button9.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button9.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button9.FlatAppearance.BorderColor = Color.Black;
            this.button9.FlatStyle = FlatStyle.Flat;
            this.button9.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button9.ForeColor = Color.Gray;
            this.button9.Location = new Point(466, 86);
            this.button9.Name = "button9";
            this.button9.Size = new Size(40, 20);
            this.button9.TabIndex = 12;
            this.button9.Text = "右下";
            this.button9.TextAlign = ContentAlignment.TopCenter;
            this.button9.UseVisualStyleBackColor = false;
            this.button9.Click += new EventHandler(this.button9_Click);
            // 
            // button6
            // 
            this.button6.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button6.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button6.FlatAppearance.BorderColor = Color.Black;
            this.button6.FlatStyle = FlatStyle.Flat;
            this.button6.Font = new Font("ＭＳ ゴシック", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button6.ForeColor = Color.Gray;
            this.button6.Location = new Point(466, 67);
            this.button6.Name = "button6";
            this.button6.Size = new Size(40, 20);
            this.button6.TabIndex = 9;
            this.button6.TextAlign = ContentAlignment.TopCenter;
            this.button6.UseVisualStyleBackColor = false;
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // button8
            // 
            this.button8.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button8.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button8.FlatAppearance.BorderColor = Color.Black;
            this.button8.FlatStyle = FlatStyle.Flat;
            this.button8.Font = new Font("ＭＳ ゴシック", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button8.ForeColor = Color.Gray;
            this.button8.Location = new Point(427, 86);
            this.button8.Name = "button8";
            this.button8.Size = new Size(40, 20);
            this.button8.TabIndex = 11;
            this.button8.TextAlign = ContentAlignment.TopCenter;
            this.button8.UseVisualStyleBackColor = false;
            this.button8.Click += new EventHandler(this.button8_Click);
            // 
            // button5
            // 
            this.button5.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button5.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button5.FlatAppearance.BorderColor = Color.Black;
            this.button5.FlatStyle = FlatStyle.Flat;
            this.button5.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button5.ForeColor = Color.Gray;
            this.button5.Location = new Point(427, 67);
            this.button5.Name = "button5";
            this.button5.Size = new Size(40, 20);
            this.button5.TabIndex = 8;
            this.button5.Text = "中央";
            this.button5.TextAlign = ContentAlignment.TopCenter;
            this.button5.UseVisualStyleBackColor = false;
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // button2
            // 
            this.button2.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button2.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button2.FlatAppearance.BorderColor = Color.Black;
            this.button2.FlatStyle = FlatStyle.Flat;
            this.button2.Font = new Font("ＭＳ ゴシック", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button2.ForeColor = Color.Gray;
            this.button2.Location = new Point(427, 48);
            this.button2.Name = "button2";
            this.button2.Size = new Size(40, 20);
            this.button2.TabIndex = 5;
            this.button2.TextAlign = ContentAlignment.TopCenter;
            this.button2.UseVisualStyleBackColor = false;
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button3
            // 
            this.button3.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button3.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button3.FlatAppearance.BorderColor = Color.Black;
            this.button3.FlatStyle = FlatStyle.Flat;
            this.button3.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button3.ForeColor = Color.Gray;
            this.button3.Location = new Point(466, 48);
            this.button3.Name = "button3";
            this.button3.Size = new Size(40, 20);
            this.button3.TabIndex = 6;
            this.button3.Text = "右上";
            this.button3.TextAlign = ContentAlignment.TopCenter;
            this.button3.UseVisualStyleBackColor = false;
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button_font
            // 
            this.button_font.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button_font.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_font.FlatStyle = FlatStyle.System;
            this.button_font.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_font.Location = new Point(452, 146);
            this.button_font.Name = "button_font";
            this.button_font.Size = new Size(60, 21);
            this.button_font.TabIndex = 15;
            this.button_font.Text = "フォント";
            this.button_font.UseVisualStyleBackColor = false;
            this.button_font.Click += new EventHandler(this.button_font_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label1.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label1.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label1.Location = new Point(408, 28);
            this.label1.Name = "label1";
            this.label1.Size = new Size(78, 20);
            this.label1.TabIndex = 3;
            this.label1.Text = "文書 配置";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_font
            // 
            this.label_font.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label_font.BackColor = Color.FromArgb(192, 255, 255);
            this.label_font.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_font.Location = new Point(392, 114);
            this.label_font.Name = "label_font";
            this.label_font.Size = new Size(108, 28);
            this.label_font.TabIndex = 13;
            this.label_font.Text = "Font Name　　　　　　　　Font Size";
            this.label_font.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // checkBox_fit_text
            // 
            this.checkBox_fit_text.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.checkBox_fit_text.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_fit_text.FlatStyle = FlatStyle.System;
            this.checkBox_fit_text.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.checkBox_fit_text.Location = new Point(384, 202);
            this.checkBox_fit_text.Name = "checkBox_fit_text";
            this.checkBox_fit_text.Size = new Size(128, 28);
            this.checkBox_fit_text.TabIndex = 17;
            this.checkBox_fit_text.Text = "　　常に、小窓を　　　文書サイズに合わせる";
            this.checkBox_fit_text.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_fit_text.UseVisualStyleBackColor = false;
            this.checkBox_fit_text.CheckedChanged += new EventHandler(this.checkBox_fit_text_CheckedChanged);
            this.checkBox_fit_text.Click += new EventHandler(this.checkBox_fit_text_Click);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.tabPage2.Controls.Add(this.label_image_icon_type);
            this.tabPage2.Controls.Add(this.comboBox_image_icon_type);
            this.tabPage2.Controls.Add(this.checkBox_image_icon);
            this.tabPage2.Controls.Add(this.label_image_size);
            this.tabPage2.Controls.Add(this.button12);
            this.tabPage2.Controls.Add(this.button11);
            this.tabPage2.Controls.Add(this.comboBox_image_interval);
            this.tabPage2.Controls.Add(this.button16);
            this.tabPage2.Controls.Add(this.button13);
            this.tabPage2.Controls.Add(this.button18);
            this.tabPage2.Controls.Add(this.button15);
            this.tabPage2.Controls.Add(this.button17);
            this.tabPage2.Controls.Add(this.button14);
            this.tabPage2.Controls.Add(this.textBox_image_file);
            this.tabPage2.Controls.Add(this.label_image);
            this.tabPage2.Controls.Add(this.button_image_sel);
            this.tabPage2.Controls.Add(this.checkBox_image_save);
            this.tabPage2.Controls.Add(this.button_image_disp);
            this.tabPage2.Controls.Add(this.label16);
            this.tabPage2.Controls.Add(this.textBox_image_dst);
            this.tabPage2.Controls.Add(this.label_image_dst);
            this.tabPage2.Controls.Add(this.button_image_dst);
            this.tabPage2.Controls.Add(this.button10);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Controls.Add(this.label_image_interval);
            this.tabPage2.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.tabPage2.Location = new Point(4, 23);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new Size(518, 261);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "画 像";
            // 
            // label_image_icon_type
            // 
            this.label_image_icon_type.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label_image_icon_type.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_image_icon_type.Location = new Point(446, 160);
            this.label_image_icon_type.Name = "label_image_icon_type";
            this.label_image_icon_type.Size = new Size(66, 16);
            this.label_image_icon_type.TabIndex = 15;
            this.label_image_icon_type.Text = "アイコンの型";
            this.label_image_icon_type.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox_image_icon_type
            // 
            this.comboBox_image_icon_type.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.comboBox_image_icon_type.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_image_icon_type.FormattingEnabled = true;
            this.comboBox_image_icon_type.Items.AddRange(new object[] { "小さい", "大きい", "矢印付" });
            this.comboBox_image_icon_type.Location = new Point(382, 158);
            this.comboBox_image_icon_type.Name = "comboBox_image_icon_type";
            this.comboBox_image_icon_type.Size = new Size(60, 20);
            this.comboBox_image_icon_type.TabIndex = 14;
            this.comboBox_image_icon_type.SelectedIndexChanged += new EventHandler(this.comboBox_image_icon_type_SelectedIndexChanged);
            // 
            // checkBox_image_icon
            // 
            this.checkBox_image_icon.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.checkBox_image_icon.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_image_icon.FlatStyle = FlatStyle.System;
            this.checkBox_image_icon.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.checkBox_image_icon.Location = new Point(382, 179);
            this.checkBox_image_icon.Name = "checkBox_image_icon";
            this.checkBox_image_icon.Size = new Size(130, 25);
            this.checkBox_image_icon.TabIndex = 16;
            this.checkBox_image_icon.Text = "ファイルに関連付けられたアイコンを表示";
            this.checkBox_image_icon.UseVisualStyleBackColor = false;
            this.checkBox_image_icon.CheckedChanged += new EventHandler(this.checkBox_image_icon_CheckedChanged);
            // 
            // button12
            // 
            this.button12.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button12.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button12.FlatAppearance.BorderColor = Color.Black;
            this.button12.FlatStyle = FlatStyle.Flat;
            this.button12.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button12.ForeColor = Color.Gray;
            this.button12.Location = new Point(466, 48);
            this.button12.Name = "button12";
            this.button12.Size = new Size(40, 20);
            this.button12.TabIndex = 4;
            this.button12.Text = "右上";
            this.button12.TextAlign = ContentAlignment.TopCenter;
            this.button12.UseVisualStyleBackColor = false;
            this.button12.Click += new EventHandler(this.button12_Click);
            // 
            // button11
            // 
            this.button11.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button11.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button11.FlatAppearance.BorderColor = Color.Black;
            this.button11.FlatStyle = FlatStyle.Flat;
            this.button11.Font = new Font("ＭＳ ゴシック", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button11.ForeColor = Color.Gray;
            this.button11.Location = new Point(427, 48);
            this.button11.Name = "button11";
            this.button11.Size = new Size(40, 20);
            this.button11.TabIndex = 3;
            this.button11.TextAlign = ContentAlignment.TopCenter;
            this.button11.UseVisualStyleBackColor = false;
            this.button11.Click += new EventHandler(this.button11_Click);
            // 
            // comboBox_image_interval
            // 
            this.comboBox_image_interval.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.comboBox_image_interval.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_image_interval.Items.AddRange(new object[] { "", "3分", "5分", "10分", "20分", "30分", "毎正時" });
            this.comboBox_image_interval.Location = new Point(382, 113);
            this.comboBox_image_interval.Name = "comboBox_image_interval";
            this.comboBox_image_interval.Size = new Size(60, 20);
            this.comboBox_image_interval.TabIndex = 11;
            // 
            // button16
            // 
            this.button16.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button16.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button16.FlatAppearance.BorderColor = Color.Black;
            this.button16.FlatStyle = FlatStyle.Flat;
            this.button16.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button16.ForeColor = Color.Gray;
            this.button16.Location = new Point(388, 86);
            this.button16.Name = "button16";
            this.button16.Size = new Size(40, 20);
            this.button16.TabIndex = 8;
            this.button16.Text = "左下";
            this.button16.TextAlign = ContentAlignment.TopCenter;
            this.button16.UseVisualStyleBackColor = false;
            this.button16.Click += new EventHandler(this.button16_Click);
            // 
            // button13
            // 
            this.button13.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button13.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button13.FlatAppearance.BorderColor = Color.Black;
            this.button13.FlatStyle = FlatStyle.Flat;
            this.button13.Font = new Font("ＭＳ ゴシック", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button13.ForeColor = Color.Gray;
            this.button13.Location = new Point(388, 67);
            this.button13.Name = "button13";
            this.button13.Size = new Size(40, 20);
            this.button13.TabIndex = 5;
            this.button13.TextAlign = ContentAlignment.TopCenter;
            this.button13.UseVisualStyleBackColor = false;
            this.button13.Click += new EventHandler(this.button13_Click);
            // 
            // button18
            // 
            this.button18.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button18.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button18.FlatAppearance.BorderColor = Color.Black;
            this.button18.FlatStyle = FlatStyle.Flat;
            this.button18.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button18.ForeColor = Color.Gray;
            this.button18.Location = new Point(466, 86);
            this.button18.Name = "button18";
            this.button18.Size = new Size(40, 20);
            this.button18.TabIndex = 10;
            this.button18.Text = "右下";
            this.button18.TextAlign = ContentAlignment.TopCenter;
            this.button18.UseVisualStyleBackColor = false;
            this.button18.Click += new EventHandler(this.button18_Click);
            // 
            // button15
            // 
            this.button15.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button15.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button15.FlatAppearance.BorderColor = Color.Black;
            this.button15.FlatStyle = FlatStyle.Flat;
            this.button15.Font = new Font("ＭＳ ゴシック", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button15.ForeColor = Color.Gray;
            this.button15.Location = new Point(466, 67);
            this.button15.Name = "button15";
            this.button15.Size = new Size(40, 20);
            this.button15.TabIndex = 7;
            this.button15.TextAlign = ContentAlignment.TopCenter;
            this.button15.UseVisualStyleBackColor = false;
            this.button15.Click += new EventHandler(this.button15_Click);
            // 
            // button17
            // 
            this.button17.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button17.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button17.FlatAppearance.BorderColor = Color.Black;
            this.button17.FlatStyle = FlatStyle.Flat;
            this.button17.Font = new Font("ＭＳ ゴシック", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button17.ForeColor = Color.Gray;
            this.button17.Location = new Point(427, 86);
            this.button17.Name = "button17";
            this.button17.Size = new Size(40, 20);
            this.button17.TabIndex = 9;
            this.button17.TextAlign = ContentAlignment.TopCenter;
            this.button17.UseVisualStyleBackColor = false;
            this.button17.Click += new EventHandler(this.button17_Click);
            // 
            // button14
            // 
            this.button14.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button14.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button14.FlatAppearance.BorderColor = Color.Black;
            this.button14.FlatStyle = FlatStyle.Flat;
            this.button14.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button14.ForeColor = Color.Gray;
            this.button14.Location = new Point(427, 67);
            this.button14.Name = "button14";
            this.button14.Size = new Size(40, 20);
            this.button14.TabIndex = 6;
            this.button14.Text = "中央";
            this.button14.TextAlign = ContentAlignment.TopCenter;
            this.button14.UseVisualStyleBackColor = false;
            this.button14.Click += new EventHandler(this.button14_Click);
            // 
            // textBox_image_file
            // 
            this.textBox_image_file.AllowDrop = true;
            this.textBox_image_file.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox_image_file.BackColor = Color.FromKnownColor(KnownColor.Window);
            this.textBox_image_file.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBox_image_file.Location = new Point(52, 233);
            this.textBox_image_file.Name = "textBox_image_file";
            this.textBox_image_file.Size = new Size(372, 19);
            this.textBox_image_file.TabIndex = 21;
            this.textBox_image_file.TextChanged += new EventHandler(this.textBox_image_file_TextChanged);
            this.textBox_image_file.DragDrop += new DragEventHandler(this.textBox_DragDrop);
            this.textBox_image_file.DragEnter += new DragEventHandler(this.textBox_DragEnter);
            this.textBox_image_file.KeyDown += new KeyEventHandler(this.textBox_image_file_KeyDown);
            // 
            // label_image
            // 
            this.label_image.AllowDrop = true;
            this.label_image.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.label_image.BackColor = Color.Lavender;
            this.label_image.BorderStyle = BorderStyle.FixedSingle;
            this.label_image.Font = new Font("MS UI Gothic", 15.75f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label_image.ForeColor = Color.FromArgb(255, 128, 128);
            this.label_image.Location = new Point(4, 4);
            this.label_image.Name = "label_image";
            this.label_image.Size = new Size(372, 200);
            this.label_image.TabIndex = 0;
            this.label_image.Text = "表示準備中";
            this.label_image.TextAlign = ContentAlignment.MiddleCenter;
            this.label_image.DragDrop += new DragEventHandler(this.label_image_DragDrop);
            this.label_image.DragEnter += new DragEventHandler(this.label_image_DragEnter);
            // 
            // button_image_sel
            // 
            this.button_image_sel.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.button_image_sel.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_image_sel.FlatStyle = FlatStyle.System;
            this.button_image_sel.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_image_sel.Location = new Point(428, 233);
            this.button_image_sel.Name = "button_image_sel";
            this.button_image_sel.Size = new Size(40, 21);
            this.button_image_sel.TabIndex = 22;
            this.button_image_sel.Text = "参照";
            this.button_image_sel.UseVisualStyleBackColor = false;
            this.button_image_sel.Click += new EventHandler(this.button_image_sel_Click);
            // 
            // checkBox_image_save
            // 
            this.checkBox_image_save.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.checkBox_image_save.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_image_save.FlatStyle = FlatStyle.System;
            this.checkBox_image_save.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.checkBox_image_save.Location = new Point(382, 138);
            this.checkBox_image_save.Name = "checkBox_image_save";
            this.checkBox_image_save.Size = new Size(130, 16);
            this.checkBox_image_save.TabIndex = 13;
            this.checkBox_image_save.Text = "ネット画像保存＠起動";
            this.checkBox_image_save.UseVisualStyleBackColor = false;
            this.checkBox_image_save.CheckedChanged += new EventHandler(this.checkBox_image_save_CheckedChanged);
            // 
            // button_image_disp
            // 
            this.button_image_disp.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.button_image_disp.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_image_disp.FlatStyle = FlatStyle.System;
            this.button_image_disp.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_image_disp.Location = new Point(472, 233);
            this.button_image_disp.Name = "button_image_disp";
            this.button_image_disp.Size = new Size(40, 21);
            this.button_image_disp.TabIndex = 23;
            this.button_image_disp.Text = "表示";
            this.button_image_disp.UseVisualStyleBackColor = false;
            this.button_image_disp.Click += new EventHandler(this.button_image_disp_Click);
            // 
            // label16
            // 
            this.label16.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Left));
            this.label16.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label16.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label16.Location = new Point(6, 233);
            this.label16.Name = "label16";
            this.label16.Size = new Size(46, 20);
            this.label16.TabIndex = 20;
            this.label16.Text = "画像名";
            this.label16.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // textBox_image_dst
            // 
            this.textBox_image_dst.AllowDrop = true;
            this.textBox_image_dst.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textBox_image_dst.BackColor = Color.FromKnownColor(KnownColor.Window);
            this.textBox_image_dst.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBox_image_dst.Location = new Point(52, 208);
            this.textBox_image_dst.Name = "textBox_image_dst";
            this.textBox_image_dst.Size = new Size(372, 19);
            this.textBox_image_dst.TabIndex = 18;
            this.textBox_image_dst.DragDrop += new DragEventHandler(this.textBox_DragDrop);
            this.textBox_image_dst.DragEnter += new DragEventHandler(this.textBox_DragEnter);
            // 
            // button_image_dst
            // 
            this.button_image_dst.Anchor = ((AnchorStyles)(AnchorStyles.Bottom | AnchorStyles.Right));
            this.button_image_dst.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_image_dst.FlatStyle = FlatStyle.System;
            this.button_image_dst.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_image_dst.Location = new Point(428, 208);
            this.button_image_dst.Name = "button_image_dst";
            this.button_image_dst.Size = new Size(40, 21);
            this.button_image_dst.TabIndex = 19;
            this.button_image_dst.Text = "参照";
            this.button_image_dst.UseVisualStyleBackColor = false;
            this.button_image_dst.Click += new EventHandler(this.button_image_dst_Click);
            // 
            // button10
            // 
            this.button10.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.button10.BackColor = Color.FromKnownColor(KnownColor.ControlLight);
            this.button10.FlatAppearance.BorderColor = Color.Black;
            this.button10.FlatStyle = FlatStyle.Flat;
            this.button10.Font = new Font("MS UI Gothic", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button10.ForeColor = Color.Gray;
            this.button10.Location = new Point(388, 48);
            this.button10.Name = "button10";
            this.button10.Size = new Size(40, 20);
            this.button10.TabIndex = 2;
            this.button10.Text = "左上";
            this.button10.TextAlign = ContentAlignment.TopCenter;
            this.button10.UseVisualStyleBackColor = false;
            this.button10.Click += new EventHandler(this.button10_Click);
            // 
            // label_image_interval
            // 
            this.label_image_interval.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label_image_interval.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label_image_interval.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_image_interval.Location = new Point(444, 112);
            this.label_image_interval.Name = "label_image_interval";
            this.label_image_interval.Size = new Size(70, 24);
            this.label_image_interval.TabIndex = 12;
            this.label_image_interval.Text = "ネット画像の再表示頻度";
            this.label_image_interval.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.tabPage5.Controls.Add(this.groupBox4);
            this.tabPage5.Controls.Add(this.groupBox1);
            this.tabPage5.Location = new Point(4, 23);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new Size(518, 261);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "表 示";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.checkBox_hide_start);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label_opacity);
            this.groupBox4.Controls.Add(this.trackBar1);
            this.groupBox4.Controls.Add(this.checkBox_top_most);
            this.groupBox4.Controls.Add(this.comboBox_margin);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.FlatStyle = FlatStyle.System;
            this.groupBox4.Location = new Point(8, 172);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new Size(504, 72);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "その他";
            // 
            // checkBox_hide_start
            // 
            this.checkBox_hide_start.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_hide_start.FlatStyle = FlatStyle.System;
            this.checkBox_hide_start.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.checkBox_hide_start.Location = new Point(150, 16);
            this.checkBox_hide_start.Name = "checkBox_hide_start";
            this.checkBox_hide_start.Size = new Size(98, 19);
            this.checkBox_hide_start.TabIndex = 2;
            this.checkBox_hide_start.Text = "起動時に隠す";
            this.checkBox_hide_start.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_hide_start.UseVisualStyleBackColor = false;
            // 
            // label2
            // 
            this.label2.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label2.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label2.Location = new Point(412, 20);
            this.label2.Name = "label2";
            this.label2.Size = new Size(56, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "不透明度";
            this.label2.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_opacity
            // 
            this.label_opacity.BackColor = Color.FromArgb(192, 255, 255);
            this.label_opacity.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_opacity.Location = new Point(412, 38);
            this.label_opacity.Name = "label_opacity";
            this.label_opacity.Size = new Size(52, 17);
            this.label_opacity.TabIndex = 7;
            this.label_opacity.Text = "100 %";
            this.label_opacity.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.BackColor = Color.LightGray;
            this.trackBar1.Location = new Point(276, 16);
            this.trackBar1.Maximum = 20;
            this.trackBar1.Minimum = 1;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new Size(132, 45);
            this.trackBar1.TabIndex = 4;
            this.trackBar1.Value = 10;
            this.trackBar1.Scroll += new EventHandler(this.trackBar1_Scroll);
            // 
            // checkBox_top_most
            // 
            this.checkBox_top_most.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_top_most.FlatStyle = FlatStyle.System;
            this.checkBox_top_most.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.checkBox_top_most.Location = new Point(150, 40);
            this.checkBox_top_most.Name = "checkBox_top_most";
            this.checkBox_top_most.Size = new Size(98, 19);
            this.checkBox_top_most.TabIndex = 3;
            this.checkBox_top_most.Text = "最前面に表示";
            this.checkBox_top_most.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_top_most.UseVisualStyleBackColor = false;
            // 
            // label11
            // 
            this.label11.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label11.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label11.Location = new Point(44, 28);
            this.label11.Name = "label11";
            this.label11.Size = new Size(40, 20);
            this.label11.TabIndex = 0;
            this.label11.Text = "枠幅";
            this.label11.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBox_icon_img_hide);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Controls.Add(this.numericUpDown_X);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.numericUpDown_Y);
            this.groupBox1.Controls.Add(this.numericUpDown_W);
            this.groupBox1.Controls.Add(this.numericUpDown_H);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label18);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.button_fit_image);
            this.groupBox1.Controls.Add(this.numericUpDown_mag);
            this.groupBox1.Controls.Add(this.label22);
            this.groupBox1.Controls.Add(this.label23);
            this.groupBox1.Controls.Add(this.button_fit_image_inv);
            this.groupBox1.Controls.Add(this.button_mag_reset);
            this.groupBox1.FlatStyle = FlatStyle.System;
            this.groupBox1.Location = new Point(8, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(504, 148);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "位置と大きさ";
            // 
            // checkBox_icon_img_hide
            // 
            this.checkBox_icon_img_hide.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_icon_img_hide.FlatStyle = FlatStyle.System;
            this.checkBox_icon_img_hide.Location = new Point(246, 116);
            this.checkBox_icon_img_hide.Name = "checkBox_icon_img_hide";
            this.checkBox_icon_img_hide.Size = new Size(190, 19);
            this.checkBox_icon_img_hide.TabIndex = 15;
            this.checkBox_icon_img_hide.Text = "アイコン時には 画像を表示しない";
            this.checkBox_icon_img_hide.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_icon_img_hide.UseVisualStyleBackColor = false;
            // 
            // label20
            // 
            this.label20.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label20.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label20.Location = new Point(84, 52);
            this.label20.Name = "label20";
            this.label20.Size = new Size(52, 20);
            this.label20.TabIndex = 2;
            this.label20.Text = "Y位置";
            this.label20.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_X
            // 
            this.numericUpDown_X.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.numericUpDown_X.Location = new Point(136, 20);
            this.numericUpDown_X.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDown_X.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.numericUpDown_X.Name = "numericUpDown_X";
            this.numericUpDown_X.Size = new Size(60, 20);
            this.numericUpDown_X.TabIndex = 1;
            this.numericUpDown_X.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_X.Click += new EventHandler(this.apply_Click);
            this.numericUpDown_X.KeyDown += new KeyEventHandler(this.apply_KeyDown);
            // 
            // label19
            // 
            this.label19.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label19.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label19.Location = new Point(84, 20);
            this.label19.Name = "label19";
            this.label19.Size = new Size(52, 20);
            this.label19.TabIndex = 0;
            this.label19.Text = "X位置";
            this.label19.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // numericUpDown_Y
            // 
            this.numericUpDown_Y.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.numericUpDown_Y.Location = new Point(136, 52);
            this.numericUpDown_Y.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDown_Y.Minimum = new decimal(new int[] { 9999, 0, 0, -2147483648 });
            this.numericUpDown_Y.Name = "numericUpDown_Y";
            this.numericUpDown_Y.Size = new Size(60, 20);
            this.numericUpDown_Y.TabIndex = 3;
            this.numericUpDown_Y.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_Y.Click += new EventHandler(this.apply_Click);
            this.numericUpDown_Y.KeyDown += new KeyEventHandler(this.apply_KeyDown);
            // 
            // numericUpDown_W
            // 
            this.numericUpDown_W.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.numericUpDown_W.Location = new Point(136, 84);
            this.numericUpDown_W.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDown_W.Name = "numericUpDown_W";
            this.numericUpDown_W.Size = new Size(60, 20);
            this.numericUpDown_W.TabIndex = 5;
            this.numericUpDown_W.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_W.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_W.Click += new EventHandler(this.apply_Click);
            this.numericUpDown_W.KeyDown += new KeyEventHandler(this.apply_KeyDown);
            // 
            // numericUpDown_H
            // 
            this.numericUpDown_H.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.numericUpDown_H.Location = new Point(136, 116);
            this.numericUpDown_H.Maximum = new decimal(new int[] { 9999, 0, 0, 0 });
            this.numericUpDown_H.Name = "numericUpDown_H";
            this.numericUpDown_H.Size = new Size(60, 20);
            this.numericUpDown_H.TabIndex = 7;
            this.numericUpDown_H.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_H.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericUpDown_H.Click += new EventHandler(this.apply_Click);
            this.numericUpDown_H.KeyDown += new KeyEventHandler(this.apply_KeyDown);
            // 
            // label18
            // 
            this.label18.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label18.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label18.Location = new Point(84, 84);
            this.label18.Name = "label18";
            this.label18.Size = new Size(52, 20);
            this.label18.TabIndex = 4;
            this.label18.Text = "横 幅";
            this.label18.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button_fit_image
            // 
            this.button_fit_image.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_fit_image.FlatStyle = FlatStyle.System;
            this.button_fit_image.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_fit_image.Location = new Point(400, 19);
            this.button_fit_image.Name = "button_fit_image";
            this.button_fit_image.Size = new Size(48, 21);
            this.button_fit_image.TabIndex = 9;
            this.button_fit_image.Text = "実行";
            this.button_fit_image.UseVisualStyleBackColor = false;
            this.button_fit_image.Click += new EventHandler(this.button_fit_image_Click);
            // 
            // numericUpDown_mag
            // 
            this.numericUpDown_mag.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.numericUpDown_mag.Location = new Point(342, 84);
            this.numericUpDown_mag.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown_mag.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_mag.Name = "numericUpDown_mag";
            this.numericUpDown_mag.Size = new Size(50, 20);
            this.numericUpDown_mag.TabIndex = 13;
            this.numericUpDown_mag.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_mag.Value = new decimal(new int[] { 50, 0, 0, 0 });
            this.numericUpDown_mag.Click += new EventHandler(this.apply_Click);
            this.numericUpDown_mag.KeyDown += new KeyEventHandler(this.apply_KeyDown);
            // 
            // button_fit_image_inv
            // 
            this.button_fit_image_inv.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_fit_image_inv.FlatStyle = FlatStyle.System;
            this.button_fit_image_inv.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_fit_image_inv.Location = new Point(400, 51);
            this.button_fit_image_inv.Name = "button_fit_image_inv";
            this.button_fit_image_inv.Size = new Size(48, 21);
            this.button_fit_image_inv.TabIndex = 11;
            this.button_fit_image_inv.Text = "実行";
            this.button_fit_image_inv.UseVisualStyleBackColor = false;
            this.button_fit_image_inv.Click += new EventHandler(this.button_fit_image_inv_Click);
            // 
            // button_mag_reset
            // 
            this.button_mag_reset.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_mag_reset.FlatStyle = FlatStyle.System;
            this.button_mag_reset.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_mag_reset.Location = new Point(400, 83);
            this.button_mag_reset.Name = "button_mag_reset";
            this.button_mag_reset.Size = new Size(48, 21);
            this.button_mag_reset.TabIndex = 14;
            this.button_mag_reset.Text = "100%";
            this.button_mag_reset.UseVisualStyleBackColor = false;
            this.button_mag_reset.Click += new EventHandler(this.button_mag_reset_Click);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.tabPage4.Controls.Add(this.label_timer_done);
            this.tabPage4.Controls.Add(this.label_time_now);
            this.tabPage4.Controls.Add(this.groupBox_timer_time);
            this.tabPage4.Controls.Add(this.checkBox_timer_enable);
            this.tabPage4.Controls.Add(this.groupBox_timer_action);
            this.tabPage4.Controls.Add(this.groupBox_timer_date);
            this.tabPage4.Controls.Add(this.label_act_time);
            this.tabPage4.Location = new Point(4, 23);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new Size(518, 261);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "タイマ";
            // 
            // label_timer_done
            // 
            this.label_timer_done.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.label_timer_done.AutoSize = true;
            this.label_timer_done.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label_timer_done.Font = new Font("ＭＳ ゴシック", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 128);
            this.label_timer_done.ForeColor = Color.DeepPink;
            this.label_timer_done.Location = new Point(419, 19);
            this.label_timer_done.Name = "label_timer_done";
            this.label_timer_done.Size = new Size(75, 15);
            this.label_timer_done.TabIndex = 3;
            this.label_timer_done.Text = "実行完了";
            this.label_timer_done.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label_time_now
            // 
            this.label_time_now.AutoSize = true;
            this.label_time_now.BackColor = Color.FromArgb(64, 64, 64);
            this.label_time_now.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_time_now.ForeColor = Color.Lime;
            this.label_time_now.Location = new Point(13, 6);
            this.label_time_now.Name = "label_time_now";
            this.label_time_now.Padding = new Padding(0, 1, 0, 0);
            this.label_time_now.Size = new Size(143, 13);
            this.label_time_now.TabIndex = 0;
            this.label_time_now.Text = "現在 12月23日(土) 12:34";
            this.label_time_now.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // groupBox_timer_time
            // 
            this.groupBox_timer_time.Controls.Add(this.tabControl_time);
            this.groupBox_timer_time.FlatStyle = FlatStyle.System;
            this.groupBox_timer_time.Location = new Point(280, 36);
            this.groupBox_timer_time.Name = "groupBox_timer_time";
            this.groupBox_timer_time.Size = new Size(230, 97);
            this.groupBox_timer_time.TabIndex = 5;
            this.groupBox_timer_time.TabStop = false;
            this.groupBox_timer_time.Text = "2. 時刻の指定";
            // 
            // tabControl_time
            // 
            this.tabControl_time.Appearance = TabAppearance.Buttons;
            this.tabControl_time.Controls.Add(this.tabPage_time_absolute);
            this.tabControl_time.Controls.Add(this.tabPage_time_interval);
            this.tabControl_time.ItemSize = new Size(93, 20);
            this.tabControl_time.Location = new Point(18, 16);
            this.tabControl_time.Name = "tabControl_time";
            this.tabControl_time.SelectedIndex = 0;
            this.tabControl_time.Size = new Size(194, 80);
            this.tabControl_time.SizeMode = TabSizeMode.Fixed;
            this.tabControl_time.TabIndex = 0;
            // 
            // tabPage_time_absolute
            // 
            this.tabPage_time_absolute.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_time_absolute.Controls.Add(this.button_set_time_add1);
            this.tabPage_time_absolute.Controls.Add(this.button_set_time_sub1);
            this.tabPage_time_absolute.Controls.Add(this.button_set_now_time);
            this.tabPage_time_absolute.Controls.Add(this.comboBox_time_H);
            this.tabPage_time_absolute.Controls.Add(this.comboBox_time_M);
            this.tabPage_time_absolute.Controls.Add(this.label_time_H);
            this.tabPage_time_absolute.Controls.Add(this.label_time_M);
            this.tabPage_time_absolute.Location = new Point(4, 24);
            this.tabPage_time_absolute.Name = "tabPage_time_absolute";
            this.tabPage_time_absolute.Size = new Size(186, 52);
            this.tabPage_time_absolute.TabIndex = 0;
            this.tabPage_time_absolute.Text = "1日1回";
            // 
            // button_set_time_add1
            // 
            this.button_set_time_add1.FlatStyle = FlatStyle.System;
            this.button_set_time_add1.Location = new Point(148, 26);
            this.button_set_time_add1.Name = "button_set_time_add1";
            this.button_set_time_add1.Size = new Size(34, 20);
            this.button_set_time_add1.TabIndex = 6;
            this.button_set_time_add1.Text = "+1分";
            this.button_set_time_add1.UseVisualStyleBackColor = true;
            this.button_set_time_add1.Click += new EventHandler(this.button_set_time_add1_Click);
            // 
            // button_set_time_sub1
            // 
            this.button_set_time_sub1.FlatStyle = FlatStyle.System;
            this.button_set_time_sub1.Location = new Point(112, 26);
            this.button_set_time_sub1.Name = "button_set_time_sub1";
            this.button_set_time_sub1.Size = new Size(34, 20);
            this.button_set_time_sub1.TabIndex = 5;
            this.button_set_time_sub1.Text = "-1分";
            this.button_set_time_sub1.UseVisualStyleBackColor = true;
            this.button_set_time_sub1.Click += new EventHandler(this.button_set_time_sub1_Click);
            // 
            // button_set_now_time
            // 
            this.button_set_now_time.FlatStyle = FlatStyle.System;
            this.button_set_now_time.Location = new Point(112, 4);
            this.button_set_now_time.Name = "button_set_now_time";
            this.button_set_now_time.Size = new Size(70, 20);
            this.button_set_now_time.TabIndex = 4;
            this.button_set_now_time.Text = "現時刻";
            this.button_set_now_time.UseVisualStyleBackColor = true;
            this.button_set_now_time.Click += new EventHandler(this.button_set_now_time_Click);
            // 
            // comboBox_time_H
            // 
            this.comboBox_time_H.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_time_H.Items.AddRange(new object[] { 
                "00", "01", "02", "03", "04", "05", "06", "07", "08", "09", "10", "11", "12", "13", "14", "15", 
                "16", "17", "18", "19", "20", "21", "22", "23"
             });
            this.comboBox_time_H.Location = new Point(6, 25);
            this.comboBox_time_H.MaxDropDownItems = 24;
            this.comboBox_time_H.Name = "comboBox_time_H";
            this.comboBox_time_H.Size = new Size(40, 20);
            this.comboBox_time_H.TabIndex = 2;
            // 
            // comboBox_time_M
            // 
            this.comboBox_time_M.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_time_M.Items.AddRange(new object[] { "00", "10", "20", "30", "40", "50" });
            this.comboBox_time_M.Location = new Point(58, 25);
            this.comboBox_time_M.MaxDropDownItems = 16;
            this.comboBox_time_M.Name = "comboBox_time_M";
            this.comboBox_time_M.Size = new Size(40, 20);
            this.comboBox_time_M.TabIndex = 3;
            // 
            // label_time_H
            // 
            this.label_time_H.AutoSize = true;
            this.label_time_H.BackColor = Color.FromArgb(224, 224, 224);
            this.label_time_H.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_time_H.Location = new Point(12, 9);
            this.label_time_H.Name = "label_time_H";
            this.label_time_H.Size = new Size(17, 12);
            this.label_time_H.TabIndex = 0;
            this.label_time_H.Text = "時";
            // 
            // label_time_M
            // 
            this.label_time_M.AutoSize = true;
            this.label_time_M.BackColor = Color.FromArgb(224, 224, 224);
            this.label_time_M.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_time_M.Location = new Point(64, 9);
            this.label_time_M.Name = "label_time_M";
            this.label_time_M.Size = new Size(17, 12);
            this.label_time_M.TabIndex = 1;
            this.label_time_M.Text = "分";
            // 
            // tabPage_time_interval
            // 
            this.tabPage_time_interval.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_time_interval.Controls.Add(this.label30);
            this.tabPage_time_interval.Controls.Add(this.comboBox_time_I);
            this.tabPage_time_interval.Location = new Point(4, 24);
            this.tabPage_time_interval.Name = "tabPage_time_interval";
            this.tabPage_time_interval.Size = new Size(186, 52);
            this.tabPage_time_interval.TabIndex = 1;
            this.tabPage_time_interval.Text = "周 期";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new Point(119, 29);
            this.label30.Name = "label30";
            this.label30.Size = new Size(17, 12);
            this.label30.TabIndex = 3;
            this.label30.Text = "毎";
            // 
            // comboBox_time_I
            // 
            this.comboBox_time_I.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_time_I.Items.AddRange(new object[] { "1分", "2分", "3分", "5分", "10分", "20分", "30分", "1時間", "2時間", "3時間", "4時間", "6時間", "8時間", "12時間" });
            this.comboBox_time_I.Location = new Point(55, 25);
            this.comboBox_time_I.MaxDropDownItems = 20;
            this.comboBox_time_I.Name = "comboBox_time_I";
            this.comboBox_time_I.Size = new Size(60, 20);
            this.comboBox_time_I.TabIndex = 2;
            // 
            // checkBox_timer_enable
            // 
            this.checkBox_timer_enable.BackColor = Color.FromArgb(255, 255, 192);
            this.checkBox_timer_enable.FlatStyle = FlatStyle.System;
            this.checkBox_timer_enable.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.checkBox_timer_enable.Location = new Point(198, 7);
            this.checkBox_timer_enable.Name = "checkBox_timer_enable";
            this.checkBox_timer_enable.Padding = new Padding(3);
            this.checkBox_timer_enable.Size = new Size(130, 19);
            this.checkBox_timer_enable.TabIndex = 1;
            this.checkBox_timer_enable.Text = "タイマ機能を使う　";
            this.checkBox_timer_enable.TextAlign = ContentAlignment.MiddleCenter;
            this.checkBox_timer_enable.UseVisualStyleBackColor = false;
            this.checkBox_timer_enable.CheckedChanged += new EventHandler(this.checkBox_timer_enable_CheckedChanged);
            // 
            // groupBox_timer_action
            // 
            this.groupBox_timer_action.Controls.Add(this.linkLabel_sound);
            this.groupBox_timer_action.Controls.Add(this.radioButton_t_win_size_hide);
            this.groupBox_timer_action.Controls.Add(this.radioButton_t_win_size_max);
            this.groupBox_timer_action.Controls.Add(this.checkBox_timer_late_enable);
            this.groupBox_timer_action.Controls.Add(this.checkBox_timer_blink_enable);
            this.groupBox_timer_action.Controls.Add(this.radioButton_t_win_size_min);
            this.groupBox_timer_action.Controls.Add(this.checkBox_timer_message_enable);
            this.groupBox_timer_action.Controls.Add(this.textBox_timer_app_arg);
            this.groupBox_timer_action.Controls.Add(this.radioButton_t_win_size_normal);
            this.groupBox_timer_action.Controls.Add(this.button_timer_sound_play);
            this.groupBox_timer_action.Controls.Add(this.button_timer_app_arg_sel);
            this.groupBox_timer_action.Controls.Add(this.button_command_help2);
            this.groupBox_timer_action.Controls.Add(this.button_timer_app_sel);
            this.groupBox_timer_action.Controls.Add(this.label_t_win_size);
            this.groupBox_timer_action.Controls.Add(this.textBox_timer_app);
            this.groupBox_timer_action.Controls.Add(this.label13);
            this.groupBox_timer_action.Controls.Add(this.label12);
            this.groupBox_timer_action.FlatStyle = FlatStyle.System;
            this.groupBox_timer_action.Location = new Point(8, 138);
            this.groupBox_timer_action.Name = "groupBox_timer_action";
            this.groupBox_timer_action.Size = new Size(502, 114);
            this.groupBox_timer_action.TabIndex = 6;
            this.groupBox_timer_action.TabStop = false;
            this.groupBox_timer_action.Text = "3. アクション";
            // 
            // linkLabel_sound
            // 
            this.linkLabel_sound.AutoSize = true;
            this.linkLabel_sound.Location = new Point(412, 92);
            this.linkLabel_sound.Name = "linkLabel_sound";
            this.linkLabel_sound.Size = new Size(66, 12);
            this.linkLabel_sound.TabIndex = 16;
            this.linkLabel_sound.TabStop = true;
            this.linkLabel_sound.Text = "サウンド設定";
            this.linkLabel_sound.VisitedLinkColor = Color.Blue;
            this.linkLabel_sound.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_sound_LinkClicked);
            // 
            // radioButton_t_win_size_hide
            // 
            this.radioButton_t_win_size_hide.AutoSize = true;
            this.radioButton_t_win_size_hide.BackColor = Color.FromArgb(224, 224, 224);
            this.radioButton_t_win_size_hide.Location = new Point(340, 90);
            this.radioButton_t_win_size_hide.Name = "radioButton_t_win_size_hide";
            this.radioButton_t_win_size_hide.Size = new Size(59, 16);
            this.radioButton_t_win_size_hide.TabIndex = 15;
            this.radioButton_t_win_size_hide.Text = "非表示";
            this.radioButton_t_win_size_hide.UseVisualStyleBackColor = false;
            // 
            // radioButton_t_win_size_max
            // 
            this.radioButton_t_win_size_max.AutoSize = true;
            this.radioButton_t_win_size_max.BackColor = Color.FromArgb(224, 224, 224);
            this.radioButton_t_win_size_max.Location = new Point(274, 90);
            this.radioButton_t_win_size_max.Name = "radioButton_t_win_size_max";
            this.radioButton_t_win_size_max.Size = new Size(59, 16);
            this.radioButton_t_win_size_max.TabIndex = 14;
            this.radioButton_t_win_size_max.Text = "最大化";
            this.radioButton_t_win_size_max.UseVisualStyleBackColor = false;
            // 
            // checkBox_timer_late_enable
            // 
            this.checkBox_timer_late_enable.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_timer_late_enable.FlatStyle = FlatStyle.System;
            this.checkBox_timer_late_enable.Location = new Point(324, 15);
            this.checkBox_timer_late_enable.Name = "checkBox_timer_late_enable";
            this.checkBox_timer_late_enable.Size = new Size(126, 16);
            this.checkBox_timer_late_enable.TabIndex = 2;
            this.checkBox_timer_late_enable.Text = "遅刻でも実行＠起動";
            this.checkBox_timer_late_enable.UseVisualStyleBackColor = false;
            // 
            // checkBox_timer_blink_enable
            // 
            this.checkBox_timer_blink_enable.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_timer_blink_enable.FlatStyle = FlatStyle.System;
            this.checkBox_timer_blink_enable.Location = new Point(200, 15);
            this.checkBox_timer_blink_enable.Name = "checkBox_timer_blink_enable";
            this.checkBox_timer_blink_enable.Size = new Size(116, 16);
            this.checkBox_timer_blink_enable.TabIndex = 1;
            this.checkBox_timer_blink_enable.Text = "小窓を点滅モードに";
            this.checkBox_timer_blink_enable.UseVisualStyleBackColor = false;
            // 
            // radioButton_t_win_size_min
            // 
            this.radioButton_t_win_size_min.AutoSize = true;
            this.radioButton_t_win_size_min.BackColor = Color.FromArgb(224, 224, 224);
            this.radioButton_t_win_size_min.Location = new Point(208, 90);
            this.radioButton_t_win_size_min.Name = "radioButton_t_win_size_min";
            this.radioButton_t_win_size_min.Size = new Size(59, 16);
            this.radioButton_t_win_size_min.TabIndex = 13;
            this.radioButton_t_win_size_min.Text = "最小化";
            this.radioButton_t_win_size_min.UseVisualStyleBackColor = false;
            // 
            // checkBox_timer_message_enable
            // 
            this.checkBox_timer_message_enable.BackColor = Color.FromArgb(224, 224, 224);
            this.checkBox_timer_message_enable.FlatStyle = FlatStyle.System;
            this.checkBox_timer_message_enable.Location = new Point(58, 15);
            this.checkBox_timer_message_enable.Name = "checkBox_timer_message_enable";
            this.checkBox_timer_message_enable.Size = new Size(134, 16);
            this.checkBox_timer_message_enable.TabIndex = 0;
            this.checkBox_timer_message_enable.Text = "メッセージボックスを表示";
            this.checkBox_timer_message_enable.UseVisualStyleBackColor = false;
            // 
            // textBox_timer_app_arg
            // 
            this.textBox_timer_app_arg.AllowDrop = true;
            this.textBox_timer_app_arg.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBox_timer_app_arg.Location = new Point(58, 63);
            this.textBox_timer_app_arg.Name = "textBox_timer_app_arg";
            this.textBox_timer_app_arg.Size = new Size(350, 19);
            this.textBox_timer_app_arg.TabIndex = 8;
            this.textBox_timer_app_arg.TextChanged += new EventHandler(this.textBox_timer_app_arg_TextChanged);
            this.textBox_timer_app_arg.DragDrop += new DragEventHandler(this.textBox_timer_app_arg_DragDrop);
            this.textBox_timer_app_arg.DragEnter += new DragEventHandler(this.textBox_timer_app_arg_DragEnter);
            // 
            // radioButton_t_win_size_normal
            // 
            this.radioButton_t_win_size_normal.AutoSize = true;
            this.radioButton_t_win_size_normal.BackColor = Color.FromArgb(224, 224, 224);
            this.radioButton_t_win_size_normal.Checked = true;
            this.radioButton_t_win_size_normal.Location = new Point(126, 90);
            this.radioButton_t_win_size_normal.Name = "radioButton_t_win_size_normal";
            this.radioButton_t_win_size_normal.Size = new Size(76, 16);
            this.radioButton_t_win_size_normal.TabIndex = 12;
            this.radioButton_t_win_size_normal.TabStop = true;
            this.radioButton_t_win_size_normal.Text = "通常サイズ";
            this.radioButton_t_win_size_normal.UseVisualStyleBackColor = false;
            // 
            // button_timer_sound_play
            // 
            this.button_timer_sound_play.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_timer_sound_play.FlatStyle = FlatStyle.System;
            this.button_timer_sound_play.Location = new Point(456, 63);
            this.button_timer_sound_play.Name = "button_timer_sound_play";
            this.button_timer_sound_play.Size = new Size(40, 21);
            this.button_timer_sound_play.TabIndex = 10;
            this.button_timer_sound_play.Text = "再生";
            this.button_timer_sound_play.UseVisualStyleBackColor = false;
            this.button_timer_sound_play.Visible = false;
            this.button_timer_sound_play.Click += new EventHandler(this.button_timer_sound_play_Click);
            // 
            // button_command_help2
            // 
            this.button_command_help2.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_command_help2.FlatStyle = FlatStyle.System;
            this.button_command_help2.Location = new Point(456, 38);
            this.button_command_help2.Name = "button_command_help2";
            this.button_command_help2.Size = new Size(40, 21);
            this.button_command_help2.TabIndex = 6;
            this.button_command_help2.Text = "HELP";
            this.button_command_help2.UseVisualStyleBackColor = false;
            this.button_command_help2.Click += new EventHandler(this.button_command_help_Click);
            // 
            // button_timer_app_sel
            // 
            this.button_timer_app_sel.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_timer_app_sel.FlatStyle = FlatStyle.System;
            this.button_timer_app_sel.Location = new Point(412, 38);
            this.button_timer_app_sel.Name = "button_timer_app_sel";
            this.button_timer_app_sel.Size = new Size(40, 21);
            this.button_timer_app_sel.TabIndex = 5;
            this.button_timer_app_sel.Text = "参照";
            this.button_timer_app_sel.UseVisualStyleBackColor = false;
            this.button_timer_app_sel.Click += new EventHandler(this.button_timer_app_sel_Click);
            // 
            // label_t_win_size
            // 
            this.label_t_win_size.BackColor = Color.FromArgb(224, 224, 224);
            this.label_t_win_size.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_t_win_size.Location = new Point(58, 89);
            this.label_t_win_size.Name = "label_t_win_size";
            this.label_t_win_size.Size = new Size(350, 19);
            this.label_t_win_size.TabIndex = 11;
            this.label_t_win_size.Text = "　ウィンドウ";
            this.label_t_win_size.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // textBox_timer_app
            // 
            this.textBox_timer_app.AllowDrop = true;
            this.textBox_timer_app.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBox_timer_app.Location = new Point(58, 38);
            this.textBox_timer_app.Name = "textBox_timer_app";
            this.textBox_timer_app.Size = new Size(350, 19);
            this.textBox_timer_app.TabIndex = 4;
            this.textBox_timer_app.TextChanged += new EventHandler(this.textBox_timer_app_TextChanged);
            this.textBox_timer_app.DragDrop += new DragEventHandler(this.textBox_timer_app_DragDrop);
            this.textBox_timer_app.DragEnter += new DragEventHandler(this.textBox_timer_app_DragEnter);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label13.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label13.Location = new Point(27, 66);
            this.label13.Name = "label13";
            this.label13.Size = new Size(29, 12);
            this.label13.TabIndex = 7;
            this.label13.Text = "引数";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label12.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label12.Location = new Point(14, 41);
            this.label12.Name = "label12";
            this.label12.Size = new Size(42, 12);
            this.label12.TabIndex = 3;
            this.label12.Text = "アプリ名";
            // 
            // groupBox_timer_date
            // 
            this.groupBox_timer_date.Controls.Add(this.tabControl_date);
            this.groupBox_timer_date.FlatStyle = FlatStyle.System;
            this.groupBox_timer_date.Location = new Point(8, 36);
            this.groupBox_timer_date.Name = "groupBox_timer_date";
            this.groupBox_timer_date.Size = new Size(254, 97);
            this.groupBox_timer_date.TabIndex = 4;
            this.groupBox_timer_date.TabStop = false;
            this.groupBox_timer_date.Text = "1. 日付の指定";
            // 
            // tabControl_date
            // 
            this.tabControl_date.Appearance = TabAppearance.Buttons;
            this.tabControl_date.Controls.Add(this.tabPage_YMD);
            this.tabControl_date.Controls.Add(this.tabPage_D);
            this.tabControl_date.Controls.Add(this.tabPage_youbi);
            this.tabControl_date.ItemSize = new Size(68, 20);
            this.tabControl_date.Location = new Point(20, 16);
            this.tabControl_date.Name = "tabControl_date";
            this.tabControl_date.SelectedIndex = 0;
            this.tabControl_date.Size = new Size(218, 80);
            this.tabControl_date.SizeMode = TabSizeMode.Fixed;
            this.tabControl_date.TabIndex = 0;
            // 
            // tabPage_YMD
            // 
            this.tabPage_YMD.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_YMD.Controls.Add(this.dateTimePicker1);
            this.tabPage_YMD.Controls.Add(this.button_set_day_add1);
            this.tabPage_YMD.Controls.Add(this.button_set_now_day);
            this.tabPage_YMD.Controls.Add(this.button_set_day_sub1);
            this.tabPage_YMD.Location = new Point(4, 24);
            this.tabPage_YMD.Name = "tabPage_YMD";
            this.tabPage_YMD.Size = new Size(210, 52);
            this.tabPage_YMD.TabIndex = 0;
            this.tabPage_YMD.Text = "年月日";
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CalendarFont = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.dateTimePicker1.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.dateTimePicker1.Location = new Point(16, 25);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new Size(110, 19);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // button_set_day_add1
            // 
            this.button_set_day_add1.FlatStyle = FlatStyle.System;
            this.button_set_day_add1.Location = new Point(172, 26);
            this.button_set_day_add1.Name = "button_set_day_add1";
            this.button_set_day_add1.Size = new Size(34, 20);
            this.button_set_day_add1.TabIndex = 3;
            this.button_set_day_add1.Text = "+1日";
            this.button_set_day_add1.UseVisualStyleBackColor = true;
            this.button_set_day_add1.Click += new EventHandler(this.button_set_day_add1_Click);
            // 
            // button_set_now_day
            // 
            this.button_set_now_day.FlatStyle = FlatStyle.System;
            this.button_set_now_day.Location = new Point(136, 4);
            this.button_set_now_day.Name = "button_set_now_day";
            this.button_set_now_day.Size = new Size(70, 20);
            this.button_set_now_day.TabIndex = 1;
            this.button_set_now_day.Text = "今 日";
            this.button_set_now_day.UseVisualStyleBackColor = true;
            this.button_set_now_day.Click += new EventHandler(this.button_set_now_day_Click);
            // 
            // button_set_day_sub1
            // 
            this.button_set_day_sub1.FlatStyle = FlatStyle.System;
            this.button_set_day_sub1.Location = new Point(136, 26);
            this.button_set_day_sub1.Name = "button_set_day_sub1";
            this.button_set_day_sub1.Size = new Size(34, 20);
            this.button_set_day_sub1.TabIndex = 2;
            this.button_set_day_sub1.Text = "-1日";
            this.button_set_day_sub1.UseVisualStyleBackColor = true;
            this.button_set_day_sub1.Click += new EventHandler(this.button_set_day_sub1_Click);
            // 
            // tabPage_D
            // 
            this.tabPage_D.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_D.Controls.Add(this.comboBox_day);
            this.tabPage_D.Controls.Add(this.label29);
            this.tabPage_D.Location = new Point(4, 24);
            this.tabPage_D.Name = "tabPage_D";
            this.tabPage_D.Size = new Size(210, 52);
            this.tabPage_D.TabIndex = 1;
            this.tabPage_D.Text = "毎月日";
            // 
            // comboBox_day
            // 
            this.comboBox_day.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_day.Items.AddRange(new object[] { 
                "毎日", "1日", "2日", "3日", "4日", "5日", "6日", "7日", "8日", "9日", "10日", "11日", "12日", "13日", "14日", "15日", 
                "16日", "17日", "18日", "19日", "20日", "21日", "22日", "23日", "24日", "25日", "26日", "27日", "28日", "29日", "30日", "31日", "月末日"
             });
            this.comboBox_day.Location = new Point(109, 25);
            this.comboBox_day.MaxDropDownItems = 33;
            this.comboBox_day.Name = "comboBox_day";
            this.comboBox_day.Size = new Size(60, 20);
            this.comboBox_day.TabIndex = 2;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new Point(31, 29);
            this.label29.Name = "label29";
            this.label29.Size = new Size(75, 12);
            this.label29.TabIndex = 3;
            this.label29.Text = "毎月の指定日";
            // 
            // tabPage_youbi
            // 
            this.tabPage_youbi.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_youbi.Controls.Add(this.groupBox_date_youbi);
            this.tabPage_youbi.Location = new Point(4, 24);
            this.tabPage_youbi.Name = "tabPage_youbi";
            this.tabPage_youbi.Size = new Size(210, 52);
            this.tabPage_youbi.TabIndex = 2;
            this.tabPage_youbi.Text = "毎曜日";
            // 
            // label_act_time
            // 
            this.label_act_time.AutoSize = true;
            this.label_act_time.BackColor = Color.FromArgb(64, 64, 64);
            this.label_act_time.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_act_time.ForeColor = Color.Lime;
            this.label_act_time.Location = new Point(362, 6);
            this.label_act_time.Name = "label_act_time";
            this.label_act_time.Padding = new Padding(0, 1, 0, 0);
            this.label_act_time.Size = new Size(143, 13);
            this.label_act_time.TabIndex = 2;
            this.label_act_time.Text = "予定 12月23日(土) 12:34";
            this.label_act_time.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.groupBox3);
            this.tabPage3.Controls.Add(this.groupBox2);
            this.tabPage3.Controls.Add(this.textBox_group_name);
            this.tabPage3.Controls.Add(this.label24);
            this.tabPage3.Font = new Font("MS UI Gothic", 9.75f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.tabPage3.Location = new Point(4, 23);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new Size(518, 261);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "オプション";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label4.ForeColor = Color.FromArgb(255, 128, 0);
            this.label4.Location = new Point(343, 13);
            this.label4.Name = "label4";
            this.label4.Size = new Size(75, 12);
            this.label4.TabIndex = 10;
            this.label4.Text = "← 必須でない";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tabControl_special);
            this.groupBox3.FlatStyle = FlatStyle.System;
            this.groupBox3.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.groupBox3.Location = new Point(8, 130);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(502, 122);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "特殊機能の選択";
            // 
            // tabControl_special
            // 
            this.tabControl_special.Appearance = TabAppearance.Buttons;
            this.tabControl_special.Controls.Add(this.tabPage_normal);
            this.tabControl_special.Controls.Add(this.tabPage_cpu);
            this.tabControl_special.Controls.Add(this.tabPage_memory);
            this.tabControl_special.Controls.Add(this.tabPage_HDD);
            this.tabControl_special.Controls.Add(this.tabPage_net);
            this.tabControl_special.Controls.Add(this.tabPage_tokei);
            this.tabControl_special.Controls.Add(this.tabPage_view);
            this.tabControl_special.Controls.Add(this.tabPage_URL);
            this.tabControl_special.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.tabControl_special.ItemSize = new Size(112, 19);
            this.tabControl_special.Location = new Point(22, 16);
            this.tabControl_special.Multiline = true;
            this.tabControl_special.Name = "tabControl_special";
            this.tabControl_special.Padding = new Point(0, 0);
            this.tabControl_special.RightToLeft = RightToLeft.No;
            this.tabControl_special.SelectedIndex = 0;
            this.tabControl_special.Size = new Size(460, 104);
            this.tabControl_special.SizeMode = TabSizeMode.Fixed;
            this.tabControl_special.TabIndex = 0;
            this.tabControl_special.SelectedIndexChanged += new EventHandler(this.tabControl_special_SelectedIndexChanged);
            // 
            // tabPage_normal
            // 
            this.tabPage_normal.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_normal.Controls.Add(this.label9);
            this.tabPage_normal.Location = new Point(4, 45);
            this.tabPage_normal.Name = "tabPage_normal";
            this.tabPage_normal.Size = new Size(452, 55);
            this.tabPage_normal.TabIndex = 0;
            this.tabPage_normal.Text = "普通表示";
            // 
            // label9
            // 
            this.label9.BackColor = Color.FromArgb(192, 255, 255);
            this.label9.Location = new Point(113, 17);
            this.label9.Name = "label9";
            this.label9.Size = new Size(226, 20);
            this.label9.TabIndex = 0;
            this.label9.Text = "（　特殊機能　なし　）";
            this.label9.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage_memory
            // 
            this.tabPage_memory.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_memory.Controls.Add(this.comboBox_memory);
            this.tabPage_memory.Controls.Add(this.label25);
            this.tabPage_memory.Location = new Point(4, 45);
            this.tabPage_memory.Name = "tabPage_memory";
            this.tabPage_memory.Size = new Size(452, 55);
            this.tabPage_memory.TabIndex = 3;
            this.tabPage_memory.Text = "空きメモリ量";
            // 
            // comboBox_memory
            // 
            this.comboBox_memory.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_memory.Items.AddRange(new object[] { "物理メモリ", "物理メモリ(タイトルなし)", "物理メモリ(グラフのみ表示)", "仮想メモリ", "仮想メモリ(タイトルなし)", "仮想メモリ(グラフのみ表示)", "物理メモリ<改行1つ>仮想メモリ", "物理メモリ<改行2つ>仮想メモリ" });
            this.comboBox_memory.Location = new Point(136, 17);
            this.comboBox_memory.Name = "comboBox_memory";
            this.comboBox_memory.Size = new Size(180, 20);
            this.comboBox_memory.TabIndex = 1;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.FromArgb(224, 224, 224);
            this.label25.FlatStyle = FlatStyle.System;
            this.label25.Location = new Point(320, 21);
            this.label25.Name = "label25";
            this.label25.Size = new Size(53, 12);
            this.label25.TabIndex = 2;
            this.label25.Text = "表示形式";
            this.label25.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabPage_HDD
            // 
            this.tabPage_HDD.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_HDD.Controls.Add(this.comboBox_HDD);
            this.tabPage_HDD.Controls.Add(this.label14);
            this.tabPage_HDD.Location = new Point(4, 45);
            this.tabPage_HDD.Name = "tabPage_HDD";
            this.tabPage_HDD.Size = new Size(452, 55);
            this.tabPage_HDD.TabIndex = 5;
            this.tabPage_HDD.Text = "HDDアクセス状況";
            // 
            // comboBox_HDD
            // 
            this.comboBox_HDD.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_HDD.Location = new Point(156, 17);
            this.comboBox_HDD.MaxDropDownItems = 12;
            this.comboBox_HDD.Name = "comboBox_HDD";
            this.comboBox_HDD.Size = new Size(140, 20);
            this.comboBox_HDD.TabIndex = 1;
            this.comboBox_HDD.Enter += new EventHandler(this.comboBox_HDD_Enter);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = Color.FromArgb(224, 224, 224);
            this.label14.FlatStyle = FlatStyle.System;
            this.label14.Location = new Point(300, 21);
            this.label14.Name = "label14";
            this.label14.Size = new Size(64, 12);
            this.label14.TabIndex = 3;
            this.label14.Text = "対象ドライブ";
            this.label14.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabPage_net
            // 
            this.tabPage_net.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_net.Controls.Add(this.label28);
            this.tabPage_net.Controls.Add(this.comboBox_net);
            this.tabPage_net.Location = new Point(4, 45);
            this.tabPage_net.Name = "tabPage_net";
            this.tabPage_net.Size = new Size(452, 55);
            this.tabPage_net.TabIndex = 7;
            this.tabPage_net.Text = "ネットアクセス状況";
            // 
            // comboBox_net
            // 
            this.comboBox_net.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_net.Location = new Point(106, 17);
            this.comboBox_net.MaxDropDownItems = 30;
            this.comboBox_net.Name = "comboBox_net";
            this.comboBox_net.Size = new Size(240, 20);
            this.comboBox_net.TabIndex = 1;
            this.comboBox_net.Enter += new EventHandler(this.comboBox_net_Enter);
            // 
            // tabPage_tokei
            // 
            this.tabPage_tokei.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_tokei.Controls.Add(this.comboBox_tokei);
            this.tabPage_tokei.Controls.Add(this.label5);
            this.tabPage_tokei.Location = new Point(4, 45);
            this.tabPage_tokei.Name = "tabPage_tokei";
            this.tabPage_tokei.Size = new Size(452, 55);
            this.tabPage_tokei.TabIndex = 1;
            this.tabPage_tokei.Text = "デジタル時計";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = Color.FromArgb(224, 224, 224);
            this.label5.FlatStyle = FlatStyle.System;
            this.label5.Location = new Point(350, 21);
            this.label5.Name = "label5";
            this.label5.Size = new Size(53, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "表示形式";
            this.label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // tabPage_view
            // 
            this.tabPage_view.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_view.Controls.Add(this.label15);
            this.tabPage_view.Location = new Point(4, 45);
            this.tabPage_view.Name = "tabPage_view";
            this.tabPage_view.Size = new Size(452, 55);
            this.tabPage_view.TabIndex = 6;
            this.tabPage_view.Text = "FileView";
            // 
            // label15
            // 
            this.label15.BackColor = Color.FromArgb(192, 255, 255);
            this.label15.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label15.Location = new Point(10, 17);
            this.label15.Name = "label15";
            this.label15.Size = new Size(432, 20);
            this.label15.TabIndex = 0;
            this.label15.Text = "「ダブルクリック起動アプリ」で指定されたテキストファイルの中身を ToolTip 表示します。";
            this.label15.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tabPage_URL
            // 
            this.tabPage_URL.BackColor = Color.FromArgb(224, 224, 224);
            this.tabPage_URL.Controls.Add(this.label27);
            this.tabPage_URL.Controls.Add(this.numericUpDown_ie_zoom);
            this.tabPage_URL.Controls.Add(this.button_web_option);
            this.tabPage_URL.Controls.Add(this.checkBox_ie_diff_app);
            this.tabPage_URL.Controls.Add(this.textBox_URL);
            this.tabPage_URL.Controls.Add(this.checkBox_ie_diff);
            this.tabPage_URL.Controls.Add(this.comboBox_URL_interval);
            this.tabPage_URL.Controls.Add(this.label17);
            this.tabPage_URL.Controls.Add(this.label8);
            this.tabPage_URL.Location = new Point(4, 45);
            this.tabPage_URL.Name = "tabPage_URL";
            this.tabPage_URL.Size = new Size(452, 55);
            this.tabPage_URL.TabIndex = 2;
            this.tabPage_URL.Text = "ミニWebブラウザ";
            // 
            // label27
            // 
            this.label27.Location = new Point(337, 32);
            this.label27.Margin = new Padding(0);
            this.label27.Name = "label27";
            this.label27.Size = new Size(56, 13);
            this.label27.TabIndex = 8;
            this.label27.Text = "拡大率[%]";
            this.label27.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numericUpDown_ie_zoom
            // 
            this.numericUpDown_ie_zoom.Location = new Point(395, 30);
            this.numericUpDown_ie_zoom.Margin = new Padding(0);
            this.numericUpDown_ie_zoom.Maximum = new decimal(new int[] { 500, 0, 0, 0 });
            this.numericUpDown_ie_zoom.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown_ie_zoom.Name = "numericUpDown_ie_zoom";
            this.numericUpDown_ie_zoom.Size = new Size(42, 19);
            this.numericUpDown_ie_zoom.TabIndex = 7;
            this.numericUpDown_ie_zoom.TextAlign = HorizontalAlignment.Center;
            this.numericUpDown_ie_zoom.Value = new decimal(new int[] { 100, 0, 0, 0 });
            // 
            // button_web_option
            // 
            this.button_web_option.Enabled = false;
            this.button_web_option.FlatStyle = FlatStyle.System;
            this.button_web_option.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_web_option.Location = new Point(378, 4);
            this.button_web_option.Name = "button_web_option";
            this.button_web_option.Size = new Size(62, 21);
            this.button_web_option.TabIndex = 3;
            this.button_web_option.Text = "判定条件";
            this.toolTip1.SetToolTip(this.button_web_option, "更新の判定条件を設定します");
            this.button_web_option.UseVisualStyleBackColor = true;
            this.button_web_option.Click += new EventHandler(this.button_web_option_Click);
            // 
            // checkBox_ie_diff_app
            // 
            this.checkBox_ie_diff_app.AutoSize = true;
            this.checkBox_ie_diff_app.Enabled = false;
            this.checkBox_ie_diff_app.FlatStyle = FlatStyle.System;
            this.checkBox_ie_diff_app.Location = new Point(264, 7);
            this.checkBox_ie_diff_app.Name = "checkBox_ie_diff_app";
            this.checkBox_ie_diff_app.Size = new Size(115, 17);
            this.checkBox_ie_diff_app.TabIndex = 6;
            this.checkBox_ie_diff_app.Text = "アプリ起動＠更新";
            this.toolTip1.SetToolTip(this.checkBox_ie_diff_app, "更新を発見した場合、ダブルクリック起動アプリを実行します");
            this.checkBox_ie_diff_app.UseVisualStyleBackColor = true;
            // 
            // textBox_URL
            // 
            this.textBox_URL.AllowDrop = true;
            this.textBox_URL.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.textBox_URL.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBox_URL.Location = new Point(32, 29);
            this.textBox_URL.Name = "textBox_URL";
            this.textBox_URL.Size = new Size(299, 19);
            this.textBox_URL.TabIndex = 5;
            this.textBox_URL.DragDrop += new DragEventHandler(this.textBox_DragDrop);
            this.textBox_URL.DragEnter += new DragEventHandler(this.textBox_DragEnter);
            // 
            // checkBox_ie_diff
            // 
            this.checkBox_ie_diff.AutoSize = true;
            this.checkBox_ie_diff.FlatStyle = FlatStyle.System;
            this.checkBox_ie_diff.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.checkBox_ie_diff.Location = new Point(178, 7);
            this.checkBox_ie_diff.Name = "checkBox_ie_diff";
            this.checkBox_ie_diff.Size = new Size(85, 17);
            this.checkBox_ie_diff.TabIndex = 2;
            this.checkBox_ie_diff.Text = "更新チェック";
            this.toolTip1.SetToolTip(this.checkBox_ie_diff, "Webページの表示/再表示で、更新を発見すると、メッセージボックスを表示します");
            this.checkBox_ie_diff.UseVisualStyleBackColor = true;
            this.checkBox_ie_diff.CheckedChanged += new EventHandler(this.checkBox_ie_diff_CheckedChanged);
            // 
            // comboBox_URL_interval
            // 
            this.comboBox_URL_interval.FlatStyle = FlatStyle.System;
            this.comboBox_URL_interval.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.comboBox_URL_interval.Items.AddRange(new object[] { "", "3分", "5分", "10分", "20分", "30分", "毎正時" });
            this.comboBox_URL_interval.Location = new Point(32, 5);
            this.comboBox_URL_interval.Name = "comboBox_URL_interval";
            this.comboBox_URL_interval.Size = new Size(62, 20);
            this.comboBox_URL_interval.TabIndex = 0;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.FromArgb(224, 224, 224);
            this.label17.FlatStyle = FlatStyle.System;
            this.label17.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label17.Location = new Point(98, 10);
            this.label17.Name = "label17";
            this.label17.Size = new Size(65, 12);
            this.label17.TabIndex = 1;
            this.label17.Text = "再表示頻度";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = Color.FromArgb(224, 224, 224);
            this.label8.Location = new Point(4, 32);
            this.label8.Name = "label8";
            this.label8.Size = new Size(27, 12);
            this.label8.TabIndex = 4;
            this.label8.Text = "URL";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.groupBox2.Controls.Add(this.radioButton_win_size_hide);
            this.groupBox2.Controls.Add(this.radioButton_win_size_max);
            this.groupBox2.Controls.Add(this.radioButton_win_size_min);
            this.groupBox2.Controls.Add(this.radioButton_win_size_normal);
            this.groupBox2.Controls.Add(this.textBox_app);
            this.groupBox2.Controls.Add(this.textBox_app_arg);
            this.groupBox2.Controls.Add(this.button_sound_play);
            this.groupBox2.Controls.Add(this.button_app_arg_sel);
            this.groupBox2.Controls.Add(this.button_app_sel);
            this.groupBox2.Controls.Add(this.label_win_size);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.button_command_help);
            this.groupBox2.FlatStyle = FlatStyle.System;
            this.groupBox2.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.groupBox2.Location = new Point(8, 31);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(502, 91);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "ダブルクリック起動アプリ";
            // 
            // radioButton_win_size_hide
            // 
            this.radioButton_win_size_hide.AutoSize = true;
            this.radioButton_win_size_hide.BackColor = Color.FromArgb(224, 224, 224);
            this.radioButton_win_size_hide.Location = new Point(340, 68);
            this.radioButton_win_size_hide.Name = "radioButton_win_size_hide";
            this.radioButton_win_size_hide.Size = new Size(59, 16);
            this.radioButton_win_size_hide.TabIndex = 12;
            this.radioButton_win_size_hide.Text = "非表示";
            this.radioButton_win_size_hide.UseVisualStyleBackColor = false;
            // 
            // radioButton_win_size_max
            // 
            this.radioButton_win_size_max.AutoSize = true;
            this.radioButton_win_size_max.BackColor = Color.FromArgb(224, 224, 224);
            this.radioButton_win_size_max.Location = new Point(274, 68);
            this.radioButton_win_size_max.Name = "radioButton_win_size_max";
            this.radioButton_win_size_max.Size = new Size(59, 16);
            this.radioButton_win_size_max.TabIndex = 11;
            this.radioButton_win_size_max.Text = "最大化";
            this.radioButton_win_size_max.UseVisualStyleBackColor = false;
            // 
            // radioButton_win_size_min
            // 
            this.radioButton_win_size_min.AutoSize = true;
            this.radioButton_win_size_min.BackColor = Color.FromArgb(224, 224, 224);
            this.radioButton_win_size_min.Location = new Point(208, 68);
            this.radioButton_win_size_min.Name = "radioButton_win_size_min";
            this.radioButton_win_size_min.Size = new Size(59, 16);
            this.radioButton_win_size_min.TabIndex = 10;
            this.radioButton_win_size_min.Text = "最小化";
            this.radioButton_win_size_min.UseVisualStyleBackColor = false;
            // 
            // radioButton_win_size_normal
            // 
            this.radioButton_win_size_normal.AutoSize = true;
            this.radioButton_win_size_normal.BackColor = Color.FromArgb(224, 224, 224);
            this.radioButton_win_size_normal.Checked = true;
            this.radioButton_win_size_normal.Location = new Point(126, 68);
            this.radioButton_win_size_normal.Name = "radioButton_win_size_normal";
            this.radioButton_win_size_normal.Size = new Size(76, 16);
            this.radioButton_win_size_normal.TabIndex = 9;
            this.radioButton_win_size_normal.TabStop = true;
            this.radioButton_win_size_normal.Text = "通常サイズ";
            this.radioButton_win_size_normal.UseVisualStyleBackColor = false;
            // 
            // textBox_app
            // 
            this.textBox_app.AllowDrop = true;
            this.textBox_app.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBox_app.Location = new Point(58, 17);
            this.textBox_app.Name = "textBox_app";
            this.textBox_app.Size = new Size(350, 19);
            this.textBox_app.TabIndex = 1;
            this.textBox_app.TextChanged += new EventHandler(this.textBox_app_TextChanged);
            this.textBox_app.DragDrop += new DragEventHandler(this.textBox_DragDrop);
            this.textBox_app.DragEnter += new DragEventHandler(this.textBox_DragEnter);
            // 
            // textBox_app_arg
            // 
            this.textBox_app_arg.AllowDrop = true;
            this.textBox_app_arg.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBox_app_arg.Location = new Point(58, 42);
            this.textBox_app_arg.Name = "textBox_app_arg";
            this.textBox_app_arg.Size = new Size(350, 19);
            this.textBox_app_arg.TabIndex = 5;
            this.textBox_app_arg.TextChanged += new EventHandler(this.textBox_app_arg_TextChanged);
            this.textBox_app_arg.DragDrop += new DragEventHandler(this.textBox_DragDrop);
            this.textBox_app_arg.DragEnter += new DragEventHandler(this.textBox_DragEnter);
            // 
            // button_sound_play
            // 
            this.button_sound_play.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_sound_play.FlatStyle = FlatStyle.System;
            this.button_sound_play.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_sound_play.Location = new Point(456, 42);
            this.button_sound_play.Name = "button_sound_play";
            this.button_sound_play.Size = new Size(40, 21);
            this.button_sound_play.TabIndex = 7;
            this.button_sound_play.Text = "再生";
            this.button_sound_play.UseVisualStyleBackColor = false;
            this.button_sound_play.Visible = false;
            this.button_sound_play.Click += new EventHandler(this.button_sound_play_Click);
            // 
            // button_app_arg_sel
            // 
            this.button_app_arg_sel.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_app_arg_sel.FlatStyle = FlatStyle.System;
            this.button_app_arg_sel.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_app_arg_sel.Location = new Point(412, 42);
            this.button_app_arg_sel.Name = "button_app_arg_sel";
            this.button_app_arg_sel.Size = new Size(40, 21);
            this.button_app_arg_sel.TabIndex = 6;
            this.button_app_arg_sel.Text = "参照";
            this.button_app_arg_sel.UseVisualStyleBackColor = false;
            this.button_app_arg_sel.Click += new EventHandler(this.button_app_arg_sel_Click);
            // 
            // button_app_sel
            // 
            this.button_app_sel.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.button_app_sel.FlatStyle = FlatStyle.System;
            this.button_app_sel.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_app_sel.Location = new Point(412, 17);
            this.button_app_sel.Name = "button_app_sel";
            this.button_app_sel.Size = new Size(40, 21);
            this.button_app_sel.TabIndex = 2;
            this.button_app_sel.Text = "参照";
            this.button_app_sel.UseVisualStyleBackColor = false;
            this.button_app_sel.Click += new EventHandler(this.button_app_sel_Click);
            // 
            // label_win_size
            // 
            this.label_win_size.BackColor = Color.FromArgb(224, 224, 224);
            this.label_win_size.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label_win_size.Location = new Point(58, 67);
            this.label_win_size.Name = "label_win_size";
            this.label_win_size.Size = new Size(350, 19);
            this.label_win_size.TabIndex = 8;
            this.label_win_size.Text = "　ウィンドウ";
            this.label_win_size.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label7
            // 
            this.label7.BackColor = Color.FromKnownColor(KnownColor.Control);
            this.label7.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.label7.Location = new Point(24, 42);
            this.label7.Name = "label7";
            this.label7.Size = new Size(32, 20);
            this.label7.TabIndex = 4;
            this.label7.Text = "引数";
            this.label7.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // button_command_help
            // 
            this.button_command_help.FlatStyle = FlatStyle.System;
            this.button_command_help.Font = new Font("MS UI Gothic", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.button_command_help.Location = new Point(456, 17);
            this.button_command_help.Name = "button_command_help";
            this.button_command_help.Size = new Size(40, 21);
            this.button_command_help.TabIndex = 3;
            this.button_command_help.Text = "HELP";
            this.button_command_help.Click += new EventHandler(this.button_command_help_Click);
            // 
            // textBox_group_name
            // 
            this.textBox_group_name.Font = new Font("ＭＳ ゴシック", 9f, FontStyle.Regular, GraphicsUnit.Point, 128);
            this.textBox_group_name.Location = new Point(196, 10);
            this.textBox_group_name.Name = "textBox_group_name";
            this.textBox_group_name.Size = new Size(144, 19);
            this.textBox_group_name.TabIndex = 2;
            // 
            // button_apply
            // 
            this.button_apply.Anchor = AnchorStyles.Bottom;
            this.button_apply.FlatStyle = FlatStyle.System;
            this.button_apply.Location = new Point(229, 300);
            this.button_apply.Name = "button_apply";
            this.button_apply.Size = new Size(76, 23);
            this.button_apply.TabIndex = 3;
            this.button_apply.Text = "適 用";
            this.button_apply.Click += new EventHandler(this.button_apply_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.IsBalloon = true;
            this.toolTip1.ShowAlways = true;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            // 
            // button_OK
            // 
            this.button_OK.Anchor = AnchorStyles.Bottom;
            this.button_OK.FlatStyle = FlatStyle.System;
            this.button_OK.Location = new Point(333, 300);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new Size(76, 23);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "Ｏ Ｋ";
            this.button_OK.Click += new EventHandler(this.button_OK_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(this.timer1_Tick);
            // 
            // openFileDialog4
            // 
            this.openFileDialog4.FileName = "openFileDialog4";
            // 
            // openFileDialog5
            // 
            this.openFileDialog5.FileName = "openFileDialog5";
            // 
            // Form3
            // 
            this.AutoScaleBaseSize = new Size(5, 12);
            this.ClientSize = new Size(534, 331);
            this.Controls.Add(this.button_apply);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.button_cancel);
            this.Controls.Add(this.button_OK);
            base.Icon = (Icon)componentResourceManager.GetObject("$this.Icon");
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "Form3";
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "編集/設定 - 小窓プロジェクト";
            base.Closing += new CancelEventHandler(this.Form3_Closing);
            base.FormClosed += new FormClosedEventHandler(this.Form3_FormClosed);
            base.Load += new EventHandler(this.Form3_Load);
            base.Shown += new EventHandler(this.Form3_Shown);
            this.KeyDown += new KeyEventHandler(this.Form3_KeyDown);
            this.tabPage_cpu.ResumeLayout(false);
            this.tabPage_cpu.PerformLayout();
            this.groupBox_date_youbi.ResumeLayout(false);
            this.groupBox_date_youbi.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.trackBar1.EndInit();
            this.groupBox1.ResumeLayout(false);
            this.numericUpDown_X.EndInit();
            this.numericUpDown_Y.EndInit();
            this.numericUpDown_W.EndInit();
            this.numericUpDown_H.EndInit();
            this.numericUpDown_mag.EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.groupBox_timer_time.ResumeLayout(false);
            this.tabControl_time.ResumeLayout(false);
            this.tabPage_time_absolute.ResumeLayout(false);
            this.tabPage_time_absolute.PerformLayout();
            this.tabPage_time_interval.ResumeLayout(false);
            this.tabPage_time_interval.PerformLayout();
            this.groupBox_timer_action.ResumeLayout(false);
            this.groupBox_timer_action.PerformLayout();
            this.groupBox_timer_date.ResumeLayout(false);
            this.tabControl_date.ResumeLayout(false);
            this.tabPage_YMD.ResumeLayout(false);
            this.tabPage_D.ResumeLayout(false);
            this.tabPage_D.PerformLayout();
            this.tabPage_youbi.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.tabControl_special.ResumeLayout(false);
            this.tabPage_normal.ResumeLayout(false);
            this.tabPage_memory.ResumeLayout(false);
            this.tabPage_memory.PerformLayout();
            this.tabPage_HDD.ResumeLayout(false);
            this.tabPage_HDD.PerformLayout();
            this.tabPage_net.ResumeLayout(false);
            this.tabPage_net.PerformLayout();
            this.tabPage_tokei.ResumeLayout(false);
            this.tabPage_tokei.PerformLayout();
            this.tabPage_view.ResumeLayout(false);
            this.tabPage_URL.ResumeLayout(false);
            this.tabPage_URL.PerformLayout();
            this.numericUpDown_ie_zoom.EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
