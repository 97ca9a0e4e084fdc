using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aud;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Aud.Tests
{
	/// <summary>
	/// Sets the program up as Main does, on a copy of the sample in a new folder, and drives
	/// its forms.
	/// </summary>
	static class Helpers
	{
		public static string Dir;
		static Exception failure;

		static Helpers()
		{
			Application.ThreadException += (sender, e) => failure = e.Exception;
		}

		public static string LoadSample()
		{
			Dir = Path.Combine(Path.GetTempPath(), "aud-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Dir);
			string adf = Path.Combine(Dir, "demo.adf");
			File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "demo.adf"), adf);
			Directory.SetCurrentDirectory(Dir);
			AForm1.WorkDir = Dir;
			AForm1.InstallationDir = Dir;
			AForm1.AudFileName = adf;
			AForm1.TAAL = 3;
			AForm1.ImgType = 0;
			AForm1.PDFIndex = 0;
			AForm1.ViewDone = false;
			ALanguage.Translate();
			AForm1.LoadClick(adf);
			return adf;
		}

		public static AViewForm OpenView()
		{
			LoadSample();
			AViewForm view = new AViewForm();
			view.Show();
			Pump(500);
			return view;
		}

		public static void Pump(int ms)
		{
			DateTime end = DateTime.Now.AddMilliseconds(ms);
			while (DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(10);
			}
			Exception thrown = failure;
			failure = null;
			if (thrown != null)
				throw new Exception("Thrown in the message loop", thrown);
		}

		public static T Find<T>(Control form, string name) where T : Control
		{
			foreach (Control control in form.Controls)
			{
				if (control.Name == name)
					return (T)control;
				T found = Find<T>(control, name);
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>Clicks a button of the view and returns the form it opens.</summary>
		public static T Open<T>(AViewForm view, string button) where T : Form
		{
			Find<Button>(view, button).PerformClick();
			Pump(300);
			return Application.OpenForms.OfType<T>().Last();
		}

		/// <summary>
		/// Starts a timer that answers each message box (any open form that is not one of Aud's)
		/// with the button answer() names at that moment, and hands the box's title to seen.
		/// </summary>
		public static System.Windows.Forms.Timer AnswerBoxes(Func<string> answer, Action<string> seen = null)
		{
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
			timer.Tick += (sender, e) =>
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Namespace != "Aud");
				if (box == null)
					return;
				seen?.Invoke(box.Text);
				box.Controls.OfType<Button>().Single(b => b.Text == answer()).PerformClick();
			};
			timer.Start();
			return timer;
		}

		public static string Run(string program, string arguments, out int exitCode)
		{
			Process p = Process.Start(new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true });
			string output = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();
			p.WaitForExit();
			exitCode = p.ExitCode;
			return output;
		}

		public static void CloseAll()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
				form.Dispose();
		}
	}
}
