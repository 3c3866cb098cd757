/*
 * Modeless topmost message box. The constructor records the active form, and Load centres the
 * window on the primary screen's working area or on R. Closing reactivates the recorded form
 * unless prev_win_activate is off or that form is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
	// メッセージ 画面（モードレス）
	public class Form_message : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		public System.Windows.Forms.Button button_OK;

		public bool prev_win_activate = true;			//閉じたら、開く前のアクティブ窓に戻す
		public bool win_position_screen_center = true;	//画面中央に表示、false なら R の中央
		public Rectangle R;								//win_position_screen_center=false の基準
		private Form prev_win;

		public Form_message(string message, string caption)
		{
			InitializeComponent();
			label1.Text = message;
			Text = caption;
			// Taken at construction, so this is the form that was active before this box appears.
			prev_win = Form.ActiveForm;
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.Location = new System.Drawing.Point(12, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(296, 96);
			this.label1.TabIndex = 1;
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(120, 116);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(80, 23);
			this.button_OK.TabIndex = 0;
			this.button_OK.Text = "O K";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// Form_message
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(224)))));
			this.ClientSize = new System.Drawing.Size(320, 150);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.button_OK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Form_message";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Form_message_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form_message_FormClosed);
			this.ResumeLayout(false);
		}
		#endregion

		private void Form_message_Load(object sender, EventArgs e)
		{
			Rectangle r = win_position_screen_center ? Screen.PrimaryScreen.WorkingArea : R;
			// E.g. r at x=0 and 1920 wide with a window 330 wide: Left = (1920-330)/2 = 795.
			Left = r.Left + (r.Width - Width) / 2;
			Top = r.Top + (r.Height - Height) / 2;
		}

		private void button_OK_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void Form_message_FormClosed(object sender, FormClosedEventArgs e)
		{
			if (prev_win_activate && prev_win != null && !prev_win.IsDisposed)
				prev_win.Activate();
		}
	}
}
