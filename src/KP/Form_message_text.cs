/*
 * Topmost resizable window that shows read-only, unwrapped text in textBox1 under a caption label;
 * callers fill textBox1 and set the position.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
	// 文字列表示 画面（全文表示、判定テストの結果）
	public class Form_message_text : System.Windows.Forms.Form
	{
		public System.Windows.Forms.Label label1;
		public System.Windows.Forms.TextBox textBox1;

		public Form_message_text()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Dock = System.Windows.Forms.DockStyle.Top;
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(480, 20);
			this.label1.TabIndex = 1;
			this.label1.Text = "「更新判定」に使われる文字列（数字・URL・除外範囲を除いた全文）";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBox1
			// 
			this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.TabIndex = 0;
			this.textBox1.WordWrap = false;
			// 
			// Form_message_text
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(480, 320);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.label1);
			this.Name = "Form_message_text";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
