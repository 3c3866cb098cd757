/*
 * Shows text in a borderless popup window: a LinkLabel (label1) sits over a background label
 * (label2), and a hidden TextBox takes its place in text-selection mode. Mouse events from the
 * form and most of its children all pass to xMouseDown, xMouseMove and xMouseUp. These convert the
 * position into form coordinates and drive either a drag-move or a bottom-right resize. While a
 * drag is active, arrow keys nudge the window and Escape cancels it; otherwise Escape closes the
 * window. The context menu rebuilds its visible items on each popup from text_mode, the TextBox
 * state and form2. A 500 ms timer polls form2.control_ie2 to colour the back and forward labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
    public class Form7 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Owns the tooltip created in InitializeComponent, so Dispose releases it together with
        /// the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ContextMenu contextMenu1;
        private System.Windows.Forms.MenuItem menuItem_16pt;
        private System.Windows.Forms.MenuItem menuItem_28pt;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.MenuItem menuItem_font_large;
        public System.Windows.Forms.Label label_menu;
        private System.Windows.Forms.MenuItem menuItem_text;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Label label_forward;
        private System.Windows.Forms.MenuItem menuItem_9pt;
        public System.Windows.Forms.Label label4;
        public System.Windows.Forms.Label label_back;
        private System.Windows.Forms.MenuItem menuItem_11pt;
        private System.Windows.Forms.MenuItem menuItem_18pt;
        private System.Windows.Forms.MenuItem menuItem_split_ie;
        private System.Windows.Forms.MenuItem menuItem_20pt;
        private System.Windows.Forms.MenuItem menuItem_32pt;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.MenuItem menuItem_copy;
        private System.Windows.Forms.MenuItem menuItem_ie_width;
        private System.Windows.Forms.MenuItem menuItem_12pt;
        private System.Windows.Forms.MenuItem menuItem_14pt;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem7;
        private System.Windows.Forms.MenuItem menuItem6;
        private System.Windows.Forms.MenuItem menuItem4;
        private System.Windows.Forms.MenuItem menuItem_font_small;
        private System.Windows.Forms.MenuItem menuItem_24pt;
        private System.Windows.Forms.MenuItem menuItem_10pt;
        private System.Windows.Forms.MenuItem menuItem_36pt;
        public System.Windows.Forms.LinkLabel label1;
        private System.Windows.Forms.MenuItem menuItem_8pt;

        public Form7()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form7));
            this.menuItem_8pt = new System.Windows.Forms.MenuItem();
            this.menuItem_36pt = new System.Windows.Forms.MenuItem();
            this.menuItem_10pt = new System.Windows.Forms.MenuItem();
            this.menuItem_24pt = new System.Windows.Forms.MenuItem();
            this.menuItem_font_small = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.menuItem6 = new System.Windows.Forms.MenuItem();
            this.menuItem7 = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.menuItem_9pt = new System.Windows.Forms.MenuItem();
            this.menuItem_11pt = new System.Windows.Forms.MenuItem();
            this.menuItem_12pt = new System.Windows.Forms.MenuItem();
            this.menuItem_14pt = new System.Windows.Forms.MenuItem();
            this.menuItem_16pt = new System.Windows.Forms.MenuItem();
            this.menuItem_18pt = new System.Windows.Forms.MenuItem();
            this.menuItem_20pt = new System.Windows.Forms.MenuItem();
            this.menuItem_28pt = new System.Windows.Forms.MenuItem();
            this.menuItem_32pt = new System.Windows.Forms.MenuItem();
            this.menuItem_ie_width = new System.Windows.Forms.MenuItem();
            this.menuItem_copy = new System.Windows.Forms.MenuItem();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.contextMenu1 = new System.Windows.Forms.ContextMenu();
            this.menuItem_split_ie = new System.Windows.Forms.MenuItem();
            this.menuItem_text = new System.Windows.Forms.MenuItem();
            this.menuItem_font_large = new System.Windows.Forms.MenuItem();
            this.label_back = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label_forward = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label_menu = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.label1 = new System.Windows.Forms.LinkLabel();
            this.SuspendLayout();
            // 
            // menuItem_8pt
            // 
            this.menuItem_8pt.Index = 0;
            this.menuItem_8pt.Text = " 8 pt";
            this.menuItem_8pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_36pt
            // 
            this.menuItem_36pt.Index = 12;
            this.menuItem_36pt.Text = "36 pt";
            this.menuItem_36pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_10pt
            // 
            this.menuItem_10pt.Index = 2;
            this.menuItem_10pt.Text = "10 pt";
            this.menuItem_10pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_24pt
            // 
            this.menuItem_24pt.Index = 9;
            this.menuItem_24pt.Text = "24 pt";
            this.menuItem_24pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_font_small
            // 
            this.menuItem_font_small.Index = 9;
            this.menuItem_font_small.Text = "文字を小さく(&D)";
            this.menuItem_font_small.Click += new System.EventHandler(this.menuItem_font_small_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 6;
            this.menuItem4.Text = "-";
            // 
            // menuItem6
            // 
            this.menuItem6.Index = 10;
            this.menuItem6.Text = "-";
            // 
            // menuItem7
            // 
            this.menuItem7.Index = 3;
            this.menuItem7.Text = "-";
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 0;
            this.menuItem1.Text = "閉じる(&X)  Wclick, ESC";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 11;
            this.menuItem2.Text = "最前面に表示(&T)";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 7;
            this.menuItem3.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem_8pt,
            this.menuItem_9pt,
            this.menuItem_10pt,
            this.menuItem_11pt,
            this.menuItem_12pt,
            this.menuItem_14pt,
            this.menuItem_16pt,
            this.menuItem_18pt,
            this.menuItem_20pt,
            this.menuItem_24pt,
            this.menuItem_28pt,
            this.menuItem_32pt,
            this.menuItem_36pt});
            this.menuItem3.Text = "文字サイズ変更";
            this.menuItem3.Popup += new System.EventHandler(this.menuItem3_Popup);
            // 
            // menuItem_9pt
            // 
            this.menuItem_9pt.Index = 1;
            this.menuItem_9pt.Text = " 9 pt";
            this.menuItem_9pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_11pt
            // 
            this.menuItem_11pt.Index = 3;
            this.menuItem_11pt.Text = "11 pt";
            this.menuItem_11pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_12pt
            // 
            this.menuItem_12pt.Index = 4;
            this.menuItem_12pt.Text = "12 pt";
            this.menuItem_12pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_14pt
            // 
            this.menuItem_14pt.Index = 5;
            this.menuItem_14pt.Text = "14 pt";
            this.menuItem_14pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_16pt
            // 
            this.menuItem_16pt.Index = 6;
            this.menuItem_16pt.Text = "16 pt";
            this.menuItem_16pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_18pt
            // 
            this.menuItem_18pt.Index = 7;
            this.menuItem_18pt.Text = "18 pt";
            this.menuItem_18pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_20pt
            // 
            this.menuItem_20pt.Index = 8;
            this.menuItem_20pt.Text = "20 pt";
            this.menuItem_20pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_28pt
            // 
            this.menuItem_28pt.Index = 10;
            this.menuItem_28pt.Text = "28 pt";
            this.menuItem_28pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_32pt
            // 
            this.menuItem_32pt.Index = 11;
            this.menuItem_32pt.Text = "32 pt";
            this.menuItem_32pt.Click += new System.EventHandler(this.menuItem_Npt_Click);
            // 
            // menuItem_ie_width
            // 
            this.menuItem_ie_width.Index = 2;
            this.menuItem_ie_width.Text = "ブラウザ幅を小窓に合わせる(&F)";
            this.menuItem_ie_width.Click += new System.EventHandler(this.menuItem_ie_width_Click);
            // 
            // menuItem_copy
            // 
            this.menuItem_copy.Index = 5;
            this.menuItem_copy.Text = "テキストコピー(&C)  Ctrl+C";
            this.menuItem_copy.Click += new System.EventHandler(this.menuItem_copy_Click);
            // 
            // textBox1
            // 
            this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.textBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.ContextMenu = this.contextMenu1;
            this.textBox1.Location = new System.Drawing.Point(68, 88);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(208, 96);
            this.textBox1.TabIndex = 5;
            this.textBox1.Text = "textBox1";
            this.textBox1.Visible = false;
            this.textBox1.DoubleClick += new System.EventHandler(this.textBox1_DoubleClick);
            this.textBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseMove);
            this.textBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseUp);
            this.textBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.textBox1_MouseDown);
            // 
            // contextMenu1
            // 
            this.contextMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1,
            this.menuItem_split_ie,
            this.menuItem_ie_width,
            this.menuItem7,
            this.menuItem_text,
            this.menuItem_copy,
            this.menuItem4,
            this.menuItem3,
            this.menuItem_font_large,
            this.menuItem_font_small,
            this.menuItem6,
            this.menuItem2});
            this.contextMenu1.Popup += new System.EventHandler(this.contextMenu1_Popup);
            // 
            // menuItem_split_ie
            // 
            this.menuItem_split_ie.Index = 1;
            this.menuItem_split_ie.Text = "-";
            // 
            // menuItem_text
            // 
            this.menuItem_text.Index = 4;
            this.menuItem_text.Text = "テキスト選択モード(&S)";
            this.menuItem_text.Click += new System.EventHandler(this.menuItem_text_Click);
            // 
            // menuItem_font_large
            // 
            this.menuItem_font_large.Index = 8;
            this.menuItem_font_large.Text = "文字を大きく(&F)";
            this.menuItem_font_large.Click += new System.EventHandler(this.menuItem_font_large_Click);
            // 
            // label_back
            // 
            this.label_back.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_back.BackColor = System.Drawing.Color.RoyalBlue;
            this.label_back.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label_back.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_back.ForeColor = System.Drawing.Color.White;
            this.label_back.Location = new System.Drawing.Point(107, 0);
            this.label_back.Name = "label_back";
            this.label_back.Size = new System.Drawing.Size(24, 15);
            this.label_back.TabIndex = 0;
            this.label_back.Text = "＜";
            this.label_back.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.label_back, "戻る");
            this.label_back.Visible = false;
            this.label_back.Click += new System.EventHandler(this.label_back_Click);
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.BackColor = System.Drawing.Color.Yellow;
            this.label4.Location = new System.Drawing.Point(285, 195);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 5);
            this.label4.TabIndex = 7;
            this.label4.Visible = false;
            this.label4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label4_MouseMove);
            this.label4.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label4_MouseUp);
            this.label4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label4_MouseDown);
            // 
            // label_forward
            // 
            this.label_forward.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_forward.BackColor = System.Drawing.Color.RoyalBlue;
            this.label_forward.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.label_forward.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_forward.ForeColor = System.Drawing.Color.White;
            this.label_forward.Location = new System.Drawing.Point(169, 0);
            this.label_forward.Name = "label_forward";
            this.label_forward.Size = new System.Drawing.Size(24, 15);
            this.label_forward.TabIndex = 2;
            this.label_forward.Text = "＞";
            this.label_forward.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.label_forward, "進む");
            this.label_forward.Visible = false;
            this.label_forward.Click += new System.EventHandler(this.label_forward_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.BackColor = System.Drawing.Color.LemonChiffon;
            this.label2.Location = new System.Drawing.Point(20, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(208, 116);
            this.label2.TabIndex = 3;
            this.label2.Text = "label2";
            this.label2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label2_MouseMove);
            this.label2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label2_MouseUp);
            this.label2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label2_MouseDown);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.BackColor = System.Drawing.Color.Yellow;
            this.label3.Location = new System.Drawing.Point(295, 185);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(5, 15);
            this.label3.TabIndex = 6;
            this.label3.Visible = false;
            this.label3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label3_MouseMove);
            this.label3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label3_MouseUp);
            this.label3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label3_MouseDown);
            // 
            // label_menu
            // 
            this.label_menu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label_menu.BackColor = System.Drawing.Color.RoyalBlue;
            this.label_menu.ContextMenu = this.contextMenu1;
            this.label_menu.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_menu.ForeColor = System.Drawing.Color.White;
            this.label_menu.Location = new System.Drawing.Point(133, 0);
            this.label_menu.Name = "label_menu";
            this.label_menu.Size = new System.Drawing.Size(34, 15);
            this.label_menu.TabIndex = 1;
            this.label_menu.Text = "menu";
            this.label_menu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.label_menu.Visible = false;
            this.label_menu.DoubleClick += new System.EventHandler(this.label_menu_DoubleClick);
            this.label_menu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label_menu_MouseMove);
            this.label_menu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label_menu_MouseUp);
            this.label_menu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label_menu_MouseDown);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.BackColor = System.Drawing.Color.LemonChiffon;
            this.label1.LinkArea = new System.Windows.Forms.LinkArea(0, 0);
            this.label1.Location = new System.Drawing.Point(44, 60);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(212, 104);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";
            this.label1.UseMnemonic = false;
            this.label1.FontChanged += new System.EventHandler(this.label1_FontChanged);
            this.label1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.label1_LinkClicked);
            this.label1.DoubleClick += new System.EventHandler(this.label1_DoubleClick);
            this.label1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.label1_MouseMove);
            this.label1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.label1_MouseUp);
            this.label1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.label1_MouseDown);
            this.label1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.label1_PreviewKeyDown);
            // 
            // Form7
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
            this.BackColor = System.Drawing.Color.Green;
            this.ClientSize = new System.Drawing.Size(300, 200);
            this.Controls.Add(this.label_forward);
            this.Controls.Add(this.label_menu);
            this.Controls.Add(this.label_back);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(10, 10);
            this.Name = "Form7";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form7";
            this.Activated += new System.EventHandler(this.Form7Activated);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form7_MouseUp);
            this.Deactivate += new System.EventHandler(this.Form7Deactivate);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form7_MouseMove);
            this.Load += new System.EventHandler(this.Form7_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form7_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form7_KeyDown);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form7_MouseDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Colours come from Form1's static settings. label2 gets the same back colour as label1 so
        /// the two read as one panel, and the form's own colour shows wherever the labels leave it
        /// uncovered.
        /// </summary>
        private void Form7_Load(object sender, System.EventArgs e)
        {
            label1.ContextMenu = contextMenu1;
            label1.ForeColor = Form1.tooltip_fore_color;
            label1.BackColor = Form1.tooltip_back_color;
            label2.BackColor = Form1.tooltip_back_color;
            this.BackColor = Form1.tooltip_waku_color;
            TopMost = true;
        }

        /// <summary>
        /// Dereferenced without a null check by the closing, key, popup, font-change and navigation
        /// handlers, so it must be assigned before any of them run.
        /// </summary>
        public Form2 form2;
        /// <summary>
        /// Closing clears form2's flag and stops the polling timer, if timer_label_setup ever
        /// created one.
        /// </summary>
        private void Form7_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            form2.toolTip_show_by_menu = false;
            if (timer_label != null)
            {
                timer_label.Dispose();
            }
        }

        /// <summary>
        /// Creates and starts the timer only on the first call; later calls find timer_label set
        /// and do nothing.
        /// </summary>
        public void timer_label_setup()
        {
            if (timer_label == null)
            {
                timer_label = new Timer();
                timer_label.Tick += new EventHandler(timer_label_Tick);
                timer_label.Interval = 500;
                timer_label.Start();
            }
        }

        /// <summary>
        /// Runs every 500 ms, so navigation colours can lag the browser by up to half a second.
        /// Assumes form2.control_ie2 exists once the timer is running.
        /// </summary>
        private void timer_label_Tick(object sender, EventArgs e)
        {
            label_back.BackColor = form2.control_ie2.ie_can_back() ? Form1.color_active_label : Form1.color_deactive_label;
            label_forward.BackColor = form2.control_ie2.ie_can_forward() ? Form1.color_active_label : Form1.color_deactive_label;
        }

        /// <summary>
        /// Text mode with the TextBox hidden shows the font items. With the TextBox visible those
        /// items hide, and Copy shows but is enabled only while text is selected. The size caption
        /// rounds to nearest, so 11.25 gives (int)11.75 = 11, shown as "11pt".
        /// </summary>
        private void contextMenu1_Popup(object sender, System.EventArgs e)
        {
            bool isTextBox = textBox1.Visible;
            menuItem7.Visible = text_mode;
            menuItem_text.Visible = text_mode;
            menuItem_copy.Visible = menuItem_text.Checked;
            menuItem_copy.Enabled = textBox1.SelectionLength > 0;
            menuItem4.Visible = text_mode && !isTextBox;
            menuItem3.Visible = text_mode && !isTextBox;
            menuItem_font_large.Visible = text_mode && !isTextBox;
            menuItem_font_small.Visible = text_mode && !isTextBox;
            menuItem6.Visible = !menuItem_text.Checked;
            menuItem2.Visible = !menuItem_text.Checked;
            menuItem3.Text = "文字サイズ = " + ((int)(label1.Font.Size+0.5)).ToString()+"pt";

            // The browser items need both the URL tab and a live, undisposed control_ie2.
            bool ie2 = form2.control_ie2 != null && !form2.control_ie2.IsDisposed;
            menuItem_split_ie.Visible = form2.special_tab == "tabPage_URL" && ie2;
            menuItem_ie_width.Visible = form2.special_tab == "tabPage_URL" && ie2;
            // Because of short-circuit evaluation, ie_width_enable is called only when the item is
            // visible, which means control_ie2 is known to be non-null.
            menuItem_ie_width.Enabled = menuItem_ie_width.Visible && form2.control_ie2.ie_width_enable();
        }

        private void menuItem1_Click(object sender, System.EventArgs e)
        {
            close_exe();
        }

        private void label1_DoubleClick(object sender, System.EventArgs e)
        {
            close_exe();
        }

        private void textBox1_DoubleClick(object sender, System.EventArgs e)
        {
            close_exe();
        }

        private void label_menu_DoubleClick(object sender, System.EventArgs e)
        {
            close_exe();
        }

        /// <summary>
        /// Shared exit path for the close menu item, the double-click handlers and Escape when no
        /// drag is active.
        /// </summary>
        private void close_exe()
        {
            Close();
        }

        /// <summary>
        /// The check mark and TopMost are toggled together so the menu always reflects the state it
        /// just set.
        /// </summary>
        private void menuItem2_Click(object sender, System.EventArgs e)
        {
            menuItem2.Checked = !menuItem2.Checked;
            TopMost = menuItem2.Checked;
        }

        /// <summary>
        /// True from a left press in the body until release; xMouseMove then moves the window
        /// instead of updating the cursor.
        /// </summary>
        private bool form_move_start;
        private bool form_resize_start;
        /// <summary>
        /// Press point in form client coordinates. The form size at the moment of the press is kept
        /// in mouse_W and mouse_H.
        /// </summary>
        private int mouse_X = 0;
        private int mouse_Y = 0;
        private int mouse_W = 0;
        private int mouse_H = 0;
        /// <summary>
        /// Width in pixels of the resize hot zones at the bottom-right corner.
        /// </summary>
        private int grip = 6;
        /// <summary>
        /// Padding used when text mode sizes the window; text_spc is also the TextBox inset from
        /// label1 on each side.
        /// </summary>
        private int rim_pad = 2;
        private int text_spc = 2;
        /// <summary>
        /// Snapshots taken at press time so Escape can restore the size or position.
        /// </summary>
        private Size form_size_old;
        private Point form_location_old;

        /// <summary>
        /// Adds the sender's Left/Top to turn a child-relative point into form coordinates. For
        /// example, (5,3) on label1 at (44,60) becomes (49,63). A Default cursor starts a move, and
        /// any cursor left by xMouseMove's edge check starts a resize. A press on textBox1 never
        /// starts a move, so drag-selecting text still works.
        /// </summary>
        private void xMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int x = (sender == this ? 0 : ((Control)sender).Left) + e.X;
            int y = (sender == this ? 0 : ((Control)sender).Top) + e.Y;
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                mouse_X = x;
                mouse_Y = y;
                mouse_W = this.Width;
                mouse_H = this.Height;
                if (Cursor == Cursors.Default)
                {
                    if (sender != textBox1)
                    {
                        form_move_start = true;
                        form_location_old = Location;
                        Cursor = Cursors.Hand;
                    }
                }
                else
                {
                    form_resize_start = true;
                    form_size_old = Size;
                }
            }
        }
        /// <summary>
        /// For a move, the whole window shifts by x - mouse_X. The pointer then keeps the same
        /// client offset, so mouse_X never needs updating. For a resize, SizeNS freezes the width
        /// and SizeWE freezes the height.
        /// </summary>
        private void xMouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int x = (sender == this ? 0 : ((Control)sender).Left) + e.X;
            int y = (sender == this ? 0 : ((Control)sender).Top) + e.Y;
            if (form_move_start)
            {
                Left = Left + x - mouse_X;
                Top = Top + y - mouse_Y;
                return;
            }
            if (form_resize_start)
            {
                if (this.Cursor != System.Windows.Forms.Cursors.SizeNS)
                    this.Width = mouse_W + (x - mouse_X);
                if (this.Cursor != System.Windows.Forms.Cursors.SizeWE)
                    this.Height = mouse_H + (y - mouse_Y);
                return;
            }
            // For a 300x200 form with grip 6: x>294 and y>194 gives the diagonal cursor, x>294 and
            // y>182 gives the horizontal one, and x>282 and y>194 gives the vertical one.
            // Everything else counts as body.
            if (x > (Size.Width - grip) && y > (Size.Height - grip * 1))
                this.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
            else if (x > (Size.Width - grip) && y > (Size.Height - grip * 3))
                this.Cursor = System.Windows.Forms.Cursors.SizeWE;
            else if (x > (Size.Width - grip * 3) && y > (Size.Height - grip * 1))
                this.Cursor = System.Windows.Forms.Cursors.SizeNS;
            else
            {
                // Only a resize cursor is reset, so the Hand cursor set during a move is left
                // alone.
                if (this.Cursor == System.Windows.Forms.Cursors.SizeNWSE || this.Cursor == System.Windows.Forms.Cursors.SizeWE || this.Cursor == System.Windows.Forms.Cursors.SizeNS)
                    this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Never reads its arguments, which is why Form7_KeyDown can call it with nulls.
        /// </summary>
        private void xMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (form_move_start)
            {
                form_move_start = false;
                Cursor = Cursors.Default;
            }
            else if (form_resize_start)
            {
                form_resize_start = false;
                Cursor = Cursors.Default;
            }
        }

        private void Form7_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseDown(sender, e);
        }

        private void Form7_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseMove(sender, e);
        }

        private void Form7_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        private void label1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseDown(sender, e);
        }

        private void label1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseMove(sender, e);
        }

        private void label1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        private void label2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseDown(sender, e);
        }

        private void label2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseMove(sender, e);
        }

        private void label2_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        private void label3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseDown(sender, e);
        }

        private void label3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseMove(sender, e);
        }

        private void label3_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        private void label4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseDown(sender, e);
        }

        private void label4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseMove(sender, e);
        }

        private void label4_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        private void textBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseDown(sender, e);
        }

        private void textBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseMove(sender, e);
        }

        private void textBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        private void label_menu_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseDown(sender, e);
        }

        private void label_menu_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseMove(sender, e);
        }

        private void label_menu_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            xMouseUp(sender, e);
        }

        private void menuItem_copy_Click(object sender, System.EventArgs e)
        {
            textBox1.Copy();
        }

        /// <summary>
        /// Grows by 1 unit, capped at 1000. The new font raises FontChanged, which asks form2 to
        /// resize the window.
        /// </summary>
        private void menuItem_font_large_Click(object sender, System.EventArgs e)
        {
            label1.Font = new System.Drawing.Font(label1.Font.FontFamily, Math.Min(label1.Font.Size + 1, 1000), label1.Font.Unit);
        }

        /// <summary>
        /// Shrinks by 1 unit, never below 1.
        /// </summary>
        private void menuItem_font_small_Click(object sender, System.EventArgs e)
        {
            label1.Font = new System.Drawing.Font(label1.Font.FontFamily, Math.Max(label1.Font.Size - 1, 1), label1.Font.Unit);
        }

        /// <summary>
        /// KeyPreview routes keys here before the focused control, and every key first calls
        /// form2.link_on(label1).
        /// </summary>
        private void Form7_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            form2.link_on(label1);

            if (form_resize_start)
            {
                // Each arrow step changes the size by 1 and shifts mouse_X or mouse_Y the opposite
                // way. mouse_W + x - mouse_X then yields the same nudged size on the next mouse
                // move, so the pointer does not snap it back.
                if (e.KeyCode == System.Windows.Forms.Keys.Left)
                {
                    this.Width -= 1; mouse_X++;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Right)
                {
                    this.Width += 1; mouse_X--;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Up)
                {
                    this.Height -= 1; mouse_Y++;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    this.Height += 1; mouse_Y--;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    xMouseUp(null, null);
                    this.Size = form_size_old;
                }
            }
            else if (form_move_start)
            {
                // The window moves by one pixel, and the pointer's client offset grows by one.
                // Adjusting mouse_X or mouse_Y by the same amount keeps x - mouse_X at zero.
                if (e.KeyCode == System.Windows.Forms.Keys.Left)
                {
                    this.Left -= 1; mouse_X++;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Right)
                {
                    this.Left += 1; mouse_X--;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Up)
                {
                    this.Top -= 1; mouse_Y++;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Down)
                {
                    this.Top += 1; mouse_Y--;
                }
                else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                {
                    xMouseUp(null, null);
                    this.Location = form_location_old;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.Escape)
                close_exe();
        }

        /// <summary>
        /// Takes the size from the item caption: " 8 pt" becomes " 8 " after the replace, "8" after
        /// the trim, and parses to 8.
        /// </summary>
        private void menuItem_Npt_Click(object sender, System.EventArgs e)
        {
            label1.Font = new System.Drawing.Font(label1.Font.FontFamily, float.Parse(((MenuItem)sender).Text.Replace("pt", "").Trim()), label1.Font.Unit);
        }

        private void menuItem3_Popup(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Fires for every font change, including the size items and larger/smaller, so form2 can
        /// refit the window.
        /// </summary>
        private void label1_FontChanged(object sender, System.EventArgs e)
        {
            form2.form7_size_adjust(1);
        }

        /// <summary>
        /// Entering the mode copies label1 into textBox1. Leaving it shows label1 again and
        /// restores the saved width. The check mark flips last, so the branch tests the state
        /// before the click.
        /// </summary>
        private void menuItem_text_Click(object sender, EventArgs e)
        {
            bool b = !menuItem_text.Checked;
            if (b)
            {
                // The font size is rounded to a whole size, so 11.25 becomes 11.
                int fn = (int)(label1.Font.Size+0.5);
                textBox1.Font = new System.Drawing.Font("ＭＳ ゴシック", fn, label1.Font.Unit);
                // Converting CRLF to LF and then LF to CRLF normalises mixed endings without
                // doubling the existing CRLFs, which a multiline TextBox needs.
                textBox1.Text = label1.Text.Replace("\r\n", "\n").Replace("\n", "\r\n");
                textBox1.Bounds = label1.Bounds;
                textBox1.Width -= text_spc * 2;
                textBox1.Left += text_spc;
                // Estimates a character as two-thirds of the font size. For example, fn 12 gives
                // wc 8, and 30 characters give wx 240. The target is then min(240+4+4,
                // width*12/10), so a 300 px form becomes 248 px wide.
                int wc = (int)Math.Ceiling((double)((fn * 2.0f) / 3.0f));
                int wx = wc * line_char_max;
                prev_this_width = this.Width;
                this.Width = Math.Min(wx + rim_pad * 2 + text_spc * 2, this.Width * 12 / 10);

                // The caret goes to the start only on the first entry; later entries keep the
                // previous selection position.
                if (text_1st)
                {
                    text_1st = false;
                    textBox1.SelectionStart = 0;
                }

                label1.Hide();
                // label2 takes the TextBox colour so the background behind it matches.
                label2.BackColor = textBox1.BackColor;
                textBox1.Show();
                textBox1.Focus();
            }
            else
            {
                label1.Show();
                label2.BackColor = label1.BackColor;
                textBox1.Hide();
                this.Width = prev_this_width;
            }
            menuItem_text.Checked = !menuItem_text.Checked;
        }

        /// <summary>
        /// Cleared after the first entry into text mode.
        /// </summary>
        private bool text_1st = true;
        /// <summary>
        /// Set from outside. Controls whether the text-selection and font items appear in the menu.
        /// </summary>
        public bool text_mode = false;
        /// <summary>
        /// Characters per line, used to size the window when entering text mode.
        /// </summary>
        public int line_char_max = 0;
        /// <summary>
        /// Width before text mode, restored on leaving it.
        /// </summary>
        private int prev_this_width;

        /// <summary>
        /// Back, forward and fit-width all assume form2.control_ie2 exists. The menu hides
        /// fit-width otherwise, but the labels are not checked.
        /// </summary>
        private void label_back_Click(object sender, EventArgs e)
        {
            form2.control_ie2.ie_back();
        }

        private void label_forward_Click(object sender, EventArgs e)
        {
            form2.control_ie2.ie_forward();
        }

        private void menuItem_ie_width_Click(object sender, EventArgs e)
        {
            form2.control_ie2.ie_width();
        }
        /// <summary>
        /// Null until timer_label_setup runs.
        /// </summary>
        Timer timer_label;

        /// <summary>
        /// Labels switch to the active colour at once. For back and forward, the next timer tick
        /// may overwrite this with the navigation-based colour.
        /// </summary>
        private void Form7Activated(object sender, EventArgs e)
        {
            this.Focus();
            label_menu.BackColor = Form1.color_active_label;
            label_forward.BackColor = Form1.color_active_label;
            label_back.BackColor = Form1.color_active_label;
        }

        private void Form7Deactivate(object sender, EventArgs e)
        {
            label_menu.BackColor = Form1.color_deactive_label;
            label_forward.BackColor = Form1.color_deactive_label;
            label_back.BackColor = Form1.color_deactive_label;
        }

        /// <summary>
        /// Link handling is done entirely by form2.
        /// </summary>
        private void label1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            form2.label1_LinkClicked(sender, e);
        }

        /// <summary>
        /// With the Default cursor, Space queues an Enter keystroke through SendKeys. With a move
        /// or resize cursor, form2.link_off(label1) is called instead.
        /// </summary>
        private void label1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (Cursor == Cursors.Default)
            {
                if (e.KeyCode == Keys.Space)
                    SendKeys.Send("{ENTER}");
            }
            else
            {
                form2.link_off(label1);
            }
        }
    }
}
