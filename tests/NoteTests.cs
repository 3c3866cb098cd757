using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using KP;
using Xunit;

namespace KP.Tests
{
	public class NoteTests
	{
		// クリップボード/新規 with nothing on the clipboard (Mono answers null) still makes a note.
		[Fact]
		public void new_note_from_an_empty_clipboard()
		{
			Program.start();
			Clipboard.Clear();
			Form2[] before = Form1.form2s.OwnedForms.OfType<Form2>().ToArray();
			Program.call(Form1.form2s, "make_new_form2", "clipboard");
			Form2 made = Form1.form2s.OwnedForms.OfType<Form2>().Except(before).Single();
			Assert.True(made.Visible);
			made.Dispose();
		}

		// A note with an image and no text takes the pointer moving over it.
		[Fact]
		public void image_note_without_text_takes_a_mouse_move()
		{
			string png = Path.GetTempFileName() + ".png";
			using (Bitmap bm = new Bitmap(40, 30)) bm.Save(png, System.Drawing.Imaging.ImageFormat.Png);
			Program.start();
			Form2 form2 = new Form2();
			form2.image_file = png;
			form2.Show();
			Program.call(form2.label1, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 0));
			Assert.Equal("", form2.label1.Text);
			form2.Dispose();
		}

		// The program's own "not found" picture is found under the name its callers use.
		[Fact]
		public void not_found_picture_is_embedded()
		{
			using (Bitmap bm = new Bitmap(typeof(Form2), "KP.KP_image_not_found.png")) Assert.True(bm.Width > 0);
		}

		// A note fitted to its text is as tall as its label needs to draw every line.
		[Fact]
		public void fitted_note_shows_all_its_lines()
		{
			Form2 form2 = Program.note("L1\nL2\nL3\nL4");
			form2.fit_text_win(0);
			Assert.True(form2.Height >= form2.label1.PreferredHeight, form2.Height + " < " + form2.label1.PreferredHeight);
			form2.Dispose();
		}

		static string png(int w, int h, Color left, Color right, string file = null)
		{
			file = file ?? Path.GetTempFileName() + ".png";
			using (Bitmap bm = new Bitmap(w, h))
			{
				for (int x = 0; x < w; x++) for (int y = 0; y < h; y++) bm.SetPixel(x, y, x < w / 2 ? left : right);
				bm.Save(file, System.Drawing.Imaging.ImageFormat.Png);
			}
			return file;
		}

		// 小窓を１行サイズに: a note of one line without a newline is as wide as that line.
		[Fact]
		public void one_line_fit_measures_a_text_without_newline()
		{
			Form2 form2 = Program.note("Just one line here");
			Program.call(form2, "fit_1line");
			Assert.True(form2.label1.Width >= form2.label1.PreferredWidth, form2.label1.Width + " < " + form2.label1.PreferredWidth);
			form2.Dispose();
		}

		// Empty lines at the top of a note's text are shown as empty lines.
		[Fact]
		public void leading_empty_lines_are_kept()
		{
			Form2 form2 = Program.note("\n\nabc after two blank lines");
			Assert.Equal("\n\nabc after two blank lines", form2.label1.Text);
			form2.Dispose();
		}

		// 画像を原寸に: a picture shown at 50% grows to full size around its centre.
		[Fact]
		public void original_size_keeps_the_picture_centred()
		{
			Program.start();
			Form2 form2 = new Form2();
			form2.image_file = png(400, 200, Color.Red, Color.Blue);
			form2.image_mag = 50;
			form2.Show();
			form2.SetBounds(500, 300, 220, 120);
			Program.call(form2, "menuItem_org_size_Click", null, null);
			Assert.Equal(new Point(400, 250), form2.Location);
			form2.Dispose();
		}

		// A capture note leaves room above the picture for its file-name line in the note's own font.
		[Fact]
		public void capture_note_has_room_for_its_name_line()
		{
			Program.start();
			Form1.cap_file = ">" + png(200, 100, Color.Red, Color.Blue);
			Form2 form2 = new Form2();
			form2.label1.Font = new Font(form2.label1.Font.FontFamily, 24);
			Program.call(Form1.form2s, "make_new_form2_screen", form2);
			Assert.True(form2.H - form2.margin * 2 - 100 >= TextRenderer.MeasureText(form2.label1.Text, form2.label1.Font).Height, form2.H.ToString());
			form2.Dispose();
		}

		// A reloaded picture of the same size replaces the old one where it is transparent too.
		[Fact]
		public void reloaded_picture_replaces_transparent_parts()
		{
			Program.start();
			Form2 form2 = new Form2();
			form2.image_file = png(160, 80, Color.Red, Color.Transparent);
			form2.Show();
			png(160, 80, Color.Transparent, Color.Blue, form2.image_file);
			Program.call(form2, "show_image");
			Bitmap shown = (Bitmap)form2.label1.Image;
			Assert.Equal(0, shown.GetPixel(20, 40).A);
			Assert.Equal(Color.Blue.ToArgb(), shown.GetPixel(140, 40).ToArgb());
			form2.Dispose();
		}

		// Esc while a fitted note's corner is dragged puts its size back and it still fits its text.
		[Fact]
		public void escape_during_a_resize_keeps_the_fit()
		{
			Form2 form2 = Program.note("abc");
			Size size = form2.Size;
			Program.call(form2, "Form2_MouseMove", form2, new MouseEventArgs(MouseButtons.None, 0, size.Width - 1, size.Height - 1, 0));
			Program.call(form2, "Form2_MouseDown", form2, new MouseEventArgs(MouseButtons.Left, 1, size.Width - 1, size.Height - 1, 0));
			Program.call(form2, "Form2_MouseMove", form2, new MouseEventArgs(MouseButtons.Left, 0, size.Width + 29, size.Height + 19, 0));
			Assert.NotEqual(size, form2.Size);
			Program.call(form2, "Form2_KeyDown", form2, new KeyEventArgs(Keys.Escape));
			Assert.Equal(size, form2.Size);
			Assert.True(form2.fit_text);
			form2.Dispose();
		}

		// A note closed while its tooltip waits out the delay: the waiting thread ends quietly.
		[Fact]
		public void tooltip_delay_ends_quietly_after_close()
		{
			Form2 form2 = Program.note("tip");
			int delay = Form1.tooltip_delay;
			Form1.tooltip_delay = 10;
			form2.Dispose();
			Program.call(form2, "toolTip_show2_pre");
			Form1.tooltip_delay = delay;
		}
	}
}
