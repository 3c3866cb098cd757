/*
 * Collects a subject and body, then hands both to the system's mailto handler as one escaped URL
 * and closes. Callers fill the public boxes and may call focus_ini to place the caret.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
	// 文書→メール送信 画面
	public class Form_SendMail : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label_subject;
		public System.Windows.Forms.TextBox textBox_subject;
		public System.Windows.Forms.TextBox textBox_body;
		private System.Windows.Forms.Button button_send;
		private System.Windows.Forms.Button button_cancel;

		public Form_SendMail()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label_subject = new System.Windows.Forms.Label();
			this.textBox_subject = new System.Windows.Forms.TextBox();
			this.textBox_body = new System.Windows.Forms.TextBox();
			this.button_send = new System.Windows.Forms.Button();
			this.button_cancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label_subject
			// 
			this.label_subject.Location = new System.Drawing.Point(8, 11);
			this.label_subject.Name = "label_subject";
			this.label_subject.Size = new System.Drawing.Size(40, 16);
			this.label_subject.Text = "件名：";
			// 
			// textBox_subject
			// 
			this.textBox_subject.Location = new System.Drawing.Point(48, 8);
			this.textBox_subject.Name = "textBox_subject";
			this.textBox_subject.Size = new System.Drawing.Size(344, 19);
			this.textBox_subject.TabIndex = 0;
			// 
			// textBox_body
			// 
			this.textBox_body.Location = new System.Drawing.Point(8, 36);
			this.textBox_body.Multiline = true;
			this.textBox_body.Name = "textBox_body";
			this.textBox_body.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox_body.Size = new System.Drawing.Size(384, 200);
			this.textBox_body.TabIndex = 1;
			// 
			// button_send
			// 
			this.button_send.Location = new System.Drawing.Point(224, 244);
			this.button_send.Name = "button_send";
			this.button_send.Size = new System.Drawing.Size(80, 23);
			this.button_send.TabIndex = 2;
			this.button_send.Text = "送信";
			this.button_send.Click += new System.EventHandler(this.button_send_Click);
			// 
			// button_cancel
			// 
			this.button_cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_cancel.Location = new System.Drawing.Point(312, 244);
			this.button_cancel.Name = "button_cancel";
			this.button_cancel.Size = new System.Drawing.Size(80, 23);
			this.button_cancel.TabIndex = 3;
			this.button_cancel.Text = "キャンセル";
			this.button_cancel.Click += new System.EventHandler(this.button_cancel_Click);
			// 
			// Form_SendMail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_cancel;
			this.ClientSize = new System.Drawing.Size(400, 276);
			this.Controls.Add(this.label_subject);
			this.Controls.Add(this.textBox_subject);
			this.Controls.Add(this.textBox_body);
			this.Controls.Add(this.button_send);
			this.Controls.Add(this.button_cancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Form_SendMail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "メール送信 - 小窓プロジェクト";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		//件名が空なら件名、あれば本文にフォーカス（先頭にカーソル）
		public void focus_ini()
		{
			TextBox box = (textBox_subject.Text == "") ? textBox_subject : textBox_body;
			box.Focus();
			box.Select(0, 0);
		}

		private void button_send_Click(object sender, EventArgs e)
		{
			// EscapeDataString percent-encodes spaces, ampersands and line breaks (a space becomes
			// %20), so the text cannot break the query.
			string url = "mailto:?subject=" + Uri.EscapeDataString(textBox_subject.Text)
			           + "&body=" + Uri.EscapeDataString(textBox_body.Text);
			try{
				// A failed launch is ignored and the form still closes.
				Process.Start(url);
			}catch{}
			Close();
		}

		private void button_cancel_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
