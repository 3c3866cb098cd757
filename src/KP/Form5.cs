/*
 * Lets the user line up the visible, non-icon Form2 windows owned by Form1.form2s. On load each
 * such window is listed by its first text line, its sel flag is cleared and its starting bounds
 * are stored in pieces under its id. Checking an item sets that window's sel, each align button
 * copies one edge or size of the first checked window onto the other checked ones through
 * set_bounds, and undo puts every listed window back to its stored bounds. Form1.arrange_busy
 * stays true from load until the dialog closes.
 */
using System;
using System.Linq;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace KP
{
	// 揃える 画面
	public class Form5 : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.Button button_left;
		private System.Windows.Forms.Button button_top;
		private System.Windows.Forms.Button button_width;
		private System.Windows.Forms.Button button_height;
		private System.Windows.Forms.Button button_undo;
		private System.Windows.Forms.Button button_close;

		/// <summary>
		/// Load adds to this list and to checkedListBox1 in the same step, so an item index here is
		/// also the window's index in the list, which ItemCheck relies on.
		/// </summary>
		private ArrayList forms = new ArrayList();		//一覧の小窓（checkedListBox1 と同じ順）
		private Hashtable pieces = new Hashtable();		//開いたときの位置と大きさ（id で引く）

		public Form5()
		{
			InitializeComponent();
		}

		#region Windows フォーム デザイナで生成されたコード
		private void InitializeComponent()
		{
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.button_left = new System.Windows.Forms.Button();
			this.button_top = new System.Windows.Forms.Button();
			this.button_width = new System.Windows.Forms.Button();
			this.button_height = new System.Windows.Forms.Button();
			this.button_undo = new System.Windows.Forms.Button();
			this.button_close = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.CheckOnClick = true;
			this.checkedListBox1.Location = new System.Drawing.Point(8, 8);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(220, 200);
			this.checkedListBox1.TabIndex = 0;
			this.checkedListBox1.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBox1_ItemCheck);
			// 
			// button_left
			// 
			this.button_left.Location = new System.Drawing.Point(236, 8);
			this.button_left.Name = "button_left";
			this.button_left.Size = new System.Drawing.Size(96, 23);
			this.button_left.TabIndex = 1;
			this.button_left.Text = "左を揃える";
			this.button_left.Click += new System.EventHandler(this.button_left_Click);
			// 
			// button_top
			// 
			this.button_top.Location = new System.Drawing.Point(236, 36);
			this.button_top.Name = "button_top";
			this.button_top.Size = new System.Drawing.Size(96, 23);
			this.button_top.TabIndex = 2;
			this.button_top.Text = "上を揃える";
			this.button_top.Click += new System.EventHandler(this.button_top_Click);
			// 
			// button_width
			// 
			this.button_width.Location = new System.Drawing.Point(236, 64);
			this.button_width.Name = "button_width";
			this.button_width.Size = new System.Drawing.Size(96, 23);
			this.button_width.TabIndex = 3;
			this.button_width.Text = "幅を揃える";
			this.button_width.Click += new System.EventHandler(this.button_width_Click);
			// 
			// button_height
			// 
			this.button_height.Location = new System.Drawing.Point(236, 92);
			this.button_height.Name = "button_height";
			this.button_height.Size = new System.Drawing.Size(96, 23);
			this.button_height.TabIndex = 4;
			this.button_height.Text = "高さを揃える";
			this.button_height.Click += new System.EventHandler(this.button_height_Click);
			// 
			// button_undo
			// 
			this.button_undo.Location = new System.Drawing.Point(236, 148);
			this.button_undo.Name = "button_undo";
			this.button_undo.Size = new System.Drawing.Size(96, 23);
			this.button_undo.TabIndex = 5;
			this.button_undo.Text = "元に戻す";
			this.button_undo.Click += new System.EventHandler(this.button_undo_Click);
			// 
			// button_close
			// 
			this.button_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.button_close.Location = new System.Drawing.Point(236, 184);
			this.button_close.Name = "button_close";
			this.button_close.Size = new System.Drawing.Size(96, 23);
			this.button_close.TabIndex = 6;
			this.button_close.Text = "閉じる";
			this.button_close.Click += new System.EventHandler(this.button_close_Click);
			// 
			// Form5
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 12);
			this.CancelButton = this.button_close;
			this.ClientSize = new System.Drawing.Size(340, 216);
			this.Controls.Add(this.checkedListBox1);
			this.Controls.Add(this.button_left);
			this.Controls.Add(this.button_top);
			this.Controls.Add(this.button_width);
			this.Controls.Add(this.button_height);
			this.Controls.Add(this.button_undo);
			this.Controls.Add(this.button_close);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "Form5";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "揃える - 小窓プロジェクト";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.Form5_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form5_FormClosed);
			this.ResumeLayout(false);
		}
		#endregion

		private void Form5_Load(object sender, EventArgs e)
		{
			Form1.arrange_busy = true;
			foreach (Form2 form in Form1.form2s.OwnedForms.OfType<Form2>())
			{
				if (!form.Visible || form.icon_mode) continue;
				form.sel = false;
				forms.Add(form);
				// Only the first line is shown; removing \r first lets CRLF text split on \n, so
				// "Memo\r\nbody" becomes "Memo".
				checkedListBox1.Items.Add(form.text.Replace("\r", "").Split('\n')[0]);
				one_piece p = new one_piece();
				p.id = form.id;
				p.X = form.X;
				p.Y = form.Y;
				p.W = form.W;
				p.H = form.H;
				// The indexer overwrites rather than throws, so a repeated id keeps the last
				// bounds seen.
				pieces[form.id] = p;
			}
		}

		private void Form5_FormClosed(object sender, FormClosedEventArgs e)
		{
			Form1.arrange_busy = false;
		}

		/// <summary>
		/// ItemCheck fires before the check state changes, so NewValue is read rather than the
		/// list's checked items.
		/// </summary>
		private void checkedListBox1_ItemCheck(object sender, ItemCheckEventArgs e)
		{
			((Form2)forms[e.Index]).sel = (e.NewValue == CheckState.Checked);
		}

		//チェックした小窓を、最初の小窓に揃える
		private void arrange(bool left, bool top, bool width, bool height)
		{
			// The first checked window in list order is the reference and is itself never moved.
			Form2 first = null;
			foreach (Form2 form in forms)
			{
				if (!form.sel || form.IsDisposed) continue;
				if (first == null)
				{
					first = form;
					continue;
				}
				// With left only, first.X = 100 and another window at X = 300 moves to X = 100 and
				// keeps its Y, W and H; with fewer than two checked windows nothing moves.
				set_bounds(form, left ? first.X : form.X, top ? first.Y : form.Y,
					width ? first.W : form.W, height ? first.H : form.H);
			}
		}

		/// <summary>
		/// Writes the X/Y/W/H fields and the real window bounds together so they stay in step, and
		/// counts the change in changed_win.
		/// </summary>
		private void set_bounds(Form2 form, int x, int y, int w, int h)
		{
			form.X = x;
			form.Y = y;
			form.W = w;
			form.H = h;
			form.SetBounds(x, y, w, h);
			form.changed_win++;
		}

		private void button_left_Click(object sender, EventArgs e)
		{
			arrange(true, false, false, false);
		}

		private void button_top_Click(object sender, EventArgs e)
		{
			arrange(false, true, false, false);
		}

		private void button_width_Click(object sender, EventArgs e)
		{
			arrange(false, false, true, false);
		}

		private void button_height_Click(object sender, EventArgs e)
		{
			arrange(false, false, false, true);
		}

		private void button_undo_Click(object sender, EventArgs e)
		{
			foreach (Form2 form in forms)
			{
				if (form.IsDisposed) continue;
				// Undo covers every listed window, checked or not, using the bounds taken at load.
				one_piece p = (one_piece)pieces[form.id];
				set_bounds(form, p.X, p.Y, p.W, p.H);
			}
		}

		private void button_close_Click(object sender, EventArgs e)
		{
			Close();
		}
	}
}
