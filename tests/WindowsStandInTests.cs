using System;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using KP;
using Xunit;

namespace KP.Tests
{
	public class WindowsStandInTests
	{
		// The memory monitor note shows this machine's free memory.
		[Fact]
		public void memory_note_shows_free_physical_memory()
		{
			Form2 form2 = Program.note("");
			form2.special_tab = "tabPage_memory";
			form2.memory_info_disp();
			long avail = long.Parse(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemAvailable:\s+(\d+)").Groups[1].Value) / 1024;
			long shown = long.Parse(Regex.Match(form2.label1.Text, @"空き物理\s*(\d+)MB").Groups[1].Value);
			Assert.InRange(shown, avail - 200, avail + 200);
			form2.Dispose();
		}

		// A capture of the whole screen holds what is on the screen.
		[Fact]
		public void screen_capture_holds_the_screen()
		{
			Program.start();
			Form red = new Form { BackColor = Color.Red, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(300, 200, 120, 90), TopMost = true };
			red.Show();
			Program.wait(() => false, 1);
			Form_ScreenCapture capture = new Form_ScreenCapture();
			capture.ScreenCapture(1);
			capture.Dispose();
			red.Dispose();
			using (Bitmap bm = new Bitmap(Form1.cap_dir + "\\" + Form1.cap_file))
			{
				Assert.Equal(Color.Red.ToArgb(), bm.GetPixel(360, 245).ToArgb());
				Assert.NotEqual(Color.Red.ToArgb(), bm.GetPixel(100, 100).ToArgb());
			}
		}

		// ?Sound opens an existing sound file and plays it; a missing file does not open and leaves no sound.
		[Fact]
		public void sound_command_plays_an_existing_file_only()
		{
			Form2 form2 = Program.note("");
			string wav = Path.GetTempFileName();
			form2.app = "?Sound";
			form2.app_arg = wav;
			form2.app_exe();
			Assert.True(form2.sound_is_playing());
			form2.sound_close();
			Assert.False(form2.sound_open(wav + ".missing"));
			Assert.False(form2.sound_is_playing());
			Assert.Equal("", form2.sound_file_name);
			form2.Dispose();
		}

		// 範囲をマウスドラッグ選択: a plain click is a 1x1 area, which cancels; a drag that starts on the banner is followed.
		[Fact]
		public void capture_area_starts_at_the_press_point()
		{
			Program.start();
			Form_ScreenCapture capture = new Form_ScreenCapture();
			Cursor.Position = new Point(300, 600);
			Program.call(capture, "label1_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
			Program.call(capture, "adj");
			Assert.Equal(1, Program.field<int>(capture, "W") * Program.field<int>(capture, "H"));
			Program.call(capture, "label1_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
			Assert.True(Program.field<bool>(capture, "end"));
			capture.Dispose();
		}
	}
}
