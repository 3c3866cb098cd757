/*
 * A document window with a read-only, scrollable text box under a picture strip, tied to the Form2
 * that runs it. Its public flags are read and written by outside code: while close_inhibit is set
 * a close becomes only close_req, and key_up records any key release.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
	// 文書 画面（スクリプト実行、文書作成、文書表示）
	public class Form6 : System.Windows.Forms.Form
	{
		public System.Windows.Forms.TextBox textBox1;
		public System.Windows.Forms.PictureBox pictureBox1;

		public Form2 form2;					//実行元の小窓
		public bool new_text_mode = false;	//文書作成
		public bool edit_mode = false;		//文書表示
		public bool close_inhibit = false;	//閉じる禁止（閉じる要求だけ残す）
		public bool close_req = false;		//閉じる要求
		public bool key_up = false;			//キーを離した

		public Form6()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Multiline = true;
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox1.Size = new System.Drawing.Size(320, 240);
			this.textBox1.TabIndex = 0;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(320, 40);
			this.pictureBox1.TabStop = false;
			// 
			// Form6
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(320, 240);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.pictureBox1);
			this.KeyPreview = true;
			this.Name = "Form6";
			this.Text = "文書 - 小窓プロジェクト";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form6_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form6_KeyDown);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form6_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private void Form6_FormClosing(object sender, FormClosingEventArgs e)
		{
			//スクリプト実行中は閉じずに、要求だけ残す
			if (close_inhibit)
			{
				// Whoever clears close_inhibit must check close_req and close the window itself,
				// since the first request was cancelled.
				close_req = true;
				e.Cancel = true;
			}
		}

		private void Form6_KeyDown(object sender, KeyEventArgs e)	// ［Esc］で終了
		{
			if (e.KeyCode == Keys.Escape)
				Close();
		}

		private void Form6_KeyUp(object sender, KeyEventArgs e)
		{
			key_up = true;
		}
	}
}
