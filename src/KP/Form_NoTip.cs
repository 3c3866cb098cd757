/*
 * Borderless topmost strip shown just under the rectangle in rect without taking focus; rect must
 * be set before Show, since Load reads it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
	// ツールチップ不要の表示（小窓に全部表示されているとき）
	public class Form_NoTip : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;

		public Rectangle rect;		//小窓の位置と大きさ

		public Form_NoTip()
		{
			InitializeComponent();
		}

		//フォーカスを取らない
		protected override bool ShowWithoutActivation
		{
			get { return true; }
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(2, 2);
			this.label1.Name = "label1";
			this.label1.Text = "全文表示中";
			// 
			// Form_NoTip
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.BackColor = System.Drawing.Color.LemonChiffon;
			this.ClientSize = new System.Drawing.Size(64, 16);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form_NoTip";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Form_NoTip_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void Form_NoTip_Load(object sender, EventArgs e)
		{
			// The label sits at x=2, so +4 leaves 2 pixels on each side.
			Width = label1.PreferredWidth + 4;
			Location = new Point(rect.Left, rect.Bottom);
		}
	}
}
