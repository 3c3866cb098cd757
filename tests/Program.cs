using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KP;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace KP.Tests
{
	// The program's windows, joined as Form1 joins them at start (owner, model window).
	static class Program
	{
		static Form1 form1;

		public static void start()
		{
			if (form1 != null) return;
			Form1.ini_file = Path.Combine(Path.GetTempPath(), "KP_test.ini");
			File.Delete(Form1.ini_file);
			form1 = new Form1();
			IntPtr handle = form1.Handle;
			call(form1, "Form1_Load", null, EventArgs.Empty);
			// The one-second tick that loads KP.ini and saves it is left out of the tests.
			field<System.Windows.Forms.Timer>(form1, "timer1").Stop();
		}

		public static object call(object target, string name, params object[] args)
		{
			Type type = target as Type ?? target.GetType();
			MethodInfo m = type.GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
				.First(x => x.Name == name && x.GetParameters().Length == args.Length);
			return m.Invoke(target is Type ? null : target, args);
		}

		public static T field<T>(object target, string name)
		{
			return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(target);
		}

		public static T open_form<T>() where T : Form
		{
			return Application.OpenForms.OfType<T>().LastOrDefault();
		}

		// Pumps messages until the condition holds or the time runs out.
		public static bool wait(Func<bool> done, int seconds)
		{
			DateTime end = DateTime.Now.AddSeconds(seconds);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(50);
			}
			return done();
		}

		public static Form2 note(string text)
		{
			start();
			Form2 form2 = new Form2();
			form2.text = text;
			form2.X = 50; form2.Y = 50;
			form2.Show();
			return form2;
		}
	}
}
