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
	}
}
