using System;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using KP;
using Xunit;

namespace KP.Tests
{
	public class MessageWindowTests
	{
		// A timer note whose time has come shows its text and the time; OK closes the message.
		[Fact]
		public void timer_message_shows_note_and_time()
		{
			Form2 form2 = Program.note("会議\n3階");
			form2.timer_enable = true;
			form2.timer_message_enable = true;
			form2.timer_time_act = DateTime.Now.AddSeconds(-5);
			form2.timer_time_act_valid = true;
			form2.timer_func();
			Form_message message = Program.open_form<Form_message>();
			Assert.NotNull(message);
			string shown = Program.field<Label>(message, "label1").Text;
			Assert.Contains("会議", shown);
			Assert.Contains("指定した日時になりました", shown);
			Assert.Contains(form2.timer_time_act.ToString("yyyy年M月d日 HH:mm"), shown);
			message.button_OK.PerformClick();
			Assert.True(message.IsDisposed);
			Assert.False(form2.timer_enable);
			form2.Dispose();
		}

		// A watched page: its whole text is shown on request, and a change between two checks opens the change dialog.
		[Fact]
		public void watched_page_text_and_change_dialog()
		{
			TcpListener port = new TcpListener(IPAddress.Loopback, 0);
			port.Start();
			string url = "http://127.0.0.1:" + ((IPEndPoint)port.LocalEndpoint).Port + "/";
			port.Stop();
			string page = "<html><title>Watched</title><body>first version</body></html>";
			HttpListener server = new HttpListener();
			server.Prefixes.Add(url);
			server.Start();
			new Thread(() => {
				while (server.IsListening) {
					try {
						HttpListenerContext c = server.GetContext();
						byte[] data = Encoding.UTF8.GetBytes(page);
						c.Response.OutputStream.Write(data, 0, data.Length);
						c.Response.Close();
					} catch { }
				}
			}) { IsBackground = true }.Start();

			Form2 form2 = Program.note("page");
			form2.special_tab = "tabPage_URL";
			form2.special_URL = url;
			form2.web_option_LM = false;
			form2.web_option_koushin = false;
			Form1.web_doc_table.Remove(url);

			form2.web_option_source(form2.Bounds);
			Form_message_text text = Program.open_form<Form_message_text>();
			Assert.Contains("first version", text.textBox1.Text);
			text.Close();

			form2.URL_diff_check(1);
			Assert.True(Program.wait(() => Form1.web_doc_table[url] != null, 10));
			page = page.Replace("first", "second");
			// The first check is still finishing after it stored the page; the second starts once it is done.
			bool started = false;
			Assert.True(Program.wait(() => started = started || form2.URL_diff_check(1, false, false), 10));
			Form_message_diff dialog = null;
			Assert.True(Program.wait(() => (dialog = Program.open_form<Form_message_diff>()) != null, 10));
			dialog.Invoke(new MethodInvoker(() => {
				Assert.Equal("Watched", dialog.label_title.Text);
				dialog.button_OK.PerformClick();
			}));
			Assert.True(Program.wait(() => dialog.IsDisposed, 10));
			Assert.Equal(Form_message_diff.mode.OK, dialog.result);
			server.Stop();
			form2.Dispose();
		}

		// A timer on a past fixed date with an interval cannot be moved on: it turns itself off.
		[Fact]
		public void past_fixed_date_timer_with_interval_is_turned_off()
		{
			Form2 form2 = Program.note("past");
			form2.timer_date_tab = "tabPage_YMD";
			form2.timer_date_date = DateTime.Now.AddDays(-1).ToString(Form1.timer_date_format);
			form2.timer_time_tab = "tabPage_time_interval";
			form2.timer_time_I = "1分";
			form2.timer_message_enable = false;
			form2.timer_enable = true;
			form2.timer_func();
			Assert.False(form2.timer_enable);
			form2.Dispose();
		}

		// The mini browser's "move" keeps the mark's address and its bottom mode for "ret".
		[Fact]
		public void mini_browser_move_keeps_the_mark()
		{
			Program.start();
			UserControl1 browser = new UserControl1();
			browser.set_URL = "http://127.0.0.1/mark";
			browser.set_bottom = true;
			Program.call(browser, "button_URL_set_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			Assert.Equal("http://127.0.0.1/mark", browser.set_URL);
			Assert.True(browser.set_bottom);
			browser.Dispose();
		}
	}
}
