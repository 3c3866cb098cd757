/*
 * Topmost resizable window filled by a browser control; the caller loads it through webBrowser1
 * and positions the window itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
	// HELP 画面
	public class Form_help : System.Windows.Forms.Form
	{
		public System.Windows.Forms.WebBrowser webBrowser1;

		public Form_help()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.webBrowser1 = new System.Windows.Forms.WebBrowser();
			this.SuspendLayout();
			// 
			// webBrowser1
			// 
			this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.webBrowser1.Name = "webBrowser1";
			this.webBrowser1.TabIndex = 0;
			// 
			// Form_help
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.ClientSize = new System.Drawing.Size(400, 300);
			this.Controls.Add(this.webBrowser1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Name = "Form_help";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "HELP - 小窓プロジェクト";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
