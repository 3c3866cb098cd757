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
	}
}
