/*
 * Shows one finished hearing test: a chart with two halves drawn through raw GDI calls on panel1,
 * a side panel with patient fields, result lists and a free-text conclusion, and a bar of output
 * buttons. The constructor lays everything out from the primary screen's working area and builds
 * the fixed list rows. On every repaint the form's Paint handler calls FlowCanvas; on the first
 * paint only, guarded by AForm1.ViewDone, it also copies patient data and conclusion lines from
 * AForm1 into the controls. SaveView writes the edited fields back into AForm1 and calls
 * AForm1.GeneralSave, and Quit, Print, Pdf and Image all run it before they write files or open
 * another form. Nearly all state is in static AForm1 fields shared with the rest of the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Aud
{
	public partial class AViewForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Sizes and positions are computed from Screen.PrimaryScreen.WorkingArea, so
		/// InitializeComponent must run first and every value set below overrides the designer's
		/// layout.
		/// </summary>
		public AViewForm()
		{
			InitializeComponent();
			// Captions and tooltips come from AForm1 strings and replace the fixed English texts
			// set in InitializeComponent.
			this.SettingsButton.Text = AForm1.StrSettings;
			this.PreviousButton.Text = AForm1.S735;
			this.PrintButton.Text = AForm1.StrPrint;
			this.ImgButton.Text = AForm1.StrImage;
			this.ConclusionLabel.Text = AForm1.S731;
			this.toolTip1.SetToolTip(this.QuitButton, AForm1.S70);
			this.toolTip1.SetToolTip(this.PrintButton, AForm1.S120);

			this.CancelButton.Text = AForm1.StrCancel;
			this.QuitButton.Text = AForm1.S70;

			// With a working area of 1920 by 1040 the form gets Width 1900 and Height 1040, and
			// the panels below are derived from those numbers.
			this.Top = -80;
			this.Left = -20;
			this.Width = (Screen.PrimaryScreen.WorkingArea.Width - 20);
			this.Height = Screen.PrimaryScreen.WorkingArea.Height;

			// SignalThickness is clamped into 1 to 7 once, when the view opens; the menu buttons
			// later enforce only the lower bound.
			if (AForm1.SignalThickness < 1)
				AForm1.SignalThickness = 1;

			if (AForm1.SignalThickness > 7)
				AForm1.SignalThickness = 7;


			panel1.Left = 1;
			panel1.Top = 52;
			// The chart panel takes 28/40 of the working width and 17/20 of the form height: for
			// 1920 by 1040 that is 1344 by 884.
			panel1.Width = (Screen.PrimaryScreen.WorkingArea.Width * 28) / 40;
			panel1.Height = (this.Height * 17) / 20;


			// panel2 fills the space to the right of the chart: with the numbers above Left is
			// 1350 and Width is 1900 - 1344 - 7 = 549.
			panel2.Left = panel1.Width + 6;
			panel2.Top = 52;
			panel2.Height = panel1.Height;
			panel2.Width = (this.Width - panel1.Width - 7);

			// stap is one twentieth of the side panel height (884 / 20 = 44 in the example), and
			// every row in the side panel is placed at a multiple of it.
			int stap = panel2.Height / 20;



			// Rlabel and Llabel sit above the left and right halves of panel1, where FlowCanvas
			// draws the RL and LL curves.
			Rlabel.Left = panel1.Width * 2 / 9;
			Rlabel.Top = 10;
			this.Rlabel.Text = AForm1.S290;
			Llabel.Left = panel1.Width * 13 / 18;
			Llabel.Top = 10;
			this.Llabel.Text = AForm1.S300;

			label2.Top = stap;
			label2.Left = 5;
			this.label2.Text = AForm1.S400;

			// Entry boxes start one third of the way across the side panel and take the other two
			// thirds of its width.
			NameBox.Left = panel2.Width / 3;
			NameBox.Top = label2.Top;
			NameBox.Width = (panel2.Width * 2 / 3);
			label3.Top = stap * 2;
			label3.Left = 5;
			this.label3.Text = AForm1.S401;

			FirstNameBox.Left = NameBox.Left;
			FirstNameBox.Top = label3.Top;
			FirstNameBox.Width = (panel2.Width * 2 / 3);
			label4.Top = stap * 3;
			label4.Left = 5;
			this.label4.Text = AForm1.S402;

			textBoxBirthDay.Top = stap * 3;
			textBoxBirthMonth.Top = stap * 3;
			textBoxBirthYear.Top = stap * 3;

			// Day, month and year boxes share one row. Each format label starts 10 pixels after
			// its box, and the next box starts 50 pixels after it, which leaves about 40 pixels
			// for the label.
			textBoxBirthDay.Left = FirstNameBox.Left;
			textBoxBirthDay.Width = 26;
			textBoxBirthMonth.Left = textBoxBirthDay.Left + textBoxBirthDay.Width + 50;
			textBoxBirthMonth.Width = 26;
			textBoxBirthYear.Left = textBoxBirthMonth.Left + textBoxBirthMonth.Width + 50;
			textBoxBirthYear.Width = 48;

			labelDay.Top = stap * 3;
			labelDay.Left = textBoxBirthDay.Left + textBoxBirthDay.Width + 10;
			this.labelDay.Text = "dd";

			labelMonth.Top = stap * 3;
			labelMonth.Left = textBoxBirthMonth.Left + textBoxBirthMonth.Width + 10;
			this.labelMonth.Text = "mm";

			labelYear.Top = stap * 3;
			labelYear.Left = textBoxBirthYear.Left + textBoxBirthYear.Width + 10;
			this.labelYear.Text = "yyyy";

			label5.Top = stap * 4;
			label5.Left = 5;
			this.label5.Text = AForm1.S403;

			IdBox.Left = NameBox.Left;
			IdBox.Top = label5.Top;
			IdBox.Width = (panel2.Width * 2 / 3);

			labelRecorddate.Top = stap * 5;
			labelRecorddate.Left = 5;
			// The record date is read from AForm1 once, at construction.
			this.labelRecorddate.Text = AForm1.StrRecordingDate + ": " + AForm1.RecordDate;



			// These four labels stand in for listView1 when there is no recording time (see the
			// TotalTime test at the end). FlowCanvas overwrites their texts on each redraw.
			ReLabel.Left = 5;
			ReLabel.Top = panel2.Top + stap * 6;
			ReLabel.Text = "re-10 db";
			LiLabel.Left = 5;
			LiLabel.Top = panel2.Top + stap * 7;
			LiLabel.Text = "Li-10 db";

			labelMeanDb.Left = 5;
			labelMeanDb.Top = panel2.Top + stap * 8;
			this.labelMeanDb.Text = AForm1.StrMeandB;
			ErrorLabel.Left = 5;
			ErrorLabel.Top = panel2.Top + stap * 9;

			// listView1 starts at 65/200 of the side panel height and is six stap high. The first
			// column is half the list width and the other three are a sixth each. For a width of
			// 539 that gives 269 + 3 * 89 = 536 pixels.
			this.listView1.Bounds = new Rectangle(new Point(5, (panel2.Height * 65) / 200), new Size(panel2.Width - 5, stap * 6));
			this.listView1.View = System.Windows.Forms.View.Details;
			this.listView1.AllowColumnReorder = false;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = false;
			this.listView1.Sorting = System.Windows.Forms.SortOrder.None;
			this.listView1.Width = panel2.Width - 10;
			// Kol1 to Kol4 are static and are reassigned for each of the three lists. All three
			// lists have the same width, so the final values are the same.
			AViewForm.Kol1 = listView1.Width / 2;
			AViewForm.Kol2 = listView1.Width / 6;
			AViewForm.Kol3 = AViewForm.Kol2;
			AViewForm.Kol4 = AViewForm.Kol2;
			this.listView1.Columns.Add("Nothing", AViewForm.Kol1, System.Windows.Forms.HorizontalAlignment.Left);
			this.listView1.Columns.Add("Re", AViewForm.Kol2, System.Windows.Forms.HorizontalAlignment.Left);
			this.listView1.Columns.Add("Li", AViewForm.Kol3, System.Windows.Forms.HorizontalAlignment.Left);
			this.listView1.Columns.Add("Total", AViewForm.Kol4, System.Windows.Forms.HorizontalAlignment.Left);

			// Row 0 is a header row. UseItemStyleForSubItems must be false before the per-cell
			// colours for Re, Li and Tot take effect.
			System.Windows.Forms.ListViewItem column1 = new System.Windows.Forms.ListViewItem("  ", 0);
			column1.SubItems.Add(AForm1.StrRe);
			column1.SubItems.Add(AForm1.StrLi);
			column1.SubItems.Add("Tot");
			this.listView1.Items.Add(column1);
			this.listView1.Items[0].UseItemStyleForSubItems = false;
			this.listView1.Items[0].SubItems[1].ForeColor = Color.Red;
			this.listView1.Items[0].SubItems[2].ForeColor = Color.Blue;
			this.listView1.Items[0].SubItems[3].ForeColor = Color.Green;

			// Rows 1 to 7 have a fixed order that FlowCanvas addresses by index: mean dB, emitted,
			// ok, error, no reaction, trials per tone and reaction time. FlowCanvas overwrites the
			// cell texts of rows 1 to 7.
			System.Windows.Forms.ListViewItem column1a = new System.Windows.Forms.ListViewItem(AForm1.StrMeandB, 0);
			column1a.SubItems.Add("11");
			column1a.SubItems.Add("12");
			column1a.SubItems.Add("13");
			this.listView1.Items.Add(column1a);

			System.Windows.Forms.ListViewItem column1b = new System.Windows.Forms.ListViewItem(AForm1.StrEmitted, 0);
			column1b.SubItems.Add("21");
			column1b.SubItems.Add("22");
			column1b.SubItems.Add("23");
			this.listView1.Items.Add(column1b);

			System.Windows.Forms.ListViewItem column1c = new System.Windows.Forms.ListViewItem(AForm1.StrOk, 0);
			column1c.SubItems.Add("31");
			column1c.SubItems.Add("32");
			column1c.SubItems.Add("33");
			this.listView1.Items.Add(column1c);

			System.Windows.Forms.ListViewItem column1d = new System.Windows.Forms.ListViewItem(AForm1.StrError, 0);
			column1d.SubItems.Add("41");
			column1d.SubItems.Add("42");
			column1d.SubItems.Add("43");
			this.listView1.Items.Add(column1d);

			System.Windows.Forms.ListViewItem column1e = new System.Windows.Forms.ListViewItem(AForm1.StrNoReaction, 0);
			column1e.SubItems.Add("51");
			column1e.SubItems.Add("52");
			column1e.SubItems.Add("53");
			this.listView1.Items.Add(column1e);

			System.Windows.Forms.ListViewItem column1f = new System.Windows.Forms.ListViewItem(AForm1.StrTrialsTone, 0);
			column1f.SubItems.Add("61");
			column1f.SubItems.Add("62");
			column1f.SubItems.Add("63");
			this.listView1.Items.Add(column1f);

			System.Windows.Forms.ListViewItem column1g = new System.Windows.Forms.ListViewItem(AForm1.StrReactionTime, 0);
			column1g.SubItems.Add("");
			column1g.SubItems.Add("");
			column1g.SubItems.Add("");
			this.listView1.Items.Add(column1g);

			// listViewA and listViewM take the same place and row layout as the main list, so only
			// one of the three is shown at a time and the radio buttons switch between them. Their
			// counts start at 0, and this form does not update them later.
			this.listViewA.Bounds = new Rectangle(new Point(5, stap * 6), new Size(panel2.Width - 5, stap * 6));
			this.listViewA.View = System.Windows.Forms.View.Details;
			this.listViewA.AllowColumnReorder = false;
			this.listViewA.FullRowSelect = true;
			this.listViewA.GridLines = false;
			this.listViewA.Sorting = System.Windows.Forms.SortOrder.None;
			this.listViewA.Width = panel2.Width - 10;
			AViewForm.Kol1 = listViewA.Width / 2;
			AViewForm.Kol2 = listViewA.Width / 6;
			AViewForm.Kol3 = AViewForm.Kol2;
			AViewForm.Kol4 = AViewForm.Kol2;
			this.listViewA.Columns.Add("Nothing", AViewForm.Kol1, System.Windows.Forms.HorizontalAlignment.Left);
			this.listViewA.Columns.Add("Re", AViewForm.Kol2, System.Windows.Forms.HorizontalAlignment.Left);
			this.listViewA.Columns.Add("Li", AViewForm.Kol3, System.Windows.Forms.HorizontalAlignment.Left);
			this.listViewA.Columns.Add("Total", AViewForm.Kol4, System.Windows.Forms.HorizontalAlignment.Left);

			System.Windows.Forms.ListViewItem column2 = new System.Windows.Forms.ListViewItem("  ", 0);
			column2.SubItems.Add(AForm1.StrRe);
			column2.SubItems.Add(AForm1.StrLi);
			column2.SubItems.Add("Tot");
			this.listViewA.Items.Add(column2);
			this.listViewA.Items[0].UseItemStyleForSubItems = false;
			this.listViewA.Items[0].SubItems[1].ForeColor = Color.Red;
			this.listViewA.Items[0].SubItems[2].ForeColor = Color.Blue;
			this.listViewA.Items[0].SubItems[3].ForeColor = Color.Green;

			System.Windows.Forms.ListViewItem column2a = new System.Windows.Forms.ListViewItem(AForm1.StrMeandB, 0);
			column2a.SubItems.Add("");
			column2a.SubItems.Add("");
			column2a.SubItems.Add("");
			this.listViewA.Items.Add(column2a);

			System.Windows.Forms.ListViewItem column2b = new System.Windows.Forms.ListViewItem(AForm1.StrEmitted, 0);
			column2b.SubItems.Add("0");
			column2b.SubItems.Add("0");
			column2b.SubItems.Add("0");
			this.listViewA.Items.Add(column2b);

			System.Windows.Forms.ListViewItem column2c = new System.Windows.Forms.ListViewItem(AForm1.StrOk, 0);
			column2c.SubItems.Add("0");
			column2c.SubItems.Add("0");
			column2c.SubItems.Add("0");
			this.listViewA.Items.Add(column2c);

			System.Windows.Forms.ListViewItem column2d = new System.Windows.Forms.ListViewItem(AForm1.StrError, 0);
			column2d.SubItems.Add("0");
			column2d.SubItems.Add("0");
			column2d.SubItems.Add("0");
			this.listViewA.Items.Add(column2d);

			System.Windows.Forms.ListViewItem column2e = new System.Windows.Forms.ListViewItem(AForm1.StrNoReaction, 0);
			column2e.SubItems.Add("0");
			column2e.SubItems.Add("0");
			column2e.SubItems.Add("0");
			this.listViewA.Items.Add(column2e);

			System.Windows.Forms.ListViewItem column2f = new System.Windows.Forms.ListViewItem(AForm1.StrTrialsTone, 0);
			column2f.SubItems.Add("0");
			column2f.SubItems.Add("0");
			column2f.SubItems.Add("0");
			this.listViewA.Items.Add(column2f);

			System.Windows.Forms.ListViewItem column2g = new System.Windows.Forms.ListViewItem(AForm1.StrReactionTime, 0);
			column2g.SubItems.Add("");
			column2g.SubItems.Add("");
			column2g.SubItems.Add("");
			this.listViewA.Items.Add(column2g);



			// The same layout again for the third list. It is hidden until radioButton3 is
			// checked.
			this.listViewM.Bounds = new Rectangle(new Point(5, stap * 6), new Size(panel2.Width - 5, stap * 6));
			this.listViewM.View = System.Windows.Forms.View.Details;
			this.listViewM.AllowColumnReorder = false;
			this.listViewM.FullRowSelect = true;
			this.listViewM.GridLines = false;
			this.listViewM.Sorting = System.Windows.Forms.SortOrder.None;
			this.listViewM.Width = panel2.Width - 10;
			AViewForm.Kol1 = listViewM.Width / 2;
			AViewForm.Kol2 = listViewM.Width / 6;
			AViewForm.Kol3 = AViewForm.Kol2;
			AViewForm.Kol4 = AViewForm.Kol2;
			this.listViewM.Columns.Add("Nothing", AViewForm.Kol1, System.Windows.Forms.HorizontalAlignment.Left);
			this.listViewM.Columns.Add("Re", AViewForm.Kol2, System.Windows.Forms.HorizontalAlignment.Left);
			this.listViewM.Columns.Add("Li", AViewForm.Kol3, System.Windows.Forms.HorizontalAlignment.Left);
			this.listViewM.Columns.Add("Total", AViewForm.Kol4, System.Windows.Forms.HorizontalAlignment.Left);

			System.Windows.Forms.ListViewItem column3 = new System.Windows.Forms.ListViewItem("  ", 0);
			column3.SubItems.Add(AForm1.StrRe);
			column3.SubItems.Add(AForm1.StrLi);
			column3.SubItems.Add("Tot");
			this.listViewM.Items.Add(column3);
			this.listViewM.Items[0].UseItemStyleForSubItems = false;
			this.listViewM.Items[0].SubItems[1].ForeColor = Color.Red;
			this.listViewM.Items[0].SubItems[2].ForeColor = Color.Blue;
			this.listViewM.Items[0].SubItems[3].ForeColor = Color.Green;

			System.Windows.Forms.ListViewItem column3a = new System.Windows.Forms.ListViewItem(AForm1.StrMeandB, 0);
			column3a.SubItems.Add("");
			column3a.SubItems.Add("");
			column3a.SubItems.Add("");
			this.listViewM.Items.Add(column3a);

			System.Windows.Forms.ListViewItem column3b = new System.Windows.Forms.ListViewItem(AForm1.StrEmitted, 0);
			column3b.SubItems.Add("0");
			column3b.SubItems.Add("0");
			column3b.SubItems.Add("0");
			this.listViewM.Items.Add(column3b);

			System.Windows.Forms.ListViewItem column3c = new System.Windows.Forms.ListViewItem(AForm1.StrOk, 0);
			column3c.SubItems.Add("0");
			column3c.SubItems.Add("0");
			column3c.SubItems.Add("0");
			this.listViewM.Items.Add(column3c);

			System.Windows.Forms.ListViewItem column3d = new System.Windows.Forms.ListViewItem(AForm1.StrError, 0);
			column3d.SubItems.Add("0");
			column3d.SubItems.Add("0");
			column3d.SubItems.Add("0");
			this.listViewM.Items.Add(column3d);

			System.Windows.Forms.ListViewItem column3e = new System.Windows.Forms.ListViewItem(AForm1.StrNoReaction, 0);
			column3e.SubItems.Add("0");
			column3e.SubItems.Add("0");
			column3e.SubItems.Add("0");
			this.listViewM.Items.Add(column3e);

			System.Windows.Forms.ListViewItem column3f = new System.Windows.Forms.ListViewItem(AForm1.StrTrialsTone, 0);
			column3f.SubItems.Add("0");
			column3f.SubItems.Add("0");
			column3f.SubItems.Add("0");
			this.listViewM.Items.Add(column3f);

			System.Windows.Forms.ListViewItem column3g = new System.Windows.Forms.ListViewItem(AForm1.StrReactionTime, 0);
			column3g.SubItems.Add("");
			column3g.SubItems.Add("");
			column3g.SubItems.Add("");
			this.listViewM.Items.Add(column3g);


			// The conclusion label and box fill rows 13 to 17 of the side panel, the recording
			// time is on row 18 and the LabelDr text on row 19.
			ConclusionLabel.Left = 5;
			ConclusionLabel.Top = stap * 13;
			ProtocolTextBox.Left = 5;
			ProtocolTextBox.Top = stap * 14;
			ProtocolTextBox.Width = panel2.Width - 10;
			ProtocolTextBox.Height = stap * 4;
			TimeLabel.Left = 5;
			TimeLabel.Top = stap * 18;

			LabelDr.Left = 5;
			LabelDr.Top = stap * 19;
			LabelDr.Width = panel2.Width - 10;
			this.LabelDr.Text = AForm1.SG15;

			// Seven buttons, each one twelfth of the working width and 4 pixels apart. Button k
			// starts at 4 * k + Bs * (k - 1), so at 1920 pixels Bs is 160 and PrintButton, the
			// third, starts at 12 + 320 = 332.
			int Bs = Screen.PrimaryScreen.WorkingArea.Width / 12;
			int Bv = 4;
			System.Drawing.Color color1 = AFuncties.kleur(AForm1.IconColor);
			this.SettingsButton.BackColor = color1; this.SettingsButton.Top = 2; this.SettingsButton.Left = Bv; this.SettingsButton.Height = 45; this.SettingsButton.Width = Bs;
			this.SettingsButton.Text = AForm1.StrSettings;
			// PreviousButton is hidden in the designer and becomes visible only when
			// AForm1.PreviousVisible is set.
			if (AForm1.PreviousVisible) this.PreviousButton.Visible = true;
			this.PreviousButton.BackColor = color1; this.PreviousButton.Top = Bv; this.PreviousButton.Left = Bv * 2 + Bs; this.PreviousButton.Height = 45; this.PreviousButton.Width = Bs;

			this.PrintButton.BackColor = color1; this.PrintButton.Top = Bv; this.PrintButton.Left = Bv * 3 + Bs * 2; this.PrintButton.Height = 45; this.PrintButton.Width = Bs;
			this.PdfButton.BackColor = color1; this.PdfButton.Top = Bv; this.PdfButton.Left = Bv * 4 + Bs * 3; this.PdfButton.Height = 45; this.PdfButton.Width = Bs;
			this.ImgButton.BackColor = color1; this.ImgButton.Top = Bv; this.ImgButton.Left = Bv * 5 + Bs * 4; this.ImgButton.Height = 45; this.ImgButton.Width = Bs;
			this.CancelButton.BackColor = color1; this.CancelButton.Top = Bv; this.CancelButton.Left = Bv * 6 + Bs * 5; this.CancelButton.Height = 45; this.CancelButton.Width = Bs;
			this.QuitButton.BackColor = color1; this.QuitButton.Top = Bv; this.QuitButton.Left = Bv * 7 + Bs * 6; this.QuitButton.Height = 45; this.QuitButton.Width = Bs;




			this.toolTip1.SetToolTip(this.PreviousButton, AForm1.S827);


			// By default the full result list is shown. The branch below swaps it for the four
			// summary labels.
			this.panel1.BackColor = Color.Transparent;
			TimeLabel.Visible = true;
			listView1.Visible = true;
			ReLabel.Visible = false;
			LiLabel.Visible = false;
			labelMeanDb.Visible = false;
			ErrorLabel.Visible = false;

			// When TotalTime is 0, the time line and listView1 are hidden and the right, left,
			// mean dB and error labels are shown in their place.
			if (AForm1.TotalTime == 0)
			{
				TimeLabel.Visible = false;
				listView1.Visible = false;

				ReLabel.Visible = true;
				LiLabel.Visible = true;
				labelMeanDb.Visible = true;
				ErrorLabel.Visible = true;
			}
		}


		/// <summary>
		/// Saves the view, writes protocol.txt and Protocol.xml, clears AForm1.ViewDone and closes
		/// the active form. SaveView must run first: it copies the edited fields into AForm1, which
		/// both files read. It also makes AForm1.WorkDir the current directory, so the relative
		/// file names are created there.
		/// </summary>
		private void QuitButton_Click(System.Object sender, System.EventArgs e)
		{

			Done = 0;
			Previous = 0;
			SaveView(sender, e);
			// A StreamWriter opened on a path replaces any earlier file of that name.
			StreamWriter outp = new StreamWriter("protocol.txt");
			try
			{
				outp.WriteLine("Protocol Aud " + System.DateTime.Now.ToString());
				outp.WriteLine(AForm1.PatientName.Trim() + " " + AForm1.PatientFirstName.Trim());
				outp.WriteLine(AForm1.PatientBirthDate.Trim() + " " + AForm1.PatientDossier.Trim());
				outp.WriteLine("");
				outp.WriteLine("Right ear");
				// Each of the 14 RL entries goes out under a fixed frequency label. Entries equal
				// to 1255 are left out; any other value is written as (value - 3) * 5, so 7 gives
				// 20 and 3 gives 0. FlowCanvas uses the same scale for the chart rows.
				if (AForm1.RL[0] != 1255)
					outp.WriteLine("63 Hertz  " + ((AForm1.RL[0] - 3) * 5).ToString());
				if (AForm1.RL[1] != 1255)
					outp.WriteLine("125 Hertz  " + ((AForm1.RL[1] - 3) * 5).ToString());
				if (AForm1.RL[2] != 1255)
					outp.WriteLine("188 Hertz  " + ((AForm1.RL[2] - 3) * 5).ToString());
				if (AForm1.RL[3] != 1255)
					outp.WriteLine("250 Hertz  " + ((AForm1.RL[3] - 3) * 5).ToString());
				if (AForm1.RL[4] != 1255)
					outp.WriteLine("375 Hertz  " + ((AForm1.RL[4] - 3) * 5).ToString());
				if (AForm1.RL[5] != 1255)
					outp.WriteLine("500 Hertz  " + ((AForm1.RL[5] - 3) * 5).ToString());
				if (AForm1.RL[6] != 1255)
					outp.WriteLine("750 Hertz  " + ((AForm1.RL[6] - 3) * 5).ToString());
				if (AForm1.RL[7] != 1255)
					outp.WriteLine("1000 Hertz  " + ((AForm1.RL[7] - 3) * 5).ToString());
				if (AForm1.RL[8] != 1255)
					outp.WriteLine("1500 Hertz  " + ((AForm1.RL[8] - 3) * 5).ToString());
				if (AForm1.RL[9] != 1255)
					outp.WriteLine("2000 Hertz  " + ((AForm1.RL[9] - 3) * 5).ToString());
				if (AForm1.RL[10] != 1255)
					outp.WriteLine("3000 Hertz  " + ((AForm1.RL[10] - 3) * 5).ToString());
				if (AForm1.RL[11] != 1255)
					outp.WriteLine("4000 Hertz  " + ((AForm1.RL[11] - 3) * 5).ToString());
				if (AForm1.RL[12] != 1255)
					outp.WriteLine("6000 Hertz  " + ((AForm1.RL[12] - 3) * 5).ToString());
				if (AForm1.RL[13] != 1255)
					outp.WriteLine("8000 Hertz  " + ((AForm1.RL[13] - 3) * 5).ToString());

				// The left ear repeats the block with LL, using the same filter and formula.
				outp.WriteLine("");
				outp.WriteLine("Left ear");
				if (AForm1.LL[0] != 1255)
					outp.WriteLine("63 Hertz  " + ((AForm1.LL[0] - 3) * 5).ToString());
				if (AForm1.LL[1] != 1255)
					outp.WriteLine("125 Hertz  " + ((AForm1.LL[1] - 3) * 5).ToString());
				if (AForm1.LL[2] != 1255)
					outp.WriteLine("188 Hertz  " + ((AForm1.LL[2] - 3) * 5).ToString());
				if (AForm1.LL[3] != 1255)
					outp.WriteLine("250 Hertz  " + ((AForm1.LL[3] - 3) * 5).ToString());
				if (AForm1.LL[4] != 1255)
					outp.WriteLine("375 Hertz  " + ((AForm1.LL[4] - 3) * 5).ToString());
				if (AForm1.LL[5] != 1255)
					outp.WriteLine("500 Hertz  " + ((AForm1.LL[5] - 3) * 5).ToString());
				if (AForm1.LL[6] != 1255)
					outp.WriteLine("750 Hertz  " + ((AForm1.LL[6] - 3) * 5).ToString());
				if (AForm1.LL[7] != 1255)
					outp.WriteLine("1000 Hertz  " + ((AForm1.LL[7] - 3) * 5).ToString());
				if (AForm1.LL[8] != 1255)
					outp.WriteLine("1500 Hertz  " + ((AForm1.LL[8] - 3) * 5).ToString());
				if (AForm1.LL[9] != 1255)
					outp.WriteLine("2000 Hertz  " + ((AForm1.LL[9] - 3) * 5).ToString());
				if (AForm1.LL[10] != 1255)
					outp.WriteLine("3000 Hertz  " + ((AForm1.LL[10] - 3) * 5).ToString());
				if (AForm1.LL[11] != 1255)
					outp.WriteLine("4000 Hertz  " + ((AForm1.LL[11] - 3) * 5).ToString());
				if (AForm1.LL[12] != 1255)
					outp.WriteLine("6000 Hertz  " + ((AForm1.LL[12] - 3) * 5).ToString());
				if (AForm1.LL[13] != 1255)
					outp.WriteLine("8000 Hertz  " + ((AForm1.LL[13] - 3) * 5).ToString());
				outp.WriteLine("");
				outp.WriteLine("Conclusion");
				// Only the first five conclusion lines are written, each trimmed. A shorter text
				// writes fewer lines and an empty box writes none.
				if (ProtocolTextBox.Lines.Length > 0)
					outp.WriteLine(ProtocolTextBox.Lines[0].Trim());
				if (ProtocolTextBox.Lines.Length > 1)
					outp.WriteLine(ProtocolTextBox.Lines[1].Trim());
				if (ProtocolTextBox.Lines.Length > 2)
					outp.WriteLine(ProtocolTextBox.Lines[2].Trim());
				if (ProtocolTextBox.Lines.Length > 3)
					outp.WriteLine(ProtocolTextBox.Lines[3].Trim());
				if (ProtocolTextBox.Lines.Length > 4)
					outp.WriteLine(ProtocolTextBox.Lines[4].Trim());
				outp.WriteLine("");
				// The text file ends with the AForm1.SG15 text, which the constructor also puts
				// into LabelDr.
				outp.WriteLine(AForm1.SG15);
				outp.Close();
			}
			finally
			{
				if (outp != null)
					outp.Dispose();
			}
			// outp is reused for the XML file once the first writer has been disposed.
			outp = new StreamWriter("Protocol.xml");
			try
			{
				// The XML uses the same 1255 filter and dB formula as the text file, with one
				// element per frequency. Typed texts are escaped, so "<" or "&" keeps the file valid.
				outp.WriteLine("<!-- XML OUTPUT PROTOCOL Audiometry-->");
				outp.WriteLine("<!-- Feel free to use it !  -->");
				outp.WriteLine("<PROTOCOL_Aud>");
				outp.WriteLine("<PERSONALIA>");
				outp.WriteLine("<PATIENTNAME>" + System.Security.SecurityElement.Escape(AForm1.PatientName.Trim()) + "</PATIENTNAME>");
				outp.WriteLine("<PATIENTFIRSTNAME>" + System.Security.SecurityElement.Escape(AForm1.PatientFirstName.Trim()) + "</PATIENTFIRSTNAME>");
				outp.WriteLine("<PATIENTBIRTHDATE>" + System.Security.SecurityElement.Escape(AForm1.PatientBirthDate.Trim()) + "</PATIENTBIRTHDATE>");
				outp.WriteLine("<PATIENTID>" + System.Security.SecurityElement.Escape(AForm1.PatientDossier.Trim()) + "</PATIENTID>");
				outp.WriteLine("</PERSONALIA>");
				outp.WriteLine("<PROTOCOL>");


				// Frequencies become element names such as Hertz125, in the same order and with
				// the same skipping as in the text file.
				outp.WriteLine("<Right_ear>");

				if (AForm1.RL[0] != 1255)
					outp.WriteLine("<Hertz63>" + ((AForm1.RL[0] - 3) * 5).ToString() + "</Hertz63>");
				if (AForm1.RL[1] != 1255)
					outp.WriteLine("<Hertz125>" + ((AForm1.RL[1] - 3) * 5).ToString() + "</Hertz125>");
				if (AForm1.RL[2] != 1255)
					outp.WriteLine("<Hertz188>" + ((AForm1.RL[2] - 3) * 5).ToString() + "</Hertz188>");
				if (AForm1.RL[3] != 1255)
					outp.WriteLine("<Hertz250>" + ((AForm1.RL[3] - 3) * 5).ToString() + "</Hertz250>");
				if (AForm1.RL[4] != 1255)
					outp.WriteLine("<Hertz375>" + ((AForm1.RL[4] - 3) * 5).ToString() + "</Hertz375>");
				if (AForm1.RL[5] != 1255)
					outp.WriteLine("<Hertz500>" + ((AForm1.RL[5] - 3) * 5).ToString() + "</Hertz500>");
				if (AForm1.RL[6] != 1255)
					outp.WriteLine("<Hertz750>" + ((AForm1.RL[6] - 3) * 5).ToString() + "</Hertz750>");
				if (AForm1.RL[7] != 1255)
					outp.WriteLine("<Hertz1000>" + ((AForm1.RL[7] - 3) * 5).ToString() + "</Hertz1000>");
				if (AForm1.RL[8] != 1255)
					outp.WriteLine("<Hertz1500>" + ((AForm1.RL[8] - 3) * 5).ToString() + "</Hertz1500>");
				if (AForm1.RL[9] != 1255)
					outp.WriteLine("<Hertz2000>" + ((AForm1.RL[9] - 3) * 5).ToString() + "</Hertz2000>");
				if (AForm1.RL[10] != 1255)
					outp.WriteLine("<Hertz3000>" + ((AForm1.RL[10] - 3) * 5).ToString() + "</Hertz3000>");
				if (AForm1.RL[11] != 1255)
					outp.WriteLine("<Hertz4000>" + ((AForm1.RL[11] - 3) * 5).ToString() + "</Hertz4000>");
				if (AForm1.RL[12] != 1255)
					outp.WriteLine("<Hertz6000>" + ((AForm1.RL[12] - 3) * 5).ToString() + "</Hertz6000>");
				if (AForm1.RL[13] != 1255)
					outp.WriteLine("<Hertz8000>" + ((AForm1.RL[13] - 3) * 5).ToString() + "</Hertz8000>");

				outp.WriteLine("</Right_ear>");
				outp.WriteLine("<Left_ear>");
				if (AForm1.LL[0] != 1255)
					outp.WriteLine("<Hertz63>" + ((AForm1.LL[0] - 3) * 5).ToString() + "</Hertz63>");
				if (AForm1.LL[1] != 1255)
					outp.WriteLine("<Hertz125>" + ((AForm1.LL[1] - 3) * 5).ToString() + "</Hertz125>");
				if (AForm1.LL[2] != 1255)
					outp.WriteLine("<Hertz188>" + ((AForm1.LL[2] - 3) * 5).ToString() + "</Hertz188>");
				if (AForm1.LL[3] != 1255)
					outp.WriteLine("<Hertz250>" + ((AForm1.LL[3] - 3) * 5).ToString() + "</Hertz250>");
				if (AForm1.LL[4] != 1255)
					outp.WriteLine("<Hertz375>" + ((AForm1.LL[4] - 3) * 5).ToString() + "</Hertz375>");
				if (AForm1.LL[5] != 1255)
					outp.WriteLine("<Hertz500>" + ((AForm1.LL[5] - 3) * 5).ToString() + "</Hertz500>");
				if (AForm1.LL[6] != 1255)
					outp.WriteLine("<Hertz750>" + ((AForm1.LL[6] - 3) * 5).ToString() + "</Hertz750>");
				if (AForm1.LL[7] != 1255)
					outp.WriteLine("<Hertz1000>" + ((AForm1.LL[7] - 3) * 5).ToString() + "</Hertz1000>");
				if (AForm1.LL[8] != 1255)
					outp.WriteLine("<Hertz1500>" + ((AForm1.LL[8] - 3) * 5).ToString() + "</Hertz1500>");
				if (AForm1.LL[9] != 1255)
					outp.WriteLine("<Hertz2000>" + ((AForm1.LL[9] - 3) * 5).ToString() + "</Hertz2000>");
				if (AForm1.LL[10] != 1255)
					outp.WriteLine("<Hertz3000>" + ((AForm1.LL[10] - 3) * 5).ToString() + "</Hertz3000>");
				if (AForm1.LL[11] != 1255)
					outp.WriteLine("<Hertz4000>" + ((AForm1.LL[11] - 3) * 5).ToString() + "</Hertz4000>");
				if (AForm1.LL[12] != 1255)
					outp.WriteLine("<Hertz6000>" + ((AForm1.LL[12] - 3) * 5).ToString() + "</Hertz6000>");
				if (AForm1.LL[13] != 1255)
					outp.WriteLine("<Hertz8000>" + ((AForm1.LL[13] - 3) * 5).ToString() + "</Hertz8000>");

				outp.WriteLine("</Left_ear>");
				outp.WriteLine("</PROTOCOL>");
				outp.WriteLine("<CONCLUSION>");
				// The XML conclusion also stops after five lines, named Line1 to Line5.
				if (ProtocolTextBox.Lines.Length > 0)
					outp.WriteLine("<Line1>" + System.Security.SecurityElement.Escape(ProtocolTextBox.Lines[0].Trim()) + "</Line1>");
				if (ProtocolTextBox.Lines.Length > 1)
					outp.WriteLine("<Line2>" + System.Security.SecurityElement.Escape(ProtocolTextBox.Lines[1].Trim()) + "</Line2>");
				if (ProtocolTextBox.Lines.Length > 2)
					outp.WriteLine("<Line3>" + System.Security.SecurityElement.Escape(ProtocolTextBox.Lines[2].Trim()) + "</Line3>");
				if (ProtocolTextBox.Lines.Length > 3)
					outp.WriteLine("<Line4>" + System.Security.SecurityElement.Escape(ProtocolTextBox.Lines[3].Trim()) + "</Line4>");
				if (ProtocolTextBox.Lines.Length > 4)
					outp.WriteLine("<Line5>" + System.Security.SecurityElement.Escape(ProtocolTextBox.Lines[4].Trim()) + "</Line5>");
				outp.WriteLine("</CONCLUSION>");
				outp.WriteLine("</PROTOCOL_Aud>");
				outp.Close();
			}
			finally
			{
				if (outp != null)
					outp.Dispose();
			}
			// Clearing ViewDone makes the next view that opens load its fields again on its first
			// paint.
			AForm1.ViewDone = false;
			ActiveForm.Close();
		}
		/// <summary>
		/// Copies the editable controls back into AForm1 and calls AForm1.GeneralSave. Saved is set
		/// only after GeneralSave returns, so if it throws, Saved stays false.
		/// </summary>
		private void SaveView(object sender, System.EventArgs e)
		{
			// An empty sex box is saved as M.
			if (SexBox.Text == "")
				SexBox.Text = "M";

			AForm1.PatientName = NameBox.Text.Trim();
			AForm1.PatientFirstName = FirstNameBox.Text.Trim();
			AForm1.PatientBirthDay = this.textBoxBirthDay.Text;
			AForm1.PatientBirthMonth = this.textBoxBirthMonth.Text;
			AForm1.PatientBirthYear = this.textBoxBirthYear.Text;
			AForm1.PatientDossier = IdBox.Text.Trim();
			AForm1.PatientSex = SexBox.Text.Trim();
			AForm1.GlobalAttribuutString = textBox3.Text.Trim();

			// Up to six conclusion lines are taken, and missing ones become empty strings, so a
			// shorter text also clears the later stored lines. Lines after the sixth are dropped.
			string line1 = "";
			string line2 = "";
			string line3 = "";
			string line4 = "";
			string line5 = "";
			string line6 = "";
			if (ProtocolTextBox.Lines.Length > 0)
				line1 = ProtocolTextBox.Lines[0];
			if (ProtocolTextBox.Lines.Length > 1)
				line2 = ProtocolTextBox.Lines[1];
			if (ProtocolTextBox.Lines.Length > 2)
				line3 = ProtocolTextBox.Lines[2];
			if (ProtocolTextBox.Lines.Length > 3)
				line4 = ProtocolTextBox.Lines[3];
			if (ProtocolTextBox.Lines.Length > 4)
				line5 = ProtocolTextBox.Lines[4];
			if (ProtocolTextBox.Lines.Length > 5)
				line6 = ProtocolTextBox.Lines[5];

			// TAAL picks which set of six AForm1 strings receives the conclusion, and
			// AViewForm_Paint reads the same set back. A TAAL outside 1 to 5 stores nothing.
			switch (AForm1.TAAL)
			{
				case 1:
					AForm1.SG9 = line1;
					AForm1.SG10 = line2;
					AForm1.SG11 = line3;
					AForm1.SG12 = line4;
					AForm1.SG13 = line5;
					AForm1.SG14 = line6;
					break;
				case 2:
					AForm1.DG9 = line1;
					AForm1.DG10 = line2;
					AForm1.DG11 = line3;
					AForm1.DG12 = line4;
					AForm1.DG13 = line5;
					AForm1.DG14 = line6;
					break;
				case 3:
					AForm1.EG9 = line1;
					AForm1.EG10 = line2;
					AForm1.EG11 = line3;
					AForm1.EG12 = line4;
					AForm1.EG13 = line5;
					AForm1.EG14 = line6;
					break;
				case 4:
					AForm1.FG9 = line1;
					AForm1.FG10 = line2;
					AForm1.FG11 = line3;
					AForm1.FG12 = line4;
					AForm1.FG13 = line5;
					AForm1.FG14 = line6;
					break;
				case 5:
					AForm1.ESG9 = line1;
					AForm1.ESG10 = line2;
					AForm1.ESG11 = line3;
					AForm1.ESG12 = line4;
					AForm1.ESG13 = line5;
					AForm1.ESG14 = line6;
					break;
			}

			// GeneralSave runs with WorkDir as the current directory, and it stays current
			// afterwards, which is where QuitButton_Click writes its files.
			Directory.SetCurrentDirectory(AForm1.WorkDir);
			AForm1.GeneralSave();
			Saved = true;
		}

		/// <summary>
		/// Recomputes the summary values, refreshes rows 1 to 7 of listView1 and the summary
		/// labels, then draws the whole chart on panel1 through a GDI device context. It keeps
		/// nothing between calls and draws straight to the screen, so the drawing is lost when the
		/// area is repainted. That is why it runs on every form Paint and after every settings
		/// change.
		/// </summary>
		private void FlowCanvas(System.Object sender, System.EventArgs e)
		{
			int i;
			int j;
			int H;
			int red;
			int blue;
			int green;
			int color;
			IntPtr hPen;

			// MeanDecibelsReLiBepalen runs first so that MeanDecibelsRe and MeanDecibelsLi are
			// current for the labels below.
			AFuncties.MeanDecibelsReLiBepalen();

			ReLabel.Text = AForm1.StrMeanDbRight + AForm1.MeanDecibelsRe.ToString() + " dB";
			LiLabel.Text = AForm1.StrMeanDbLeft + AForm1.MeanDecibelsLi.ToString() + " dB";
			// The overall mean is an integer average: 23 and 30 give 26.
			labelMeanDb.Text = AForm1.StrMeandB + " - " + ((AForm1.MeanDecibelsRe + AForm1.MeanDecibelsLi) / 2).ToString() + " dB";

			// ErrorLabel shows GlobalErrorPercent after the AForm1.S450 text.
			ErrorLabel.Text = AForm1.S450 + " " + AForm1.GlobalErrorPercent.ToString();
			this.listView1.Items[1].UseItemStyleForSubItems = false;
			this.listView1.Items[1].SubItems[1].Text = AForm1.LossDbRe.ToString();
			this.listView1.Items[1].SubItems[2].Text = AForm1.LossDbLi.ToString();
			// The total column is the integer average for dB and reaction time and the sum for
			// emitted, ok and error counts. The sums are also stored back into AForm1.
			this.listView1.Items[1].SubItems[3].Text = ((AForm1.LossDbRe + AForm1.LossDbLi) / 2).ToString();

			this.listView1.Items[2].UseItemStyleForSubItems = false;
			this.listView1.Items[2].SubItems[1].Text = AForm1.EmittedRe.ToString();
			this.listView1.Items[2].SubItems[2].Text = AForm1.EmittedLi.ToString();
			AForm1.EmittedTot = AForm1.EmittedRe + AForm1.EmittedLi;
			this.listView1.Items[2].SubItems[3].Text = AForm1.EmittedTot.ToString();

			this.listView1.Items[3].UseItemStyleForSubItems = false;
			this.listView1.Items[3].SubItems[1].Text = AForm1.ReactionRe.ToString();
			this.listView1.Items[3].SubItems[2].Text = AForm1.ReactionLi.ToString();
			AForm1.ReactionTot = AForm1.ReactionRe + AForm1.ReactionLi;
			this.listView1.Items[3].SubItems[3].Text = AForm1.ReactionTot.ToString();

			// The error and no-reaction rows are shown in red.
			this.listView1.Items[4].UseItemStyleForSubItems = false;
			this.listView1.Items[4].SubItems[1].ForeColor = Color.Red;
			this.listView1.Items[4].SubItems[2].ForeColor = Color.Red;
			this.listView1.Items[4].SubItems[3].ForeColor = Color.Red;
			this.listView1.Items[4].SubItems[1].Text = AForm1.ErrorRe.ToString();
			this.listView1.Items[4].SubItems[2].Text = AForm1.ErrorLi.ToString();
			AForm1.ErrorTot = AForm1.ErrorRe + AForm1.ErrorLi;
			this.listView1.Items[4].SubItems[3].Text = AForm1.ErrorTot.ToString();

			// No reaction is what was emitted minus errors and correct reactions: 20 emitted, 3
			// errors and 15 reactions leave 2. The result is shown unchanged even when it is
			// negative.
			AForm1.NoReactionRe = AForm1.EmittedRe - (AForm1.ErrorRe + AForm1.ReactionRe);
			AForm1.NoReactionLi = AForm1.EmittedLi - (AForm1.ErrorLi + AForm1.ReactionLi);
			AForm1.NoReactionTot = AForm1.NoReactionRe + AForm1.NoReactionLi;
			this.listView1.Items[5].UseItemStyleForSubItems = false;
			this.listView1.Items[5].SubItems[1].ForeColor = Color.Red;
			this.listView1.Items[5].SubItems[2].ForeColor = Color.Red;
			this.listView1.Items[5].SubItems[3].ForeColor = Color.Red;
			this.listView1.Items[5].SubItems[1].Text = AForm1.NoReactionRe.ToString();
			this.listView1.Items[5].SubItems[2].Text = AForm1.NoReactionLi.ToString();
			this.listView1.Items[5].SubItems[3].Text = AForm1.NoReactionTot.ToString();

			this.listView1.Items[6].UseItemStyleForSubItems = false;
			// Counts are kept in tenths. The "0.##" format prints 25 as "2.5" and 0 as "0".
			this.listView1.Items[6].SubItems[1].Text = (AForm1.TrialsPerToneRe / 10f).ToString("0.##");
			this.listView1.Items[6].SubItems[2].Text = (AForm1.TrialsPerToneLi / 10f).ToString("0.##");

			// The total is averaged in integer tenths before scaling: 25 and 30 give 27, shown as
			// 2.7.
			int trialsPerToneTot = (AForm1.TrialsPerToneRe + AForm1.TrialsPerToneLi) / 2;
			this.listView1.Items[6].SubItems[3].Text = (trialsPerToneTot / 10f).ToString("0.##");


			this.listView1.Items[7].UseItemStyleForSubItems = false;
			// Reaction times are divided by 1000 and shown with up to two decimals, so 1234 shows
			// as 1.23.
			this.listView1.Items[7].SubItems[1].Text = (AForm1.MeanReactionTimeRe / 1000f).ToString("0.##");
			this.listView1.Items[7].SubItems[2].Text = (AForm1.MeanReactionTimeLi / 1000f).ToString("0.##");

			// Integer average before dividing: 1234 and 1500 give 1367, shown as 1.37.
			int meanReactionTimeTot = (AForm1.MeanReactionTimeRe + AForm1.MeanReactionTimeLi) / 2;
			this.listView1.Items[7].SubItems[3].Text = (meanReactionTimeTot / 1000f).ToString("0.##");

			// After this call Teller is at least 1.
			if (AForm1.Teller == 0)
				AForm1.Teller = 1;
			this.panel1.BackColor = Color.Transparent;

			// GetHdc locks the Graphics object, so it must not be used until ReleaseHdc runs in
			// the finally block, which happens even if a GDI call throws.
			Graphics myGraphics = this.panel1.CreateGraphics();
			j = 0;

			IntPtr myDC = myGraphics.GetHdc();
			try
			{
				// Colours are stored as (R << 16) + (G << 8) + B. Color.FromArgb reads R, G and B
				// back from those bits, and GDI wants them reversed, with red in the low byte.
				// Stored 0xFF8000 (R 255, G 128, B 0) becomes 0x0080FF.
				AForm1.FondColor = System.Math.Abs(AForm1.FondColor);

				red = Color.FromArgb(AForm1.FondColor).R;
				green = Color.FromArgb(AForm1.FondColor).G;
				blue = Color.FromArgb(AForm1.FondColor).B;
				color = red + (green << 8) + (blue << 16);
				// A pen as wide as the panel, drawn along its middle, fills the whole panel with
				// the background colour before anything else is drawn.
				hPen = CreatePen(PenStyles.PS_SOLID, this.panel1.Height, color);
				SelectObject(myDC, hPen);
				MoveToEx(myDC, 0, panel1.Height / 2, IntPtr.Zero);
				LineTo(myDC, panel1.Width, panel1.Height / 2);
				DeleteObject(hPen);
				//---------------------------------------------
				red = Color.FromArgb(AForm1.GridColor).R;
				green = Color.FromArgb(AForm1.GridColor).G;
				blue = Color.FromArgb(AForm1.GridColor).B;
				color = red + (green << 8) + (blue << 16);
				// Grid lines use GridColor, converted to GDI byte order the same way, and
				// GridThickness as pen width.
				hPen = CreatePen(PenStyles.PS_SOLID, AForm1.GridThickness, color);

				SelectObject(myDC, hPen);
				// Seven solid vertical lines per half at x = W * (2i - 1) / 28, labelled 125, 250
				// and so on up to 8000 as j doubles. They line up with data index 2i - 1, so index
				// 1 is 125, 7 is 1000 and 13 is 8000, the same frequencies QuitButton_Click
				// writes.
				j = 125;
				for (i = 1; i <= 7; i++)
				{
					//text
					TextOut(myDC, panel1.Width / 40 + panel1.Width / 14 * (i - 1), panel1.Height - panel1.Height / 30, j.ToString(), j.ToString().Length);
					// The second label goes into the right half, offset by W / 2.
					TextOut(myDC, panel1.Width / 2 + panel1.Width / 40 + panel1.Width / 14 * (i - 1), panel1.Height - panel1.Height / 30, j.ToString(), j.ToString().Length);
					//Linkerdeel
					MoveToEx(myDC, panel1.Width * (i * 2 - 1) / 28, panel1.Height / 21, IntPtr.Zero);
					LineTo(myDC, panel1.Width * (i * 2 - 1) / 28, panel1.Height - panel1.Height / 21);
					//Rechterdeel
					MoveToEx(myDC, panel1.Width / 2 + panel1.Width * (i * 2 - 1) / 28, panel1.Height / 21, IntPtr.Zero);
					LineTo(myDC, panel1.Width / 2 + panel1.Width * (i * 2 - 1) / 28, panel1.Height - panel1.Height / 21);

					// The 1000 line (i = 4) gets a second stroke one pixel to the right so that it
					// stands out.
					if (j == 1000)
					{
						//Linkerdeel
						MoveToEx(myDC, panel1.Width * (i * 2 - 1) / 28 + 1, panel1.Height / 21, IntPtr.Zero);
						LineTo(myDC, panel1.Width * (i * 2 - 1) / 28 + 1, panel1.Height - panel1.Height / 21);
						//Rechterdeel
						MoveToEx(myDC, panel1.Width / 2 + panel1.Width * (i * 2 - 1) / 28 + 1, panel1.Height / 21, IntPtr.Zero);
						LineTo(myDC, panel1.Width / 2 + panel1.Width * (i * 2 - 1) / 28 + 1, panel1.Height - panel1.Height / 21);
					}

					j *= 2;
				}
				DeleteObject(hPen);
				// Dotted lines at even 28ths (6, 8, 10 and 12) fall on data indices 6, 8, 10 and
				// 12, which QuitButton_Click writes as 750, 1500, 3000 and 6000.
				hPen = CreatePen(PenStyles.PS_DOT, AForm1.GridThickness, color);

				SelectObject(myDC, hPen);
				j = 125;
				for (i = 3; i <= 6; i++)
				{
					//Linkerdeel
					MoveToEx(myDC, 2 * panel1.Width * i / 28, panel1.Height / 21, IntPtr.Zero);
					LineTo(myDC, 2 * panel1.Width * i / 28, panel1.Height - panel1.Height / 21);
					//Rechterdeel
					MoveToEx(myDC, panel1.Width / 2 + 2 * panel1.Width * i / 28, panel1.Height / 21, IntPtr.Zero);
					LineTo(myDC, panel1.Width / 2 + 2 * panel1.Width * i / 28, panel1.Height - panel1.Height / 21);
					j *= 2;
				}

				//x assen
				DeleteObject(hPen);
				hPen = CreatePen(PenStyles.PS_SOLID, AForm1.GridThickness, color);

				SelectObject(myDC, hPen);
				// Twenty horizontal lines at y = H * i / 21, labelled from -10 in steps of 5, so
				// line i reads 5 * i - 15 and the last one reads 85. A data value r is drawn at y
				// = r * H / 21, on line r, so r = 5 lands on the line labelled 10, which is also
				// (5 - 3) * 5 in the protocol.
				j = -10;

				for (i = 1; i <= 20; i++)
				{
					//Text
					TextOut(myDC, panel1.Left + 2, panel1.Height * i / 21 - panel1.Height / 48, j.ToString(), j.ToString().Length);
					TextOut(myDC, panel1.Width / 2 + 4, panel1.Height * i / 21 - panel1.Height / 48, j.ToString(), j.ToString().Length);
					//Linkerdeel
					MoveToEx(myDC, panel1.Width / 28, panel1.Height * i / 21, IntPtr.Zero);
					LineTo(myDC, panel1.Width / 2 - panel1.Width / 30, panel1.Height * i / 21);
					//Rechterdeel
					MoveToEx(myDC, panel1.Width / 2 + panel1.Width / 28, panel1.Height * i / 21, IntPtr.Zero);
					LineTo(myDC, panel1.Width - panel1.Width / 30, panel1.Height * i / 21);
					// The 0 line (i = 3) gets a second stroke one pixel lower.
					if (j == 0)
					{
						//Linkerdeel
						MoveToEx(myDC, panel1.Width / 28, panel1.Height * i / 21 + 1, IntPtr.Zero);
						LineTo(myDC, panel1.Width / 2 - panel1.Width / 30, panel1.Height * i / 21 + 1);
						//Rechterdeel
						MoveToEx(myDC, panel1.Width / 2 + panel1.Width / 28, panel1.Height * i / 21 + 1, IntPtr.Zero);
						LineTo(myDC, panel1.Width - panel1.Width / 30, panel1.Height * i / 21 + 1);
					}
					j += 5;
				}
				DeleteObject(hPen);
				//Linkergedeelte
				red = 255;
				blue = 0;
				green = 0;
				color = red + (green << 8) + (blue << 16);
				hPen = CreatePen(PenStyles.PS_SOLID, AForm1.SignalThickness, color);
				SelectObject(myDC, hPen);
				H = 21;
				i = 0;
				int cc = 0;
				// Skips leading entries that are 0 or below, or 1255 or above, to find the first
				// point of the curve. The search stops at index 13, so when no entry is valid the
				// pen starts at index 13 and the loop below draws nothing.
				while (i < 13 && (!(AForm1.RL[i] > 0) || AForm1.RL[i] >= 1255))
				{
					i = i + 1;
				}
				cc = i;
				MoveToEx(myDC, i * panel1.Width / 28, AForm1.RL[cc] * panel1.Height / H, IntPtr.Zero);
				// Only valid points are joined, so a missing entry is bridged by a straight line
				// from the previous valid point to the next.
				for (i = cc; i <= 13; i++)
				{
					if (AForm1.RL[i] > 0 & AForm1.RL[i] < 1255)
						LineTo(myDC, i * panel1.Width / 28, AForm1.RL[i] * panel1.Height / H);
				}
				DeleteObject(hPen);
				// The LL curve uses the colour returned by AFuncties.intkleur(255) and is shifted
				// W / 2 to the right, into the right half.
				hPen = CreatePen(PenStyles.PS_SOLID, AForm1.SignalThickness, AFuncties.intkleur(255));
				SelectObject(myDC, hPen);

				i = 0;
				cc = 0;
				while (i < 13 && (!(AForm1.LL[i] > 0) || AForm1.LL[i] >= 1255))
				{
					i = i + 1;
				}

				cc = i;
				MoveToEx(myDC, panel1.Width / 2 + i * panel1.Width / 28, AForm1.LL[cc] * panel1.Height / H, IntPtr.Zero);

				for (i = cc; i <= 13; i++)
				{
					if (AForm1.LL[i] > 0 & AForm1.LL[i] < 1225)
						LineTo(myDC, panel1.Width / 2 + i * panel1.Width / 28, AForm1.LL[i] * panel1.Height / H);
				}
				DeleteObject(hPen);
				//Tweede reeks
				red = 0;
				blue = 0;
				green = 0;
				color = red + (green << 8) + (blue << 16);
				// Markers use a black pen of width EllipseThickness. Each valid RL point gets a
				// circle of radius AForm1.Ellipse.
				hPen = CreatePen(PenStyles.PS_SOLID, AForm1.EllipseThickness, color);
				SelectObject(myDC, hPen);
				i = 0;
				while (i <= 13)
				{
					if (AForm1.RL[i] > 0 & AForm1.RL[i] < 1255)
						Ellipse(myDC, panel1.Width * i / 28 - AForm1.Ellipse, panel1.Height * AForm1.RL[i] / H - AForm1.Ellipse, panel1.Width * i / 28 + AForm1.Ellipse, panel1.Height * AForm1.RL[i] / H + AForm1.Ellipse);
					i = i + 1;
				}

				i = 0;

				// Each valid LL point gets a cross made of two diagonals through it, reaching
				// AForm1.Ellipse pixels each way in x and y.
				while (i <= 13)
				{
					if (AForm1.LL[i] > 0 & AForm1.LL[i] < 1225)
					{
						MoveToEx(myDC, panel1.Width / 2 + panel1.Width * i / 28 - AForm1.Ellipse, panel1.Height * AForm1.LL[i] / H - AForm1.Ellipse, IntPtr.Zero);
						LineTo(myDC, panel1.Width / 2 + panel1.Width * i / 28 + AForm1.Ellipse, panel1.Height * AForm1.LL[i] / H + AForm1.Ellipse);
						MoveToEx(myDC, panel1.Width / 2 + panel1.Width * i / 28 - AForm1.Ellipse, panel1.Height * AForm1.LL[i] / H + AForm1.Ellipse, IntPtr.Zero);
						LineTo(myDC, panel1.Width / 2 + panel1.Width * i / 28 + AForm1.Ellipse, panel1.Height * AForm1.LL[i] / H - AForm1.Ellipse);
					}
					i = i + 1;
				}
				DeleteObject(hPen);
				// When Previous is 1, the RLOLD and LLOLD curves are drawn over the current ones
				// in SignalColor1, with the same start search and gap bridging but without
				// markers.
				if (Previous == 1)
				{
					red = Color.FromArgb(AForm1.SignalColor1).R;
					green = Color.FromArgb(AForm1.SignalColor1).G;
					blue = Color.FromArgb(AForm1.SignalColor1).B;
					color = red + (green << 8) + (blue << 16);
					hPen = CreatePen(PenStyles.PS_SOLID, AForm1.SignalThickness, color);
					SelectObject(myDC, hPen);
					H = 21;
					i = 0;
					cc = 0;
					while (i < 13 && (!(AForm1.RLOLD[i] > 0) || AForm1.RLOLD[i] >= 1255))
					{
						i = i + 1;
					}
					cc = i;
					MoveToEx(myDC, i * panel1.Width / 28, AForm1.RLOLD[cc] * panel1.Height / H, IntPtr.Zero);

					for (i = cc; i <= 13; i++)
					{
						if (AForm1.RLOLD[i] > 0 & AForm1.RLOLD[i] < 1255)
							LineTo(myDC, i * panel1.Width / 28, AForm1.RLOLD[i] * panel1.Height / H);
					}
					i = 0;
					cc = 0;
					while (i < 13 && (!(AForm1.LLOLD[i] > 0) || AForm1.LLOLD[i] >= 1255))
					{
						i = i + 1;
					}

					cc = i;
					MoveToEx(myDC, panel1.Width / 2 + i * panel1.Width / 28, AForm1.LLOLD[cc] * panel1.Height / H, IntPtr.Zero);
					for (i = cc; i <= 13; i++)
					{
						if (AForm1.LLOLD[i] > 0 & AForm1.LLOLD[i] < 1255)
							LineTo(myDC, panel1.Width / 2 + i * panel1.Width / 28, AForm1.LLOLD[i] * panel1.Height / H);
					}
					DeleteObject(hPen);


				}
			}
			finally
			{
				myGraphics.ReleaseHdc(myDC);
			}
			// Disposing frees the Graphics object from CreateGraphics, and the drawn pixels stay
			// on screen.
			myGraphics.Dispose();
		}

		#region  Code

		/// <summary>
		/// Replaces the whole conclusion with the current date and time.
		/// </summary>
		private void textBox1_DoubleClick(System.Object sender, System.EventArgs e)
		{
			ProtocolTextBox.Clear();
			System.DateTime DatVan = System.DateTime.Now;
			ProtocolTextBox.AppendText(DatVan.ToString());
		}

		/// <summary>
		/// Opens the colour dialog on the current SignalColor1, stores the choice as (R &lt;&lt;
		/// 16) + (G &lt;&lt; 8) + B, resets Done and redraws. Cancelling keeps the old value, and
		/// Math.Abs and the redraw run either way.
		/// </summary>
		private void SignalColor1_Click(System.Object sender, System.EventArgs e)
		{
			int x1 = 255;
			int y1 = 0;
			int z1 = 0;

			colorDialog1.Color = Color.FromArgb(AForm1.SignalColor1);
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				x1 = colorDialog1.Color.R;
				y1 = colorDialog1.Color.G;
				z1 = colorDialog1.Color.B;

				AForm1.SignalColor1 = (x1 << 16) + (y1 << 8) + z1;
			}
			AForm1.SignalColor1 = System.Math.Abs(AForm1.SignalColor1);
			Done = 0;
			FlowCanvas(sender, e);
		}
		/// <summary>
		/// The same pattern for GridColor, which FlowCanvas uses for all grid lines.
		/// </summary>
		private void GridColor_Click(System.Object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(AForm1.GridColor);
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				int x1 = colorDialog1.Color.R;
				int y1 = colorDialog1.Color.G;
				int z1 = colorDialog1.Color.B;
				AForm1.GridColor = (x1 << 16) + (y1 << 8) + z1;
			}
			AForm1.GridColor = System.Math.Abs(AForm1.GridColor);
			Done = 0;
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// The same pattern for FondColor, the fill that FlowCanvas paints before everything else.
		/// </summary>
		private void BackColorButton_Click(System.Object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(AForm1.FondColor);
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				int x1 = colorDialog1.Color.R;
				int y1 = colorDialog1.Color.G;
				int z1 = colorDialog1.Color.B;
				AForm1.FondColor = (x1 << 16) + (y1 << 8) + z1;
			}
			AForm1.FondColor = System.Math.Abs(AForm1.FondColor);
			Done = 0;
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// Reloads the test through AForm1.LoadClick with AForm1.AudFileName.
		/// </summary>
		private void button4_Click(System.Object sender, System.EventArgs e)
		{
			AForm1.LoadClick(AForm1.AudFileName);
		}



		/// <summary>
		/// Saves, reloads and opens the print form. The empty loop ends at once because SaveView
		/// sets Saved before it returns; if GeneralSave throws, the exception leaves this method
		/// before the loop is reached.
		/// </summary>
		private void PrintButton_Click(System.Object sender, System.EventArgs e)
		{
			Saved = false;
			SaveView(sender, e);
			while (!Saved)
			{
			}
			// LoadClick is called only after SaveView has finished.
			AForm1.LoadClick(AForm1.AudFileName);
			APrintForm pf = new APrintForm();
			pf.Show();
		}


		/// <summary>
		/// Draws the chart once the form is shown, with Done reset.
		/// </summary>
		private void ViewForm_Shown_1(System.Object sender, System.EventArgs e)
		{
			Done = 0;
			FlowCanvas(sender, e);
		}



		/// <summary>
		/// Like BackColorButton_Click, but it leaves Done unchanged.
		/// </summary>
		private void FondButton_Click(System.Object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(AForm1.FondColor);
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				int x1 = colorDialog1.Color.R;
				int y1 = colorDialog1.Color.G;
				int z1 = colorDialog1.Color.B;
				AForm1.FondColor = (x1 << 16) + (y1 << 8) + z1;
			}
			AForm1.FondColor = System.Math.Abs(AForm1.FondColor);
			FlowCanvas(sender, e);
		}
		/// <summary>
		/// Like SignalColor1_Click, setting the colour in which the earlier curves are drawn, but
		/// without resetting Done.
		/// </summary>
		private void PrevButton_Click(System.Object sender, System.EventArgs e)
		{
			int x1 = 255;
			int y1 = 0;
			int z1 = 0;

			colorDialog1.Color = Color.FromArgb(AForm1.SignalColor1);
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				x1 = colorDialog1.Color.R;
				y1 = colorDialog1.Color.G;
				z1 = colorDialog1.Color.B;
				AForm1.SignalColor1 = (x1 << 16) + (y1 << 8) + z1;
			}
			AForm1.SignalColor1 = System.Math.Abs(AForm1.SignalColor1);
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// Like GridColor_Click, but without resetting Done.
		/// </summary>
		private void GridButton_Click(System.Object sender, System.EventArgs e)
		{
			colorDialog1.Color = Color.FromArgb(AForm1.GridColor);
			if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				int x1 = colorDialog1.Color.R;
				int y1 = colorDialog1.Color.G;
				int z1 = colorDialog1.Color.B;
				AForm1.GridColor = (x1 << 16) + (y1 << 8) + z1;
			}
			AForm1.GridColor = System.Math.Abs(AForm1.GridColor);
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// Redraws the chart whenever the control this handler is attached to paints.
		/// </summary>
		private void splitContainer1_Panel1_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// A double-click adds the current date and time plus a newline at the end of the
		/// conclusion, and the TextChanged check counts that line toward the six-line limit.
		/// </summary>
		private void ProtocolTextBox_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			System.DateTime dt = System.DateTime.Now;
			ProtocolTextBox.AppendText(dt.ToString() + "\n");
		}

		/// <summary>
		/// Warns after each change that leaves more than six lines. The text is not cut, but
		/// SaveView keeps only the first six. A trailing newline already counts as an empty extra
		/// line, so pressing Enter after six full lines triggers the warning. TAAL 1 and 4 have
		/// their own wording; other values get the default.
		/// </summary>
		private void ProtocolTextBox_TextChanged(object sender, EventArgs e)
		{
			string warning = "Personal conclusion is maxmost 6 lines";

			if (AForm1.TAAL == 1)
				warning = "Uw persoonlijk besluit is beperkt tot 6 lijnen tekst";

			if (AForm1.TAAL == 4)
				warning = "Vos conclusions personelles sont limitées à 6 lignes";

			if (ProtocolTextBox.Lines.Length > 6)
				MessageBox.Show(warning);
		}

		/// <summary>
		/// The settings menu is built anew on each left click and released with the form. The
		/// separator lines have no handler.
		/// Every other item redraws the chart after its change.
		/// </summary>
		private void SettingsButton_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
			{
				ContextMenuStrip oMenu = new ContextMenuStrip(components);
				oMenu.Items.Add(AForm1.S727, null, SignalColor1_Click);
				oMenu.Items.Add(AForm1.S722, null, GridColor_Click);
				oMenu.Items.Add(AForm1.S724, null, BackColorButton_Click);
				oMenu.Items.Add(AForm1.StrIconColor, null, IconColorButton_Click);

				oMenu.Items.Add("______________________________", null, null);
				oMenu.Items.Add(AForm1.StrThicknessSignalPlus, null, SignalPlusButton_Click);
				oMenu.Items.Add(AForm1.StrThicknessSignalMin, null, SignalMinButton_Click);

				oMenu.Items.Add(AForm1.StrThicknessGridPlus, null, GridPlusButton_Click);
				oMenu.Items.Add(AForm1.StrThicknessGridMin, null, GridMinButton_Click);
				oMenu.Items.Add("______________________________", null, null);
				oMenu.Items.Add(AForm1.StrEllipsePlus, null, EllipsePlusButton_Click);
				oMenu.Items.Add(AForm1.StrEllipseMin, null, EllipseMinButton_Click);
				oMenu.Items.Add("______________________________", null, null);
				oMenu.Items.Add(AForm1.StrEllipseThicknessPlus, null, EllipseThickPlusButton_Click);
				oMenu.Items.Add(AForm1.StrEllipseThicknessMin, null, EllipseThickMinButton_Click);
				// The menu opens in form coordinates at the button's left edge, 30 pixels below
				// the click height.
				oMenu.Show(this, new Point(SettingsButton.Left, SettingsButton.Top + e.Y + 30));
			}
		}

		/// <summary>
		/// Stores the chosen icon colour with the same (R &lt;&lt; 16) + (G &lt;&lt; 8) + B packing
		/// as the other colours, recolours the seven bar buttons and redraws.
		/// </summary>
		private void IconColorButton_Click(object sender, EventArgs e)
		{
			int red;
			int blue;
			int green;

			colorDialog1.Color = Color.FromArgb(AForm1.IconColor);
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				red = colorDialog1.Color.R;
				green = colorDialog1.Color.G;
				blue = colorDialog1.Color.B;
				AForm1.IconColor = (red << 16) + (green << 8) + blue;
			}
			AForm1.IconColor = System.Math.Abs(AForm1.IconColor);

			// kleur gives the colour full alpha; Color.FromArgb on the stored 24-bit value gives
			// alpha 0.
			Color color1 = AFuncties.kleur(AForm1.IconColor);
			this.SettingsButton.BackColor = color1;
			this.PreviousButton.BackColor = color1;
			this.PrintButton.BackColor = color1;
			this.PdfButton.BackColor = color1;
			this.ImgButton.BackColor = color1;
			this.CancelButton.BackColor = color1;
			this.QuitButton.BackColor = color1;

			FlowCanvas(sender, e);
		}

		/// <summary>
		/// This button sets no upper limit; only the constructor's clamp to 7 applies, the next
		/// time the view opens.
		/// </summary>
		private void SignalPlusButton_Click(object sender, EventArgs e)
		{
			AForm1.SignalThickness++;
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// Lowers the signal pen width, but never below 1.
		/// </summary>
		private void SignalMinButton_Click(object sender, EventArgs e)
		{
			AForm1.SignalThickness--;
			if (AForm1.SignalThickness < 1)
				AForm1.SignalThickness = 1;
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// Grid width has no upper limit here; GridMinButton_Click keeps it at 1 or more.
		/// </summary>
		private void GridPlusButton_Click(object sender, EventArgs e)
		{
			AForm1.GridThickness++;
			FlowCanvas(sender, e);
		}

		private void GridMinButton_Click(object sender, EventArgs e)
		{
			AForm1.GridThickness--;
			if (AForm1.GridThickness < 1)
				AForm1.GridThickness = 1;
			FlowCanvas(sender, e);
		}

		private void SettingsButton_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The same save, wait and reload steps as PrintButton_Click, with the wait cursor set,
		/// then opens the image form.
		/// </summary>
		private void ImgButton_Click(object sender, EventArgs e)
		{
			Saved = false;
			Cursor.Current = Cursors.WaitCursor;
			SaveView(sender, e);
			while (!Saved)
			{
			}
			AForm1.LoadClick(AForm1.AudFileName);
			AImageForm imagef = new AImageForm();
			imagef.Show();
		}

		/// <summary>
		/// The same save, wait and reload steps, then opens the PDF form.
		/// </summary>
		private void PdfButton_Click(object sender, EventArgs e)
		{
			Saved = false;
			SaveView(sender, e);
			while (!Saved)
			{
			}
			AForm1.LoadClick(AForm1.AudFileName);
			APDFForm pdff = new APDFForm();
			pdff.Show();
		}

		/// <summary>
		/// Toggles Previous between 0 and 1. At 1 or more it is set to -1 and then raised to 0;
		/// below 1 it is raised by one, so 0 becomes 1. FlowCanvas draws the old curves only at 1.
		/// </summary>
		private void PreviousButton_Click(object sender, EventArgs e)
		{
			Done = 0;
			if (!(Previous < 1))
				Previous = -1;
			Previous++;
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// Enlarges the marker radius used for circles and crosses, with no upper limit.
		/// </summary>
		private void EllipsePlusButton_Click(object sender, EventArgs e)
		{
			AForm1.Ellipse++;
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// The marker size is lowered only while it is above 2, so this button never takes it below
		/// 2.
		/// </summary>
		private void EllipseMinButton_Click(object sender, EventArgs e)
		{
			if (AForm1.Ellipse > 2)
				AForm1.Ellipse--;
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// Widens the marker pen, with no upper limit.
		/// </summary>
		private void EllipseThickPlusButton_Click(object sender, EventArgs e)
		{
			AForm1.EllipseThickness++;
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// EllipseThickness is lowered only while it is above 2, so 2 is the floor here.
		/// </summary>
		private void EllipseThickMinButton_Click(object sender, EventArgs e)
		{
			if (AForm1.EllipseThickness > 2)
				AForm1.EllipseThickness--;
			FlowCanvas(sender, e);
		}

		/// <summary>
		/// Asks before closing. Yes closes without calling SaveView, so nothing edited in the
		/// fields is stored; No leaves the form open.
		/// </summary>
		private void CancelButton_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(AForm1.StrQuitWithoutSaving + " ?", "Conclusion", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				Close();
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Redraws the chart on every paint. On the first paint, while AForm1.ViewDone is false, it
		/// also loads the patient fields and the conclusion from AForm1. Setting ViewDone at the
		/// end stops later paints from overwriting what the user typed.
		/// </summary>
		private void AViewForm_Paint(object sender, PaintEventArgs e)
		{
			FlowCanvas(sender, e);
			if (AForm1.ViewDone)
				return;
			NameBox.Text = AForm1.PatientName;
			FirstNameBox.Text = AForm1.PatientFirstName;
			textBoxBirthDay.Text = AForm1.PatientBirthDay;
			textBoxBirthMonth.Text = AForm1.PatientBirthMonth;
			textBoxBirthYear.Text = AForm1.PatientBirthYear;
			IdBox.Text = AForm1.PatientDossier;
			SexBox.Text = AForm1.PatientSex;
			textBox3.Text = AForm1.GlobalAttribuutString;
			// The conclusion is rebuilt from the six strings of the set chosen by TAAL, the same
			// set SaveView writes. Empty strings are skipped, so blank lines in the middle close
			// up, and the sixth line gets no newline.
			ProtocolTextBox.Clear();
			if (AForm1.TAAL == 1)
			{
				if (AForm1.SG9.Length > 0)
					ProtocolTextBox.AppendText(AForm1.SG9.Trim() + "\n");
				if (AForm1.SG10.Length > 0)
					ProtocolTextBox.AppendText(AForm1.SG10.Trim() + "\n");
				if (AForm1.SG11.Length > 0)
					ProtocolTextBox.AppendText(AForm1.SG11.Trim() + "\n");
				if (AForm1.SG12.Length > 0)
					ProtocolTextBox.AppendText(AForm1.SG12.Trim() + "\n");
				if (AForm1.SG13.Length > 0)
					ProtocolTextBox.AppendText(AForm1.SG13.Trim() + "\n");
				if (AForm1.SG14.Length > 0)
					ProtocolTextBox.AppendText(AForm1.SG14.Trim());
			}
			if (AForm1.TAAL == 2)
			{
				if (AForm1.DG9.Length > 0)
					ProtocolTextBox.AppendText(AForm1.DG9.Trim() + "\n");
				if (AForm1.DG10.Length > 0)
					ProtocolTextBox.AppendText(AForm1.DG10.Trim() + "\n");
				if (AForm1.DG11.Length > 0)
					ProtocolTextBox.AppendText(AForm1.DG11.Trim() + "\n");
				if (AForm1.DG12.Length > 0)
					ProtocolTextBox.AppendText(AForm1.DG12.Trim() + "\n");
				if (AForm1.DG13.Length > 0)
					ProtocolTextBox.AppendText(AForm1.DG13.Trim() + "\n");
				if (AForm1.DG14.Length > 0)
					ProtocolTextBox.AppendText(AForm1.DG14.Trim());
			}
			if (AForm1.TAAL == 3)
			{
				if (AForm1.EG9.Length > 0)
					ProtocolTextBox.AppendText(AForm1.EG9.Trim() + "\n");
				if (AForm1.EG10.Length > 0)
					ProtocolTextBox.AppendText(AForm1.EG10.Trim() + "\n");
				if (AForm1.EG11.Length > 0)
					ProtocolTextBox.AppendText(AForm1.EG11.Trim() + "\n");
				if (AForm1.EG12.Length > 0)
					ProtocolTextBox.AppendText(AForm1.EG12.Trim() + "\n");
				if (AForm1.EG13.Length > 0)
					ProtocolTextBox.AppendText(AForm1.EG13.Trim() + "\n");
				if (AForm1.EG14.Length > 0)
					ProtocolTextBox.AppendText(AForm1.EG14.Trim());
			}
			if (AForm1.TAAL == 4)
			{
				if (AForm1.FG9.Length > 0)
					ProtocolTextBox.AppendText(AForm1.FG9.Trim() + "\n");
				if (AForm1.FG10.Length > 0)
					ProtocolTextBox.AppendText(AForm1.FG10.Trim() + "\n");
				if (AForm1.FG11.Length > 0)
					ProtocolTextBox.AppendText(AForm1.FG11.Trim() + "\n");
				if (AForm1.FG12.Length > 0)
					ProtocolTextBox.AppendText(AForm1.FG12.Trim() + "\n");
				if (AForm1.FG13.Length > 0)
					ProtocolTextBox.AppendText(AForm1.FG13.Trim() + "\n");
				if (AForm1.FG14.Length > 0)
					ProtocolTextBox.AppendText(AForm1.FG14.Trim());
			}
			if (AForm1.TAAL == 5)
			{
				if (AForm1.ESG9.Length > 0)
					ProtocolTextBox.AppendText(AForm1.ESG9.Trim() + "\n");
				if (AForm1.ESG10.Length > 0)
					ProtocolTextBox.AppendText(AForm1.ESG10.Trim() + "\n");
				if (AForm1.ESG11.Length > 0)
					ProtocolTextBox.AppendText(AForm1.ESG11.Trim() + "\n");
				if (AForm1.ESG12.Length > 0)
					ProtocolTextBox.AppendText(AForm1.ESG12.Trim() + "\n");
				if (AForm1.ESG13.Length > 0)
					ProtocolTextBox.AppendText(AForm1.ESG13.Trim() + "\n");
				if (AForm1.ESG14.Length > 0)
					ProtocolTextBox.AppendText(AForm1.ESG14.Trim());
			}
			// Previous goes back to 0 on first display, so the old curves stay off until the
			// Previous button is pressed.
			Previous = 0;
			// TotalTime is in milliseconds: 3723000 shows as "1 h 2 min 3 sec".
			TimeLabel.Text = AForm1.StrRecordingTime + " " + AFuncties.TimeText(AForm1.TotalTime);

			AForm1.ViewDone = true;
		}

		/// <summary>
		/// The three radio buttons decide which of the three lists is visible. Each handler acts
		/// only when its own button becomes checked, because CheckedChanged also fires on the
		/// button being cleared.
		/// </summary>
		private void radioButton2_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton2.Checked)
			{
				listView1.Visible = false;
				listViewA.Visible = true;
				listViewM.Visible = false;
			}
		}
		private void radioButton3_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton3.Checked)
			{
				listView1.Visible = false;
				listViewA.Visible = false;
				listViewM.Visible = true;
			}
		}

		private void radioButton1_CheckedChanged(object sender, EventArgs e)
		{
			if (radioButton1.Checked)
			{
				listView1.Visible = true;
				listViewA.Visible = false;
				listViewM.Visible = false;
			}
		}

		/// <summary>
		/// Any click on the chart shows the AForm1.S35 message.
		/// </summary>
		private void panel1_MouseClick(object sender, MouseEventArgs e)
		{
			MessageBox.Show(AForm1.S35);
		}

		#endregion
	}
} //end of root namespace
