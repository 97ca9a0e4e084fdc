/*
 * Drives the print form from the view. Printing to the printer listed as PDF leaves a file in the
 * PDF folder of the user's home, and the list selection is checked when PrinterKeuze is out of
 * range or -1.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aud;
using Xunit;

namespace Aud.Tests
{
	public class PrintTests : IDisposable
	{
		public void Dispose()
		{
			Helpers.CloseAll();
		}

		[Fact]
		public void PrintSendsThePageToTheChosenPrinter()
		{
			string printed = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
			DateTime start = DateTime.Now;
			AViewForm view = Helpers.OpenView();
			APrintForm print = Helpers.Open<APrintForm>(view, "PrintButton");
			ListBox printers = Helpers.Find<ListBox>(print, "listBox1");
			printers.SelectedItem = "PDF";
			Helpers.Find<Button>(print, "StartButton").PerformClick();
			// Start stores the chosen list index in PrinterKeuze.
			Assert.Equal(printers.Items.IndexOf("PDF"), AForm1.PrinterKeuze);

			string page = null;
			// Polls up to 60 times, 500 ms apart, for a PDF written no earlier than a second
			// before the test began, so a page printed more than 30 s later fails the test.
			for (int i = 0; i < 60 && page == null; i++)
			{
				Helpers.Pump(500);
				page = Directory.Exists(printed) ? Directory.GetFiles(printed, "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) >= start.AddSeconds(-1)) : null;
			}
			Assert.NotNull(page);
			// The extra pump leaves the printer time to finish the file before pdftotext reads it.
			Helpers.Pump(1000);
			int exitCode;
			string text = Helpers.Run("pdftotext", "\"" + page + "\" -", out exitCode);
			Assert.Contains("Peeters", text);
			Assert.Contains("Mild hearing loss in the high tones on both ears.", text);
			Assert.DoesNotContain("temp:", text);
		}

		[Fact]
		public void APrinterNoLongerListedFallsToTheLast()
		{
			AViewForm view = Helpers.OpenView();
			AForm1.PrinterKeuze = 99;
			APrintForm print = Helpers.Open<APrintForm>(view, "PrintButton");
			ListBox printers = Helpers.Find<ListBox>(print, "listBox1");
			Assert.Equal(printers.Items.Count - 1, printers.SelectedIndex);
		}

		[Fact]
		public void StartWithNoPrinterChosenKeepsTheForm()
		{
			AViewForm view = Helpers.OpenView();
			// What Quit stores after a session without printers.
			AForm1.PrinterKeuze = -1;
			APrintForm print = Helpers.Open<APrintForm>(view, "PrintButton");
			Assert.Equal(-1, Helpers.Find<ListBox>(print, "listBox1").SelectedIndex);
			Helpers.Find<Button>(print, "StartButton").PerformClick();
			// With no entry selected, Start leaves the form open rather than printing.
			Assert.False(print.IsDisposed);
		}
	}
}
