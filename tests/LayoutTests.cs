using System.IO;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using KP;
using Xunit;

namespace KP.Tests
{
	public class LayoutTests
	{
		// The layout is saved and restored: notes made by make_win are written back in the same blocks.
		[Fact]
		public void notes_from_a_layout_are_saved_in_the_same_blocks()
		{
			Program.start();
			foreach (Form2 f in Form1.form2s.OwnedForms) f.Dispose();
			string layout = "env{\r\nauto_save_interval=7\r\n}\r\n"
				+ "{\r\nX=120\r\nY=80\r\nW=210\r\nH=64\r\ncolor=0xffffffc0\r\ntext=2\r\nfirst line\r\nsecond line\r\n}\r\n"
				+ "{\r\nX=400\r\nY=90\r\nW=180\r\nH=50\r\ncolor=0xffc0ffc0\r\ntext=1\r\nother\r\n}\r\n";
			Program.call(Form1.form2s, "make_win", layout, 0);
			string file = Path.GetTempFileName();
			Program.call(Form1.form2s, "save_win", file);
			string saved = File.ReadAllText(file, Encoding.GetEncoding("Shift_JIS")).Replace("\r", "");

			Assert.Single(Regex.Matches(saved, "^env{", RegexOptions.Multiline));
			Assert.Single(Regex.Matches(saved, "^model{", RegexOptions.Multiline));
			Assert.Equal(2, Regex.Matches(saved, "^{", RegexOptions.Multiline).Count);
			Assert.Contains("auto_save_interval=7", saved);
			Assert.Contains("{\nX=120\nY=80\nW=210\nH=64\nmargin=2\ncolor=0xffffffc0\ntext=2\nfirst line\nsecond line\n", saved);
			Assert.Contains("{\nX=400\nY=90\nW=180\nH=50\nmargin=2\ncolor=0xffc0ffc0\ntext=1\nother\n", saved);
		}

		// Under Mono a MessageBox is owned by Form1 and stays among its owned forms: saving and the
		// tick's per-window pass still meet the notes only.
		[Fact]
		public void a_message_box_owned_by_form1_is_not_taken_for_a_note()
		{
			Form2 form2 = Program.note("after the box");
			Form box = new Form { Owner = Form1.form2s };
			string file = Path.GetTempFileName();
			Program.call(Form1.form2s, "save_win", file);
			Assert.Contains("after the box", File.ReadAllText(file, Encoding.GetEncoding("Shift_JIS")));

			form2.erase_req = true;
			Form1.monitor_time = 10;
			Program.call(Form1.form2s, "timer1_Tick", null, System.EventArgs.Empty);
			Program.field<Timer>(Form1.form2s, "timer1").Stop();
			Assert.True(form2.IsDisposed);
			box.Dispose();
		}
	}
}
