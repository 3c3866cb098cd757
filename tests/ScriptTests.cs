using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KP;
using Xunit;

namespace KP.Tests
{
	public class ScriptTests
	{
		// A ?Script note runs its script in the console to the end; closing the console stops a wait.
		[Fact]
		public void script_runs_to_its_end_and_close_stops_it()
		{
			Form2 form2 = Program.note("script");
			string script = Path.GetTempFileName();
			Form6 console = null;
			bool close = false;
			// The script pumps messages while it waits, so this timer looks at the console meanwhile.
			Timer look = new Timer { Interval = 300 };
			look.Tick += (s, e) => {
				Form6 f = Program.open_form<Form6>();
				if (f == null) return;
				console = f;
				if (close) f.Close();
			};
			look.Start();

			File.WriteAllText(script, "size 400 200\r\nfont_size 14\r\nwait 2\r\n");
			form2.app = "?Script";
			form2.app_arg = script;
			form2.app_exe();
			Assert.True(Program.wait(() => !form2.script_busy, 10));
			Assert.Contains("wait 2", console.textBox1.Text);
			Assert.Equal(400, console.Width);
			Assert.True(console.IsDisposed);

			close = true;
			File.WriteAllText(script, "wait 30\r\nsize 500 200\r\n");
			form2.app_exe();
			DateTime start = DateTime.Now;
			Assert.True(Program.wait(() => !form2.script_busy, 10));
			Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(10));
			Assert.DoesNotContain("size", console.textBox1.Text);
			look.Dispose();
			form2.Dispose();
		}

		// A script word may start with "/" (a path or a switch); "//" still starts a comment and "://" stays in a URL.
		[Fact]
		public void script_words_may_start_with_a_slash()
		{
			Form2 form2 = Program.note("");
			object[] cmd = { "exe /usr/bin/touch /tmp/kp_script.txt // comment", null, null, null };
			Program.call(form2, "get_cmd", cmd);
			Assert.Equal(new object[] { "exe", "/usr/bin/touch", "/tmp/kp_script.txt" }, cmd.Skip(1));
			cmd = new object[] { "open http://a/b /p", null, null, null };
			Program.call(form2, "get_cmd", cmd);
			Assert.Equal(new object[] { "open", "http://a/b", "/p" }, cmd.Skip(1));
			form2.Dispose();
		}
	}
}
