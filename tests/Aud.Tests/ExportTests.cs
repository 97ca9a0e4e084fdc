/*
 * Drives the export forms that the view opens through Helpers. The PNG is sampled where the curves
 * and marks should fall, and file names are checked against the naming scheme and type. Each
 * preview is counted for grid-green pixels, and the PDF is opened with pdftotext.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Aud;
using Xunit;

namespace Aud.Tests
{
	public class ExportTests : IDisposable
	{
		/// <summary>
		/// xUnit disposes this class after each test, so forms left by one test never reach
		/// Application.OpenForms, which Open&lt;T&gt; searches with Last(), in the next.
		/// </summary>
		public void Dispose()
		{
			Helpers.CloseAll();
		}

		[Fact]
		public void ImageExportDrawsTheCurvesWherePrintImgPutsThem()
		{
			AViewForm view = Helpers.OpenView();
			AImageForm image = Helpers.Open<AImageForm>(view, "ImgButton");
			Assert.Equal("demo.png", Helpers.Find<TextBox>(image, "FileNameTextBox").Text);
			Helpers.Find<CheckBox>(image, "checkBoxLaunch").Checked = false;
			Helpers.Find<Button>(image, "StartButton").PerformClick();

			string png = Path.Combine(Helpers.Dir, "demo.png");
			Assert.StartsWith("Filesize ", Helpers.Find<Label>(image, "SizeLabel").Text);
			using (Bitmap bitmap = new Bitmap(png))
			{
				// RL[1] and RL[2] are 4: x 50 + i * 1900 / 28, y 675 + 4 * 50.
				Color line = bitmap.GetPixel(151, 875);
				// 1900 / 28 is about 67.9, so the marks for RL[1] and RL[2] sit at x 117 and 185;
				// a red pixel at 151, between them, is the connecting line.
				Assert.True(line.R > 200 && line.G < 80 && line.B < 80, "red curve: " + line);
				// The mark's centre stays background white, and its outline lies 18 pixels up, the
				// default ImgEllipse, where a dark pixel is expected.
				Assert.Equal(Color.White.ToArgb(), bitmap.GetPixel(117, 875).ToArgb());
				Color circle = bitmap.GetPixel(117, 875 - 18);
				Assert.True(circle.R < 80 && circle.G < 80 && circle.B < 80, "circle: " + circle);
				// LL[1] is 3: the cross's arm 10 pixels from its centre at x 1000 + 67, y 825.
				Color cross = bitmap.GetPixel(1067 + 10, 825 + 10);
				Assert.True(cross.R < 80 && cross.G < 80 && cross.B < 80, "cross: " + cross);
			}
			// The totals the table writes back: a count sums both ears, a rate is their mean.
			Assert.Equal(30 + 33, AForm1.ReactionTot);
			// Integer division makes this 26.
			Assert.Equal((25 + 28) / 2, AForm1.TrialsPerToneTot);
		}

		[Fact]
		public void ExportFileNamesFollowTheSchemeAndTheType()
		{
			AViewForm view = Helpers.OpenView();
			APDFForm pdf = Helpers.Open<APDFForm>(view, "PdfButton");
			ComboBox scheme = Helpers.Find<ComboBox>(pdf, "comboBox3");
			// Index 1 builds the name from the patient's name and first name, and index 2 adds the
			// audiogram file's base name; textBox1 follows each change at once.
			scheme.SelectedIndex = 1;
			Assert.Equal("Peeters_Anna.pdf", Helpers.Find<TextBox>(pdf, "textBox1").Text);
			scheme.SelectedIndex = 2;
			Assert.Equal("Peeters_Annademo.pdf", Helpers.Find<TextBox>(pdf, "textBox1").Text);
			// The index goes to PDFIndex straight away, which is why the image form below opens on
			// the same scheme.
			Assert.Equal(2, AForm1.PDFIndex);

			// The image form opens on the scheme chosen last.
			AImageForm image = Helpers.Open<AImageForm>(view, "ImgButton");
			Helpers.Find<RadioButton>(image, "RbJPG").Checked = true;
			Assert.Equal("Peeters_Annademo.jpg", Helpers.Find<TextBox>(image, "FileNameTextBox").Text);
			Assert.Equal(1, AForm1.ImgType);
			Assert.Equal(2, AForm1.PDFIndex);

			// An upper-case extension is swapped too, so the PDF never takes the audiogram's name.
			AForm1.AudFileName = Path.Combine(Helpers.Dir, "DEMO.ADF");
			// Index 0 uses the audiogram file's own name, so DEMO.ADF becomes DEMO.pdf.
			AForm1.PDFIndex = 0;
			pdf = Helpers.Open<APDFForm>(view, "PdfButton");
			Assert.Equal("DEMO.pdf", Helpers.Find<TextBox>(pdf, "textBox1").Text);
		}

		[Fact]
		public void PreviewsStayWhenTheirPictureBoxRepaintsItself()
		{
			AViewForm view = Helpers.OpenView();
			foreach (Form form in new Form[] { Helpers.Open<APDFForm>(view, "PdfButton"), Helpers.Open<APrintForm>(view, "PrintButton"), Helpers.Open<AImageForm>(view, "ImgButton") })
			{
				// DrawToBitmap makes the picture box paint itself, so more than 100 strong green
				// pixels show that the grid survives its own repaint in all three forms.
				PictureBox preview = Helpers.Find<PictureBox>(form, "pictureBox1");
				using (Bitmap shown = new Bitmap(preview.Width, preview.Height))
				{
					preview.DrawToBitmap(shown, new Rectangle(0, 0, shown.Width, shown.Height));
					int grid = 0;
					for (int x = 0; x < shown.Width; x++)
						for (int y = 0; y < shown.Height; y++)
						{
							Color c = shown.GetPixel(x, y);
							if (c.G > 200 && c.R < 80 && c.B < 80)
								grid++;
						}
					Assert.True(grid > 100, form.Name + ": grid pixels " + grid);
				}
			}
		}

		[Fact]
		public void PdfExportWritesTheAudiogramEncryptedWithThePassword()
		{
			AViewForm view = Helpers.OpenView();
			APDFForm pdf = Helpers.Open<APDFForm>(view, "PdfButton");
			// textBox2 holds the user password that pdftotext needs below.
			Helpers.Find<TextBox>(pdf, "textBox2").Text = "secret";
			// A name in a missing folder is reported, and the form stays for another name.
			TextBox name = Helpers.Find<TextBox>(pdf, "textBox1");
			name.Text = Path.Combine("nosuch", "demo.pdf");
			string message = null;
			// The timer answers the error box with OK and keeps its title, which must name the
			// missing folder.
			System.Windows.Forms.Timer timer = Helpers.AnswerBoxes(() => "OK", title => message = title);
			try
			{
				Helpers.Find<Button>(pdf, "StartButton").PerformClick();
			}
			finally
			{
				timer.Dispose();
			}
			Assert.Contains("nosuch", message);
			Assert.False(pdf.IsDisposed);
			Assert.Equal(Cursors.Default, pdf.Cursor);

			name.Text = "demo.pdf";
			try
			{
				Helpers.Find<Button>(pdf, "StartButton").PerformClick();
			}
			catch (Win32Exception)
			{
				// Mono refuses to open the written file with the associated viewer.
			}

			string file = Path.Combine(Helpers.Dir, "demo.pdf");
			int exitCode;
			Helpers.Run("pdftotext", file + " -", out exitCode);
			// A nonzero exit without a password shows that the file is encrypted.
			Assert.NotEqual(0, exitCode);
			string text = Helpers.Run("pdftotext", "-upw secret " + file + " -", out exitCode);
			Assert.Equal(0, exitCode);
			Assert.Contains("Peeters", text);
			Assert.Contains("14/03/1956", text);
			Assert.Contains("Mild hearing loss in the high tones on both ears.", text);
			Assert.Contains("Tests / Frequency", text);
			// 'owner' is not the owner password, so this open fails as well.
			Helpers.Run("pdftotext", "-opw owner " + file + " -", out exitCode);
			Assert.NotEqual(0, exitCode);
		}
	}
}
