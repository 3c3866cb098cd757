namespace KP
{
    partial class UserControl1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.button_left = new System.Windows.Forms.Button();
            this.button_right = new System.Windows.Forms.Button();
            this.button_up = new System.Windows.Forms.Button();
            this.button_down = new System.Windows.Forms.Button();
            this.button_memory_write = new System.Windows.Forms.Button();
            this.button_memory_read = new System.Windows.Forms.Button();
            this.button_step = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.button_topLeft = new System.Windows.Forms.Button();
            this.button_URL_get = new System.Windows.Forms.Button();
            this.button_URL_set = new System.Windows.Forms.Button();
            this.button_bottomLeft = new System.Windows.Forms.Button();
            this.button_width = new System.Windows.Forms.Button();
            this.label_wait = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.label_buttons_back = new System.Windows.Forms.Label();
            this.webBrowser1 = new MyWebBrowser();
            this.SuspendLayout();
            // 
            // button_left
            // 
            this.button_left.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_left.BackColor = System.Drawing.SystemColors.Control;
            this.button_left.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_left.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_left.Location = new System.Drawing.Point(280, 204);
            this.button_left.Name = "button_left";
            this.button_left.Size = new System.Drawing.Size(20, 20);
            this.button_left.TabIndex = 10;
            this.button_left.Text = "←";
            this.button_left.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.button_left, "左へスクロール");
            this.button_left.UseVisualStyleBackColor = false;
            this.button_left.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_left_MouseDown);
            this.button_left.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_left_MouseUp);
            // 
            // button_right
            // 
            this.button_right.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_right.BackColor = System.Drawing.SystemColors.Control;
            this.button_right.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_right.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_right.Location = new System.Drawing.Point(340, 204);
            this.button_right.Name = "button_right";
            this.button_right.Size = new System.Drawing.Size(20, 20);
            this.button_right.TabIndex = 13;
            this.button_right.Text = "→";
            this.button_right.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.button_right, "右へスクロール");
            this.button_right.UseVisualStyleBackColor = false;
            this.button_right.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_right_MouseDown);
            this.button_right.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_right_MouseUp);
            // 
            // button_up
            // 
            this.button_up.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_up.BackColor = System.Drawing.SystemColors.Control;
            this.button_up.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_up.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_up.Location = new System.Drawing.Point(300, 204);
            this.button_up.Name = "button_up";
            this.button_up.Size = new System.Drawing.Size(20, 20);
            this.button_up.TabIndex = 11;
            this.button_up.Text = "↑";
            this.button_up.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.button_up, "上へスクロール");
            this.button_up.UseVisualStyleBackColor = false;
            this.button_up.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_up_MouseDown);
            this.button_up.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_up_MouseUp);
            // 
            // button_down
            // 
            this.button_down.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_down.BackColor = System.Drawing.SystemColors.Control;
            this.button_down.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_down.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_down.Location = new System.Drawing.Point(320, 204);
            this.button_down.Name = "button_down";
            this.button_down.Size = new System.Drawing.Size(20, 20);
            this.button_down.TabIndex = 12;
            this.button_down.Text = "↓";
            this.button_down.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.toolTip1.SetToolTip(this.button_down, "下へスクロール");
            this.button_down.UseVisualStyleBackColor = false;
            this.button_down.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_down_MouseDown);
            this.button_down.MouseUp += new System.Windows.Forms.MouseEventHandler(this.button_down_MouseUp);
            // 
            // button_memory_write
            // 
            this.button_memory_write.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_memory_write.BackColor = System.Drawing.SystemColors.Control;
            this.button_memory_write.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_memory_write.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_memory_write.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_memory_write.Location = new System.Drawing.Point(128, 204);
            this.button_memory_write.Name = "button_memory_write";
            this.button_memory_write.Size = new System.Drawing.Size(40, 20);
            this.button_memory_write.TabIndex = 4;
            this.button_memory_write.Text = "mark";
            this.toolTip1.SetToolTip(this.button_memory_write, "次回は このページの このスクロール位置から 表示開始");
            this.button_memory_write.UseVisualStyleBackColor = false;
            this.button_memory_write.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_memory_write_MouseDown);
            this.button_memory_write.MouseEnter += new System.EventHandler(this.button_memory_write_MouseEnter);
            // 
            // button_memory_read
            // 
            this.button_memory_read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_memory_read.BackColor = System.Drawing.SystemColors.Control;
            this.button_memory_read.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_memory_read.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_memory_read.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_memory_read.Location = new System.Drawing.Point(168, 204);
            this.button_memory_read.Name = "button_memory_read";
            this.button_memory_read.Size = new System.Drawing.Size(32, 20);
            this.button_memory_read.TabIndex = 5;
            this.button_memory_read.Text = "ret";
            this.toolTip1.SetToolTip(this.button_memory_read, "mark の場所へ戻る");
            this.button_memory_read.UseVisualStyleBackColor = false;
            this.button_memory_read.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_memory_read_MouseDown);
            this.button_memory_read.MouseEnter += new System.EventHandler(this.button_memory_read_MouseEnter);
            // 
            // button_step
            // 
            this.button_step.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_step.BackColor = System.Drawing.SystemColors.Control;
            this.button_step.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_step.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_step.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_step.Location = new System.Drawing.Point(200, 204);
            this.button_step.Name = "button_step";
            this.button_step.Size = new System.Drawing.Size(20, 20);
            this.button_step.TabIndex = 6;
            this.button_step.Text = "=";
            this.toolTip1.SetToolTip(this.button_step, "スクロール幅 切替え");
            this.button_step.UseVisualStyleBackColor = false;
            this.button_step.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_step_MouseDown);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 10000;
            this.toolTip1.InitialDelay = 500;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // button_topLeft
            // 
            this.button_topLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_topLeft.BackColor = System.Drawing.SystemColors.Control;
            this.button_topLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_topLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_topLeft.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_topLeft.Location = new System.Drawing.Point(240, 204);
            this.button_topLeft.Name = "button_topLeft";
            this.button_topLeft.Size = new System.Drawing.Size(20, 20);
            this.button_topLeft.TabIndex = 8;
            this.button_topLeft.Text = "Γ";
            this.button_topLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.button_topLeft, "左上隅へスクロール");
            this.button_topLeft.UseVisualStyleBackColor = false;
            this.button_topLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_topLeft_MouseDown);
            // 
            // button_URL_get
            // 
            this.button_URL_get.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_URL_get.BackColor = System.Drawing.SystemColors.Control;
            this.button_URL_get.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_URL_get.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_URL_get.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_URL_get.Location = new System.Drawing.Point(96, 204);
            this.button_URL_get.Name = "button_URL_get";
            this.button_URL_get.Size = new System.Drawing.Size(32, 20);
            this.button_URL_get.TabIndex = 3;
            this.button_URL_get.Text = "get";
            this.toolTip1.SetToolTip(this.button_URL_get, "このページの URL をクリップボードへコピー");
            this.button_URL_get.UseVisualStyleBackColor = false;
            this.button_URL_get.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_URL_get_MouseDown);
            this.button_URL_get.MouseEnter += new System.EventHandler(this.button_URL_get_MouseEnter);
            // 
            // button_URL_set
            // 
            this.button_URL_set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_URL_set.BackColor = System.Drawing.SystemColors.Control;
            this.button_URL_set.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_URL_set.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_URL_set.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_URL_set.Location = new System.Drawing.Point(56, 204);
            this.button_URL_set.Name = "button_URL_set";
            this.button_URL_set.Size = new System.Drawing.Size(40, 20);
            this.button_URL_set.TabIndex = 2;
            this.button_URL_set.Text = "move";
            this.toolTip1.SetToolTip(this.button_URL_set, "クリップボードが示す URL へ移動");
            this.button_URL_set.UseVisualStyleBackColor = false;
            this.button_URL_set.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_URL_set_MouseDown);
            this.button_URL_set.MouseEnter += new System.EventHandler(this.button_URL_set_MouseEnter);
            // 
            // button_bottomLeft
            // 
            this.button_bottomLeft.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_bottomLeft.BackColor = System.Drawing.SystemColors.Control;
            this.button_bottomLeft.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_bottomLeft.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_bottomLeft.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_bottomLeft.Location = new System.Drawing.Point(260, 204);
            this.button_bottomLeft.Name = "button_bottomLeft";
            this.button_bottomLeft.Size = new System.Drawing.Size(20, 20);
            this.button_bottomLeft.TabIndex = 9;
            this.button_bottomLeft.Text = "Ｌ";
            this.button_bottomLeft.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.button_bottomLeft, "左下隅へスクロール");
            this.button_bottomLeft.UseVisualStyleBackColor = false;
            this.button_bottomLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_bottomLeft_MouseDown);
            // 
            // button_width
            // 
            this.button_width.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_width.BackColor = System.Drawing.SystemColors.Control;
            this.button_width.Cursor = System.Windows.Forms.Cursors.Hand;
            this.button_width.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.button_width.Font = new System.Drawing.Font("ＭＳ ゴシック", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.button_width.Location = new System.Drawing.Point(220, 204);
            this.button_width.Name = "button_width";
            this.button_width.Size = new System.Drawing.Size(20, 20);
            this.button_width.TabIndex = 7;
            this.button_width.Text = "⇔";
            this.toolTip1.SetToolTip(this.button_width, "ブラウザ幅を小窓に合わせる");
            this.button_width.UseVisualStyleBackColor = false;
            this.button_width.MouseDown += new System.Windows.Forms.MouseEventHandler(this.button_width_MouseDown);
            this.button_width.MouseEnter += new System.EventHandler(this.button_width_MouseEnter);
            // 
            // label_wait
            // 
            this.label_wait.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label_wait.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label_wait.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label_wait.ForeColor = System.Drawing.Color.Blue;
            this.label_wait.Location = new System.Drawing.Point(86, 82);
            this.label_wait.Name = "label_wait";
            this.label_wait.Size = new System.Drawing.Size(208, 60);
            this.label_wait.TabIndex = 1;
            this.label_wait.Text = " しばらく、お待ちください。";
            this.label_wait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // label_buttons_back
            // 
            this.label_buttons_back.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label_buttons_back.BackColor = System.Drawing.SystemColors.ControlDark;
            this.label_buttons_back.Location = new System.Drawing.Point(56, 204);
            this.label_buttons_back.Name = "label_buttons_back";
            this.label_buttons_back.Size = new System.Drawing.Size(304, 20);
            this.label_buttons_back.TabIndex = 14;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.webBrowser1.Location = new System.Drawing.Point(16, 16);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.ScriptErrorsSuppressed = true;
            this.webBrowser1.Size = new System.Drawing.Size(344, 170);
            this.webBrowser1.TabIndex = 0;
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            this.webBrowser1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser1_PreviewKeyDown);
            // 
            // UserControl1
            // 
            this.Controls.Add(this.label_wait);
            this.Controls.Add(this.button_width);
            this.Controls.Add(this.button_bottomLeft);
            this.Controls.Add(this.button_URL_get);
            this.Controls.Add(this.button_URL_set);
            this.Controls.Add(this.button_topLeft);
            this.Controls.Add(this.button_left);
            this.Controls.Add(this.button_right);
            this.Controls.Add(this.button_up);
            this.Controls.Add(this.button_down);
            this.Controls.Add(this.button_memory_write);
            this.Controls.Add(this.button_memory_read);
            this.Controls.Add(this.button_step);
            this.Controls.Add(this.label_buttons_back);
            this.Controls.Add(this.webBrowser1);
            this.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.Name = "UserControl1";
            this.Size = new System.Drawing.Size(380, 224);
            this.Resize += new System.EventHandler(this.UserControl1_Resize);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Button button_left;
        private System.Windows.Forms.Button button_right;
        private System.Windows.Forms.Button button_up;
        private System.Windows.Forms.Button button_down;
        private System.Windows.Forms.Button button_memory_write;
        private System.Windows.Forms.Button button_memory_read;
        private System.Windows.Forms.Button button_step;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label label_wait;
        private System.Windows.Forms.Button button_topLeft;
        private System.Windows.Forms.Button button_URL_get;
        private System.Windows.Forms.Button button_URL_set;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button button_bottomLeft;
        private System.Windows.Forms.Button button_width;
        private System.Windows.Forms.Timer timer2;
        public MyWebBrowser webBrowser1;
        private System.Windows.Forms.Label label_buttons_back;
    }
}
