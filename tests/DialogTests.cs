/*
 * xUnit tests that drive the dialogs through Program helpers, reading private fields and calling
 * handlers by name. They cover alignment with undo, environment settings and saving, mail sending,
 * settings layout and timer minute wrap. Tests that change static Form1 settings put them back at
 * the end.
 */
using System.Collections;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using KP;
using Xunit;

namespace KP.Tests
{
	public class DialogTests
	{
		/// <summary>
		/// Raises the Click of the named button field as a user click would.
		/// </summary>
		static void click(Form form, string button)
		{
			Program.field<Button>(form, button).PerformClick();
		}

		// 揃える: checked notes take the first checked note's left edge and width; 元に戻す puts them back.
		[Fact]
		public void arrange_dialog_aligns_checked_notes_and_undoes()
		{
			Form2 a = Program.note("a"), b = Program.note("b"), c = Program.note("c");
			a.SetBounds(100, 100, 200, 60); b.SetBounds(300, 250, 150, 80); c.SetBounds(500, 400, 120, 50);
			Program.call(Form1.form2s, "menuItem_arrange_Click");
			Form5 dialog = Program.open_form<Form5>();
			Assert.True(Form1.arrange_busy);
			ArrayList listed = Program.field<ArrayList>(dialog, "forms");
			CheckedListBox list = Program.field<CheckedListBox>(dialog, "checkedListBox1");
			// No note is checked yet, so this click leaves b at 300.
			click(dialog, "button_left");
			Assert.Equal(300, b.Left);
			list.SetItemChecked(listed.IndexOf(a), true);
			list.SetItemChecked(listed.IndexOf(b), true);
			// Kept so the later assert can show the count grew.
			int changed = b.changed_win;
			click(dialog, "button_left");
			click(dialog, "button_width");
			// a is the first checked note, so b takes a's left 100 and width 200 and keeps its own
			// top 250 and height 80.
			Assert.Equal(new Rectangle(100, 250, 200, 80), b.Bounds);
			Assert.Equal(100, b.X);
			Assert.Equal(200, b.W);
			Assert.True(b.changed_win > changed);
			// c is unchecked and stays at 500.
			Assert.Equal(500, c.Left);
			click(dialog, "button_undo");
			// Undo reverts both the left and width steps, not only the last one.
			Assert.Equal(new Rectangle(300, 250, 150, 80), b.Bounds);
			Assert.Equal(300, b.X);
			click(dialog, "button_close");
			// Closing clears the busy flag that was set while the dialog was open.
			Assert.False(Form1.arrange_busy);
			a.Dispose(); b.Dispose(); c.Dispose();
		}

		// 環境設定: OK writes the settings back and the next save holds them; キャンセル changes nothing.
		[Fact]
		public void environment_dialog_ok_saves_and_cancel_keeps()
		{
			Program.start();
			int interval = Form1.auto_save_interval;
			Form_Env env = new Form_Env();
			env.Show();
			Program.field<NumericUpDown>(env, "numericUpDown_auto_save_interval").Value = 1;
			Program.field<CheckBox>(env, "checkBox_startup_dialog").Checked = false;
			// Cancel leaves both statics unchanged even though the controls were edited.
			click(env, "button_cancel");
			Assert.Equal(interval, Form1.auto_save_interval);
			Assert.True(Form1.startup_dialog);

			// Red is set so the reset button has something to undo.
			Form1.tooltip_back_color = Color.Red;
			env = new Form_Env();
			env.Show();
			Program.field<NumericUpDown>(env, "numericUpDown_auto_save_interval").Value = 1;
			Program.field<CheckBox>(env, "checkBox_startup_dialog").Checked = false;
			Program.field<TabControl>(env, "tabControl1").SelectedTab = Program.field<TabPage>(env, "tabPage_tooltip");
			click(env, "button_tooltip_reset");
			click(env, "button_OK");
			Assert.True(env.IsDisposed);
			// OK sets save_time to monitor_time + 1.
			Assert.Equal(Form1.monitor_time + 1, Form1.save_time);
			string file = Path.GetTempFileName();
			Program.call(Form1.form2s, "save_win", file);
			string saved = File.ReadAllText(file, Encoding.GetEncoding("Shift_JIS"));
			Assert.Contains("auto_save_interval=1", saved);
			Assert.Contains("startup_dialog=False", saved);
			// The colour is written as 0x plus eight lowercase hex digits of its ARGB value.
			Assert.Contains("tooltip_back_color=0x" + Form1.tooltip_back_color_reset.ToArgb().ToString("x8"), saved);
			Form1.auto_save_interval = interval;
			Form1.startup_dialog = true;
			Form1.save_time = 0;
		}

		// 文書→メール送信: the note's first line is the subject and its text the body; 送信 hands them on and closes.
		[Fact]
		public void send_mail_takes_subject_and_body_from_the_note()
		{
			Form2 form2 = Program.note("件名 です\r\n本文 2行目");
			Program.call(form2, "menuItem_text_send_Click", null, null);
			Form_SendMail mail = Program.open_form<Form_SendMail>();
			// Only the first line becomes the subject; the body keeps the whole text with its
			// CRLF.
			Assert.Equal("件名 です", mail.textBox_subject.Text);
			Assert.Equal("件名 です\r\n本文 2行目", mail.textBox_body.Text);
			click(mail, "button_send");
			Assert.True(mail.IsDisposed);
			form2.Dispose();
		}

		// 編集/設定: the 文書 tab's text box stays left of its colour and font buttons.
		[Fact]
		public void settings_dialog_keeps_its_layout()
		{
			Form2 form2 = Program.note("text");
			Program.call(form2, "menuItem_edit_Click", null, null);
			Form3 form3 = Program.open_form<Form3>();
			// The condition never holds, so this only lets pending layout run for the given
			// period.
			Program.wait(() => false, 1);
			Assert.True(Program.field<TextBox>(form3, "textBox1").Right < Program.field<Button>(form3, "button_back_color").Left);
			Assert.True(Program.field<Button>(form3, "button_font").Right <= Program.field<TabControl>(form3, "tabControl1").Width);
			form3.Close();
			form2.Dispose();
		}

		// タイマ: +1分 and -1分 on a new timer's empty hour and minute count from 00:00.
		[Fact]
		public void minute_buttons_start_an_empty_time_at_midnight()
		{
			Form2 form2 = Program.note("timer");
			Program.call(form2, "menuItem_edit_Click", null, null);
			Form3 form3 = Program.open_form<Form3>();
			ComboBox hour = Program.field<ComboBox>(form3, "comboBox_time_H"), minute = Program.field<ComboBox>(form3, "comboBox_time_M");
			// Empty hour and minute count as 00:00.
			hour.Text = ""; minute.Text = "";
			Program.call(form3, "button_set_time_add1_Click", null, null);
			Assert.Equal("00:01", hour.Text + ":" + minute.Text);
			Program.call(form3, "button_set_time_sub1_Click", null, null);
			Program.call(form3, "button_set_time_sub1_Click", null, null);
			// Two -1 steps from 00:01 pass 00:00 and wrap to 23:59.
			Assert.Equal("23:59", hour.Text + ":" + minute.Text);
			form3.Close();
			form2.Dispose();
		}
	}
}
