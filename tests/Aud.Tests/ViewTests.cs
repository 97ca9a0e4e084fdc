/*
 * Opens the view on the sample and checks what it shows and what its buttons do. It covers Main
 * with saved settings, the figures, the Previous toggle, the mean levels shown without a recording
 * time, Quit, Cancel and the conclusion's double-click.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aud;
using Xunit;

namespace Aud.Tests
{
	public class ViewTests : IDisposable
	{
		public void Dispose()
		{
			Helpers.CloseAll();
		}

		[Fact]
		public void MainOpensTheViewOnTheGivenFileWithTheSavedSettings()
		{
			Helpers.LoadSample();
			// Main reads Aud.ini before Translate, so TAAL=1 alone makes the print button show the
			// Dutch text.
			File.WriteAllText(AForm1.SettingsFile, "TAAL=1\n");
			string name = null, print = null;
			// Main blocks in Application.Run until the view closes, so this timer, running inside
			// that loop, reads the view and closes it.
			Timer timer = new Timer { Interval = 500 };
			timer.Tick += (sender, e) =>
			{
				timer.Stop();
				AViewForm view = Application.OpenForms.OfType<AViewForm>().Single();
				name = Helpers.Find<TextBox>(view, "NameBox").Text;
				print = Helpers.Find<Button>(view, "PrintButton").Text;
				view.Close();
			};
			timer.Start();
			AForm1.Main(new[] { "demo.adf" });
			Assert.Equal("Peeters", name);
			Assert.Equal("Afdruk", print);
			// Main turns the relative argument into a full path in the current directory.
			Assert.Equal(Path.Combine(Helpers.Dir, "demo.adf"), AForm1.AudFileName);
		}

		[Fact]
		public void ViewShowsTheSampleAndTheFiguresFlowCanvasComputes()
		{
			AViewForm view = Helpers.OpenView();
			Assert.Equal("Peeters", Helpers.Find<TextBox>(view, "NameBox").Text);
			Assert.StartsWith("Mild hearing loss", Helpers.Find<TextBox>(view, "ProtocolTextBox").Text);
			ListViewItem noReaction = Helpers.Find<ListView>(view, "listView1").Items[5];
			Assert.Equal(new[] { "6", "6", "12" }, new[] { noReaction.SubItems[1].Text, noReaction.SubItems[2].Text, noReaction.SubItems[3].Text });
			// A TotalTime of 754000 ms is 754 s, shown as 12 min 34 sec.
			Assert.Equal("Recording time 12 min 34 sec", Helpers.Find<Label>(view, "TimeLabel").Text);

			Button previous = Helpers.Find<Button>(view, "PreviousButton");
			Assert.True(previous.Visible);
			previous.PerformClick();
			// Each click flips AViewForm.Previous between 1 and 0.
			Assert.Equal(1, AViewForm.Previous);
			previous.PerformClick();
			Assert.Equal(0, AViewForm.Previous);
		}

		[Fact]
		public void WithoutRecordingTimeTheViewShowsTheMeanLevelsInsteadOfTheList()
		{
			string adf = Helpers.LoadSample();
			File.WriteAllLines(adf, File.ReadAllLines(adf).Select(l => l.StartsWith("TotalTime=") ? "TotalTime=0" : l));
			AForm1.LoadClick(adf);
			AViewForm view = new AViewForm();
			view.Show();
			Helpers.Pump(500);
			Assert.False(Helpers.Find<ListView>(view, "listView1").Visible);
			// Levels 1 to 1249 count: the right ear's eleven give (52 * 5) / 11.
			Assert.Equal("Mean decibels at right - 23 dB", Helpers.Find<Label>(view, "ReLabel").Text);
			Assert.Equal("Errors % 11", Helpers.Find<Label>(view, "ErrorLabel").Text);
		}

		[Fact]
		public void QuitSavesTheEditsAndWritesTheProtocols()
		{
			AViewForm view = Helpers.OpenView();
			Helpers.Find<TextBox>(view, "NameBox").Text = "Janssens";
			view.Activate();
			// Quit is clicked only once the view has become the active form, after at most 100
			// pumps of 50 ms.
			for (int i = 0; i < 100 && Form.ActiveForm != view; i++)
				Helpers.Pump(50);
			Helpers.Find<Button>(view, "QuitButton").PerformClick();

			Assert.True(view.IsDisposed);
			Assert.Contains("PatientName=Janssens", File.ReadAllLines(AForm1.AudFileName));
			Assert.Contains("PatientSex=F", File.ReadAllLines(AForm1.AudFileName));
			string protocol = File.ReadAllText(Path.Combine(Helpers.Dir, "protocol.txt"));
			Assert.Contains("Janssens Anna", protocol);
			// 20 dB at 1000 Hz is a stored level of 7 under (v - 3) * 5, and the 63 Hz band is
			// left out of protocol.txt.
			Assert.Contains("1000 Hertz  20", protocol);
			Assert.DoesNotContain("63 Hertz", protocol);
			Assert.Contains("<Hertz8000>55</Hertz8000>", File.ReadAllText(Path.Combine(Helpers.Dir, "Protocol.xml")));
		}

		[Fact]
		public void CancelAnsweredNoKeepsTheViewAndYesClosesItWithoutSaving()
		{
			AViewForm view = Helpers.OpenView();
			byte[] before = File.ReadAllBytes(AForm1.AudFileName);
			Helpers.Find<TextBox>(view, "NameBox").Text = "Janssens";
			// Under Mono the confirmation is a form of its own; answer it as the timer is told.
			string answer = "No";
			Timer timer = Helpers.AnswerBoxes(() => answer);
			Button cancel = Helpers.Find<Button>(view, "CancelButton");
			cancel.PerformClick();
			Assert.False(view.IsDisposed);
			answer = "Yes";
			cancel.PerformClick();
			timer.Dispose();

			Assert.True(view.IsDisposed);
			// Yes closes the view with the .adf unchanged byte for byte and no Aud.ini written, so
			// nothing was saved.
			Assert.Equal(before, File.ReadAllBytes(AForm1.AudFileName));
			Assert.False(File.Exists(Path.Combine(Helpers.Dir, AForm1.SettingsFile)));
		}

		[Fact]
		public void DoubleClickOnTheConclusionAppendsTheDate()
		{
			AViewForm view = Helpers.OpenView();
			TextBox box = Helpers.Find<TextBox>(view, "ProtocolTextBox");
			// OnMouseDoubleClick is protected, so reflection raises it as a real double-click
			// would.
			typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });
			Assert.Contains(DateTime.Now.ToString("d"), box.Text);
		}
	}
}
