/*
 * Topmost notice that a web page changed; the caller fills the public title, URL and time labels.
 * Each button stores its choice in result and then closes, so the caller reads result once the
 * form has closed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
	// ウェブ 更新判定の 差分あり 画面
	public class Form_message_diff : System.Windows.Forms.Form
	{
		public enum mode { OK, open_komado, open_browser }

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		public System.Windows.Forms.Label label_title;
		public System.Windows.Forms.Label label_URL;
		public System.Windows.Forms.Label label_old_time;
		public System.Windows.Forms.Label label_new_time;
		public System.Windows.Forms.Button button_OK;
		public System.Windows.Forms.Button button_open_komado;
		public System.Windows.Forms.Button button_open_browser;

		/// <summary>
		/// Closing from the title bar leaves this at OK, because no button handler runs.
		/// </summary>
		public mode result = mode.OK;	//押したボタン、閉じただけなら OK

		public Form_message_diff()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label_title = new System.Windows.Forms.Label();
			this.label_URL = new System.Windows.Forms.Label();
			this.label_old_time = new System.Windows.Forms.Label();
			this.label_new_time = new System.Windows.Forms.Label();
			this.button_OK = new System.Windows.Forms.Button();
			this.button_open_komado = new System.Windows.Forms.Button();
			this.button_open_browser = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(12, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(456, 20);
			this.label1.Text = "ウェブページが、更新されました！";
			// 
			// label_title
			// 
			this.label_title.Location = new System.Drawing.Point(12, 32);
			this.label_title.Name = "label_title";
			this.label_title.Size = new System.Drawing.Size(456, 18);
			// 
			// label_URL
			// 
			this.label_URL.Location = new System.Drawing.Point(12, 52);
			this.label_URL.Name = "label_URL";
			this.label_URL.Size = new System.Drawing.Size(456, 18);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(12, 78);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 18);
			this.label2.Text = "前回：";
			// 
			// label_old_time
			// 
			this.label_old_time.Location = new System.Drawing.Point(52, 78);
			this.label_old_time.Name = "label_old_time";
			this.label_old_time.Size = new System.Drawing.Size(416, 18);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(12, 98);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 18);
			this.label3.Text = "今回：";
			// 
			// label_new_time
			// 
			this.label_new_time.Location = new System.Drawing.Point(52, 98);
			this.label_new_time.Name = "label_new_time";
			this.label_new_time.Size = new System.Drawing.Size(416, 18);
			// 
			// button_OK
			// 
			this.button_OK.Location = new System.Drawing.Point(48, 126);
			this.button_OK.Name = "button_OK";
			this.button_OK.Size = new System.Drawing.Size(110, 23);
			this.button_OK.TabIndex = 0;
			this.button_OK.Text = "O K";
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_open_komado
			// 
			this.button_open_komado.Location = new System.Drawing.Point(184, 126);
			this.button_open_komado.Name = "button_open_komado";
			this.button_open_komado.Size = new System.Drawing.Size(110, 23);
			this.button_open_komado.TabIndex = 1;
			this.button_open_komado.Text = "小窓で表示";
			this.button_open_komado.Click += new System.EventHandler(this.button_open_komado_Click);
			// 
			// button_open_browser
			// 
			this.button_open_browser.Location = new System.Drawing.Point(320, 126);
			this.button_open_browser.Name = "button_open_browser";
			this.button_open_browser.Size = new System.Drawing.Size(110, 23);
			this.button_open_browser.TabIndex = 2;
			this.button_open_browser.Text = "ブラウザで表示";
			this.button_open_browser.Click += new System.EventHandler(this.button_open_browser_Click);
			// 
			// Form_message_diff
			// 
			this.AcceptButton = this.button_OK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(255)))));
			this.ClientSize = new System.Drawing.Size(480, 160);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.label_title);
			this.Controls.Add(this.label_URL);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label_old_time);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label_new_time);
			this.Controls.Add(this.button_OK);
			this.Controls.Add(this.button_open_komado);
			this.Controls.Add(this.button_open_browser);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Form_message_diff";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ウェブ 更新判定 - 小窓プロジェクト";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion

		private void button_OK_Click(object sender, EventArgs e)
		{
			result = mode.OK;
			Close();
		}

		private void button_open_komado_Click(object sender, EventArgs e)
		{
			result = mode.open_komado;
			Close();
		}

		private void button_open_browser_Click(object sender, EventArgs e)
		{
			result = mode.open_browser;
			Close();
		}
	}
}
