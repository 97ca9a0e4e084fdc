/*
 * Lets the user pick an installed printer and print a one-page report: patient details, a chart of
 * levels per frequency for the right and left sides, a table of per-side results and translated
 * footer lines. The constructor lists the printers and restores the last choice from
 * AForm1.PrinterKeuze. Start or a double-click on the list runs PrintReport, whose PrintPage
 * handler Printen draws header and footer, then calls PrintGrid and PrintTable, then draws both
 * curves on top. All data, texts and drawing settings are static members of AForm1, and PrintTable
 * also writes computed totals back into them. The settings menu, Default and the colour dialog
 * change the drawing settings and repaint the form, whose Paint handler draws a random sample
 * curve as a preview of line widths, marker size and grid colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

namespace Aud
    {
	    public partial class APrintForm : Form
		    {
            public APrintForm()
                {
                 InitializeComponent();

                 listBox1.Items.Clear(); 
                 // The list index is the printer's position in PrinterSettings.InstalledPrinters,
                 // and that index is what AForm1.PrinterKeuze keeps between openings of the form.
                 foreach (String s in PrinterSettings.InstalledPrinters) listBox1.Items.Add(s);

                 if (listBox1.Items.Count > 0)
                     {
                      // A stored index past the end of the list, for example 5 when only 3
                      // printers are listed, selects the last printer instead. With no printers
                      // nothing is selected and SelectedIndex stays -1, which OkButton_Click
                      // checks.
                      if (AForm1.PrinterKeuze < listBox1.Items.Count) listBox1.SelectedIndex = AForm1.PrinterKeuze;
                      else listBox1.SelectedIndex = listBox1.Items.Count - 1;
                     }

                 // Form and button colours come from AForm1 through AFuncties.kleur; one colour is
                 // used for all five buttons.
                 this.BackColor = AFuncties.kleur(AForm1.FondColor);
                 Color c = AFuncties.kleur(AForm1.IconColor);
                 StartButton.BackColor = c; QuitButton.BackColor = c; SettingsButton.BackColor = c; DefaultButton.BackColor = c; RefreshButton.BackColor = c;
                 
                 // The captions come from AForm1 strings and replace the designer's texts; the
                 // Quit tooltip is set to the same text as its caption.
                 SettingsButton.Text = AForm1.StrConfiguration;  DefaultButton.Text=AForm1.StrDefault; RefreshButton.Text= AForm1.StrRefresh;
                 StartButton.Text = AForm1.StrStart;             toolTip1.SetToolTip(QuitButton, AForm1.S70); QuitButton.Text = AForm1.S70;
                }

            void QuitButton_Click(object sender, EventArgs e)
                {
                 // The choice is saved even when closing without printing. With nothing selected
                 // this stores -1, which the constructor later applies as no selection.
                 AForm1.PrinterKeuze = listBox1.SelectedIndex; Close();
                }

            void OkButton_Click(object sender, EventArgs e)
                {
                 // Without a printer chosen (none installed, or none listed when the form
                 // opened) there is nothing to print to.
                 if (listBox1.SelectedIndex < 0) return;
                 // The wait cursor covers pd.Print, which returns only after the page has been
                 // drawn through Printen.
                 Cursor = Cursors.WaitCursor;
                 PrintReport();
                 // Stored after printing, so the next opening of the form preselects the same
                 // printer.
                 AForm1.PrinterKeuze = listBox1.SelectedIndex;
                 Cursor = Cursors.Default;
                 Close();
                }

            void PrintReport()
                {
                 // The printer is chosen by name, taken from the text of the selected list item.
                 String printer = listBox1.Items[listBox1.SelectedIndex].ToString();
                 PrintDocument pd = new PrintDocument();
                 // The dialog is never shown. It is created with pd as its Document only so that
                 // its PageSettings reach the document's page settings, which are set to portrait
                 // before printing.
                 PageSetupDialog psd = new PageSetupDialog(){ Document = pd };
                 psd.PageSettings.Landscape = false;
                 pd.PrinterSettings.PrinterName = printer;

                 // Printen never sets HasMorePages, so Print produces exactly one page.
                 pd.PrintPage += new PrintPageEventHandler(Printen);
                 pd.Print();
                 // Both objects are disposed only after Print has returned.
                 psd.Dispose(); pd.Dispose();
                }

            private void Printen(Object sender, PrintPageEventArgs e)
                {
                // Positions are fractions of the full paper size in the print graphics' units. For
                // a page 1169 units high, the title row y is 1169 / 42 = 27.
                int pageX, pageY, y, first, last;
                Graphics g = e.Graphics;
                pageX = e.PageSettings.Bounds.Width; 
                pageY = e.PageSettings.Bounds.Height;

                y = pageY / 42;
                int xMarge = 20;

                // For each side, entries 0 to 13 with a value from 1 to 1249 become levels by
                // (value - 3) * 5 and are averaged with integer division: values 13 and 23 give
                // (10 + 20) * 5 / 2 = 75. With no such entry the count is set to 1, so the result
                // is 0 instead of a division by zero.
                int totLeft = 0, totRight = 0, testLeft = 0, testRight = 0, k;
                for (k = 0; k < 14; k++)
                    {
                     if (AForm1.RL[k] < 1250 && AForm1.RL[k] > 0)
                         {
                          totRight += AForm1.RL[k] - 3; testRight++;
                         }
                    }
                if (testRight == 0) testRight = 1;
                totRight *= 5; totRight /= testRight;

                // The same average is taken for the left side from LL.
                for (k = 0; k < 14; k++)
                    {
                     if (AForm1.LL[k] < 1250 && AForm1.LL[k] > 0)
                         {
                          totLeft += AForm1.LL[k] - 3; testLeft++;
                         }
                    }
                if (testLeft == 0) testLeft = 1;
                totLeft *= 5; totLeft /= testLeft;

                // The title is printed in 20 pt at a third of the width. The current date and time
                // follow in 11 pt at two thirds of the width, in the current culture's default
                // format.
                Font arial=new Font("Arial", 20);
                g.DrawString(AForm1.S406, arial, Brushes.Black, pageX/3, y);
                arial.Dispose(); arial = new Font("Arial", 11);
                DateTime d=DateTime.Now;
                g.DrawString(d.ToString(), arial, Brushes.Black, pageX * 2 / 3, pageY /40);

                // Labels sit at the left margin and the matching patient values at pageX / 3, on
                // rows 4 to 7 of 52 page heights. For a page 1169 units high these rows fall at
                // 89, 112, 134 and 157.
                g.DrawString(AForm1.S400, arial, Brushes.Black, xMarge, pageY * 4 / 52);
                g.DrawString(AForm1.S401, arial, Brushes.Black, xMarge, pageY * 5 / 52);
                g.DrawString(AForm1.S402, arial, Brushes.Black, xMarge, pageY * 6 / 52);
                g.DrawString(AForm1.S403, arial, Brushes.Black, xMarge, pageY * 7 / 52);

                g.DrawString(AForm1.PatientName, arial, Brushes.Black, pageX / 3, pageY * 4 / 52);
                g.DrawString(AForm1.PatientFirstName, arial, Brushes.Black, pageX / 3, pageY * 5 / 52);
                g.DrawString(AForm1.PatientBirthDate, arial, Brushes.Black, pageX / 3, pageY * 6 / 52);
                g.DrawString(AForm1.PatientDossier, arial, Brushes.Black, pageX / 3, pageY * 7 / 52);

                String drawString = AForm1.StrRecordingDate + ": " + AForm1.RecordDate;
                g.DrawString(drawString, arial, Brushes.Black, xMarge, pageY * 8 / 52);

                // TotalTime is in milliseconds: 125 000 prints as "2 min 5 sec". When it is zero
                // or less, this row is left out and PrintTable prints the short summary instead.
                if (AForm1.TotalTime > 0)
                    {
                     g.DrawString(AForm1.StrRecordingTime, arial, Brushes.Black, xMarge, pageY * 9 / 52);
                     drawString = AFuncties.TimeText(AForm1.TotalTime);
                     g.DrawString(drawString, arial, Brushes.Black, pageX / 3, pageY * 9 / 52);
                    }

                // S290 is centred over the left half of the page, where the RL curve is drawn, at
                // 18/90 of the width. S300 sits over the right half, where the LL curve goes, at
                // 64/90. Both lie just above the chart top at 34/160 of the height. S731 at
                // 127/160 falls below the table rows, 31 to 39 of 52.
                arial.Dispose(); arial = new Font("Arial", 14);
                g.DrawString(AForm1.S290, arial, Brushes.Black, pageX * 18 / 90, pageY * 33 / 160);
                g.DrawString(AForm1.S300, arial, Brushes.Black, pageX * 64 / 90, pageY * 33 / 160);
                g.DrawString(AForm1.S731, arial, Brushes.Black, xMarge, pageY * 127 / 160);

                arial.Dispose(); arial = new Font("Arial", 12);
                String SG9 = "", SG10="", SG11="", SG12="", SG13="", SG14="";

                // TAAL picks one of five language sets of six footer lines. Any other value leaves
                // all six empty, so none of them is printed.
                switch (AForm1.TAAL)
                    {
                     case 1: SG9 = AForm1.SG9; SG10 = AForm1.SG10; SG11 = AForm1.SG11; SG12 = AForm1.SG12; SG13 = AForm1.SG13; SG14 = AForm1.SG14; break;
                     case 2: SG9 = AForm1.DG9; SG10 = AForm1.DG10; SG11 = AForm1.DG11; SG12 = AForm1.DG12; SG13 = AForm1.DG13; SG14 = AForm1.DG14; break;
                     case 3: SG9 = AForm1.EG9; SG10 = AForm1.EG10; SG11 = AForm1.EG11; SG12 = AForm1.EG12; SG13 = AForm1.EG13; SG14 = AForm1.EG14; break;
                     case 4: SG9 = AForm1.FG9; SG10 = AForm1.FG10; SG11 = AForm1.FG11; SG12 = AForm1.FG12; SG13 = AForm1.FG13; SG14 = AForm1.FG14; break;
                     case 5: SG9 = AForm1.ESG9; SG10= AForm1.ESG10; SG11 = AForm1.ESG11; SG12 = AForm1.ESG12; SG13 = AForm1.ESG13; SG14 = AForm1.ESG14; break;
                    }
                // A line is printed only when it is not empty and does not contain the exact,
                // case-sensitive text "temp". The six lines take rows 33 to 38 of 40.
                if (SG9.Length > 0 && !SG9.Contains("temp")) g.DrawString(SG9, arial, Brushes.Black, xMarge, pageY * 33 / 40);
                if (SG10.Length > 0 && !SG10.Contains("temp")) g.DrawString(SG10, arial, Brushes.Black, xMarge, pageY * 34 / 40);
                if (SG11.Length > 0 && !SG11.Contains("temp")) g.DrawString(SG11, arial, Brushes.Black, xMarge, pageY * 35 / 40);
                if (SG12.Length > 0 && !SG12.Contains("temp")) g.DrawString(SG12, arial, Brushes.Black, xMarge, pageY * 36 / 40);
                if (SG13.Length > 0 && !SG13.Contains("temp")) g.DrawString(SG13, arial, Brushes.Black, xMarge, pageY * 37 / 40);
                if (SG14.Length > 0 && !SG14.Contains("temp")) g.DrawString(SG14, arial, Brushes.Black, xMarge, pageY * 38 / 40);

                // The last row, 39 of 40, prints S750 with SG15 whatever TAAL is.
                drawString = AForm1.S750 + " " + AForm1.SG15;
                g.DrawString(drawString, arial, Brushes.Black, xMarge, pageY * 39 / 40);

                // The web address is printed in 8 pt at four fifths of the width, on that same
                // last row.
                drawString = "http://www.audiometer.example"; arial.Dispose(); arial = new Font("Arial", 8);
                g.DrawString(drawString, arial, Brushes.Black, pageX * 4 / 5, pageY * 39 / 40);

                // The grid and the table are drawn before the curves, so the curves lie on top of
                // the grid lines.
                PrintGrid(g, pageX, pageY);
                PrintTable(g, pageX, pageY);

                // The red pen draws the RL curve in the left half, and the black pen draws the
                // point markers. Both widths are the settings the menu changes.
                Pen myPen=new Pen(Color.Red, AForm1.PrintSignalThickness);
                Pen penEllipse=new Pen(Color.Black, AForm1.PrintEllipseThickness);

                // y is the chart's top edge, the same yOff that PrintGrid uses. A value v is drawn
                // at y + v * pageY / 60, while PrintGrid puts level dB at about yOff + pageY * (dB
                // + 15) / 300. So each step of v is 5 dB and v = 3 lands on the 0 dB line; v = 5
                // sits on the 10 dB line. This matches the (value - 3) * 5 averages above.
                y=pageY * 34 / 160;
                int uittreding=60;
            
                // Finds the first index from 0 to 12 whose value lies in 1..1254; if there is
                // none, k ends at 13. Index 0 would lie at x = 0, left of the grid, so first is
                // moved to 1, and the joining loop starts at 1 as well.
                for (k = 0; k < 13; k++)
                    {
                     if (AForm1.RL[k] > 0 && AForm1.RL[k] < 1255) break;
                    }
                first = k; if (first == 0) first = 1;
                // last is the index of the last point joined. Each measured point is linked to it,
                // so a gap of unmeasured indices is bridged by one straight segment.
                last = first;

                // Index k is drawn at k * pageX / 28. The odd indices 1 to 13 sit on PrintGrid's
                // lines for 125 to 8000, and the even ones 6 to 12 on its dotted lines between
                // them. When the first valid value is at index 1 or later, the first segment joins
                // that point to itself and has zero length.
                for (k = 1; k < 14; k++)
                    {
                     if (AForm1.RL[k] > 0 && AForm1.RL[k] < 1255)
                        {
                         g.DrawLine(myPen, last * pageX / 28, y + AForm1.RL[last] * pageY / uittreding, k * pageX / 28, y + AForm1.RL[k] * pageY / uittreding);
                         last = k;
                        }
                    }

                // A circle of diameter PrintEllipse is centred on each valid point, including
                // index 0, which lies on the page's left edge.
                for (k = 0; k < 14; k++)
                    {
                     if (AForm1.RL[k] > 0 && AForm1.RL[k] < 1255)
                     g.DrawEllipse(penEllipse, k * pageX/28-AForm1.PrintEllipse/2, y+AForm1.RL[k] * pageY /uittreding-AForm1.PrintEllipse/2, AForm1.PrintEllipse, AForm1.PrintEllipse);
                    }

                // The left side repeats the same search and joining for LL in blue, shifted right
                // by half the page.
                myPen.Dispose(); myPen = new Pen(Color.Blue, AForm1.PrintSignalThickness);

                for (k = 0; k < 13; k++)
                    {
                     if (AForm1.LL[k] > 0 && AForm1.LL[k] < 1255) break;
                    }
                first = k; if (first == 0) first = 1;
                last = first;

                for (k = 1; k < 14; k++)
                    {
                     if (AForm1.LL[k] > 0 && AForm1.LL[k] < 1255)
                        {
                         g.DrawLine(myPen, pageX / 2 + last * pageX / 28, y + AForm1.LL[last] * pageY / uittreding, pageX / 2 + k * pageX / 28, y + AForm1.LL[k] * pageY / uittreding);
                         last = k;
                        }
                    }

                // Each LL point is marked with an X of two diagonal lines, PrintEllipse wide and
                // high, instead of a circle.
                for (k = 0; k < 14; k++)
                    {
                     if (AForm1.LL[k] > 0 && AForm1.LL[k] < 1255)
                        {
                         g.DrawLine(penEllipse, pageX / 2 + k * pageX / 28 - AForm1.PrintEllipse / 2, y + AForm1.LL[k] * pageY / uittreding - AForm1.PrintEllipse / 2, pageX / 2 + k * pageX / 28 + AForm1.PrintEllipse / 2, y + AForm1.LL[k] * pageY / uittreding + AForm1.PrintEllipse / 2);
                         g.DrawLine(penEllipse, pageX / 2 + k * pageX / 28 - AForm1.PrintEllipse / 2, y + AForm1.LL[k] * pageY / uittreding + AForm1.PrintEllipse / 2, pageX / 2 + k * pageX / 28 + AForm1.PrintEllipse / 2, y + AForm1.LL[k] * pageY / uittreding - AForm1.PrintEllipse / 2);
                        }
                    }
                arial.Dispose(); myPen.Dispose(); penEllipse.Dispose();
                }
    
            void PrintGrid(Graphics g, int xPage, int yPage)
                {
                 // Two identical charts are drawn, one in each half of the page.
                 int i, freq=0;

                 Color gridColor = AFuncties.kleur(AForm1.PrintGridColor);
                 Pen myPen = new Pen(gridColor, AForm1.PrintGridThickness);
                 Pen myNulPen = new Pen(gridColor, AForm1.PrintGridThickness*2);

                 Font arial=new Font("Arial",10);

                 // yOff is 34/160 of the height. y, 14/42 or about a third of the height, is the
                 // chart's height. Vertical lines start yPage / 56 below yOff.
                 int yOff = yPage * 34 / 160, y = yPage * 14 / 42;

                 // Level rows are placed at (dB + 15) / 100 of y, so -10 dB lies at 5 % of the
                 // height and 85 dB at the bottom.
                 int lentehz=100;

                 // freq doubles from 125 while it is below 10000. That gives seven lines, i =
                 // 1..7, for 125, 250, 500, 1000, 2000, 4000 and 8000, at (2i - 1) / 28 of the
                 // width in each half. For 1000 a second line of double width is drawn over the
                 // first.
                 freq=125; i=1;
                 while (freq < 10000)
                    {
                     g.DrawLine(myPen, xPage * (i*2-1) / 28, yOff + yPage / 56, xPage * (i*2-1) / 28, yOff+ y);
                     g.DrawLine(myPen, xPage / 2 + xPage * (i*2-1) / 28, yOff + yPage / 56, xPage / 2 + xPage * (i*2-1) / 28, yOff + y);

                     if (freq == 1000)
                         {
                          g.DrawLine(myNulPen, xPage * (i*2 - 1) / 28, yOff + yPage / 56, xPage * (i*2 - 1) / 28, yOff + y);
                          g.DrawLine(myNulPen, xPage / 2 + xPage * (i * 2 - 1) / 28, yOff + yPage / 56, xPage / 2 + xPage * (i * 2 - 1) / 28, yOff + y);
                         }
                     i++; freq*=2;
                    }

                 freq=125; i=1;
                 while (freq < 10000)
                    {
                     // Each label starts xPage / 80 past (i - 1) / 14 of the width, which is left
                     // of its line at (2i - 1) / 28. Labels sit 20 units below the chart bottom.
                     g.DrawString(freq.ToString(), arial, Brushes.Black, xPage / 80 + xPage * (i - 1) / 14, yOff + y + 20);
                     g.DrawString(freq.ToString(), arial, Brushes.Black, xPage / 2 + xPage / 80 + xPage * (i - 1) / 14, yOff + y + 20);
                     i++; freq *= 2;
                    }

                 // Here freq only counts four passes, i = 3..6. They give dotted lines at 6/28 to
                 // 12/28, each halfway between two octave lines from 500 to 8000.
                 freq=125; i=3; myPen.DashStyle=System.Drawing.Drawing2D.DashStyle.Dot;
                 while (freq < 2000)
                    {
                     g.DrawLine(myPen, xPage * i * 2 / 28, yOff + yPage / 56, xPage * i * 2 / 28, yOff + y);
                     g.DrawLine(myPen, xPage / 2 + xPage * i * 2 / 28, yOff + yPage / 56, xPage / 2 + xPage * i * 2 / 28, yOff + y);
                     i++; freq *= 2;
                    }

                 arial.Dispose(); arial=new Font("Arial",9); myPen.DashStyle=System.Drawing.Drawing2D.DashStyle.Solid;
                 // Levels run from -10 to 85 in steps of 5, 20 rows in all, and higher levels lie
                 // lower. Labels go 8 units above each line, at x = 10 and at the half page. For
                 // yPage 1169, yOff = 248, y = 389, and 0 dB falls at 248 + 389 * 15 / 100 = 306.
                 int dB=-10; i=1;

                 while (dB < 90)
                    {
                     g.DrawString(dB.ToString(), arial, Brushes.Black, 10, yOff+ y * (dB + 15) / lentehz - 8);
                     g.DrawString(dB.ToString(), arial, Brushes.Black, xPage/2, yOff + y *(dB + 15)/ lentehz-8);

                     // Each line runs from 1/28 of the width to 1/28 short of the half, and
                     // likewise in the right half, so it meets the first and last vertical lines.
                     g.DrawLine(myPen, xPage / 28, yOff + y * (dB + 15) / lentehz, xPage / 2 - xPage / 28, yOff + y * (dB + 15) / lentehz);
                     g.DrawLine(myPen, xPage / 2 + xPage / 28, yOff + y * (dB + 15) / lentehz, xPage - xPage/28, yOff + y * (dB + 15) / lentehz);

                     // The 0 dB line is drawn again with the double-width pen.
                     if (dB == 0)
                          {
                           g.DrawLine(myNulPen, xPage / 28, yOff + y * (dB + 15) / lentehz, xPage / 2 - xPage / 28, yOff + y * (dB + 15) / lentehz);
                           g.DrawLine(myNulPen, xPage / 2 + xPage / 28, yOff + y * (dB + 15) / lentehz, xPage - xPage / 28, yOff + y * (dB + 15) / lentehz);
                          }

                     i++; dB += 5;
                    }

                 myPen.Dispose();
                 myNulPen.Dispose();
                 arial.Dispose();
                }

            void PrintTable(Graphics g, int xPage, int yPage)
                {
                 // Rows lie at n / 52 of the page height. The right, left and total columns start
                 // at a third of the width and are spaced yPage / 18 apart, which is 64 units for
                 // a page 1169 high.
                 int tableLeft = 20;
                 int tableBeginY = 52;

                 int tableStapY = yPage / 18;
                 int xLeft=xPage*10/30;

                 String DrawString;

                 Font tableFont = new Font("Arial", 14);
                 int y = yPage * 32 / tableBeginY;

                 // With a recording time, the detailed table is printed. Its heading is on row 31,
                 // the column headers on row 32, and seven rows from 33 to 39 each show right,
                 // left and total. Otherwise only four summary lines are printed, on rows 32 to
                 // 35.
                 if (AForm1.TotalTime > 0)
                     {
                      y = yPage * 31 / tableBeginY;
                      DrawString = "Meta data";
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);

                      tableFont.Dispose(); tableFont = new Font("Arial", 11);
                      y = yPage * 32 / tableBeginY;
                      DrawString = AForm1.StrRe;
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft, y);
                      DrawString = AForm1.StrLi;
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY, y);
                      DrawString = "Tot";
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY * 2, y);

                      DrawString = AForm1.StrMeandB;
                      y = yPage * 33 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      DrawString = AForm1.LossDbRe.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft, y);
                      DrawString = AForm1.LossDbLi.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY, y);
                      // Printing also stores each total in AForm1, not only draws it: the mean of
                      // the two sides for levels, rates and times, their sum for counts.
                      AForm1.LossDbTot = (AForm1.LossDbRe + AForm1.LossDbLi) / 2;
                      DrawString = AForm1.LossDbTot.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY * 2, y);

                      DrawString = AForm1.StrEmitted;
                      y = yPage * 34 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      DrawString = AForm1.EmittedRe.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft, y);
                      DrawString = AForm1.EmittedLi.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY, y);
                      AForm1.EmittedTot = AForm1.EmittedRe + AForm1.EmittedLi;
                      DrawString = AForm1.EmittedTot.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY * 2, y);

                      DrawString = AForm1.StrReactions;
                      y = yPage * 35 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      DrawString = AForm1.ReactionRe.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft, y);
                      DrawString = AForm1.ReactionLi.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY, y);
                      AForm1.ReactionTot = AForm1.ReactionRe + AForm1.ReactionLi;
                      DrawString = AForm1.ReactionTot.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY * 2, y);

                      DrawString = AForm1.StrError;
                      y = yPage * 36 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      DrawString = AForm1.ErrorRe.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft, y);
                      DrawString = AForm1.ErrorLi.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY, y);
                      AForm1.ErrorTot = AForm1.ErrorRe + AForm1.ErrorLi;
                      DrawString = AForm1.ErrorTot.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY * 2, y);

                      DrawString = AForm1.StrNoReaction;
                      y = yPage * 37 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      DrawString = AForm1.NoReactionRe.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft, y);
                      DrawString = AForm1.NoReactionLi.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY, y);
                      AForm1.NoReactionTot = AForm1.NoReactionRe + AForm1.NoReactionLi;
                      DrawString = AForm1.NoReactionTot.ToString();
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY * 2, y);

                      DrawString = AForm1.StrTrialsTone;
                      y = yPage * 38 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      // Stored in tenths, so 25 prints as 2.5 and 0 as 0.
                      DrawString = (AForm1.TrialsPerToneRe/10f).ToString("0.##");
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft, y);
                      DrawString = (AForm1.TrialsPerToneLi/10f).ToString("0.##");
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY, y);
                      AForm1.TrialsPerToneTot = (AForm1.TrialsPerToneRe + AForm1.TrialsPerToneLi)/2;
                      DrawString = (AForm1.TrialsPerToneTot / 10f).ToString("0.##");
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY * 2, y);

                      DrawString = AForm1.StrReactionTime;
                      y = yPage * 39 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      // Divided by 1000 for display, so 1234 prints as 1.23 and 640 as 0.64.
                      DrawString = (AForm1.MeanReactionTimeRe / 1000f).ToString("0.##");
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft, y);
                      DrawString = (AForm1.MeanReactionTimeLi / 1000f).ToString("0.##");
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY, y);
                      AForm1.MeanReactionTimeTot = (AForm1.MeanReactionTimeRe + AForm1.MeanReactionTimeLi) / 2;
                      DrawString = (AForm1.MeanReactionTimeTot / 1000f).ToString("0.##");
                      g.DrawString(DrawString, tableFont, Brushes.Black, xLeft + tableStapY * 2, y);
                     }
                 else
                     {
                      // The 14 pt font is released here, because this branch prints in 12 pt.
                      tableFont.Dispose(); tableFont = new Font("Arial", 12);

                      // MeanDecibelsReLiBepalen is called before MeanDecibelsRe and MeanDecibelsLi
                      // are read. This branch itself stores no totals.
                      AFuncties.MeanDecibelsReLiBepalen();

                      DrawString = AForm1.StrMeanDbRight + " " + AForm1.MeanDecibelsRe.ToString() + " dB";
                      y = yPage * 32 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      DrawString = AForm1.StrMeanDbLeft + " " + AForm1.MeanDecibelsLi.ToString()+" dB";
                      y = yPage * 33 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      // The overall figure is the mean of the two sides, computed here for
                      // printing only.
                      DrawString = AForm1.StrMeandB + "- " + ((AForm1.MeanDecibelsRe+AForm1.MeanDecibelsLi)/2).ToString() + " dB";
                      y = yPage * 34 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                      DrawString = AForm1.StrError + ": " + AForm1.GlobalErrorPercent.ToString();
                      y = yPage * 35 / tableBeginY;
                      g.DrawString(DrawString, tableFont, Brushes.Black, tableLeft, y);
                     }
                 // Releases whichever font the branch last created.
                 tableFont.Dispose();
                }

            void SettingsButton_MouseClick(object sender, MouseEventArgs e)
                {
                 if (e.Button == MouseButtons.Left)
                 {
                  // A new menu is built on every left click and released with the form. The
                  // underscore items have no handler and serve as separators. e.Y is within the
                  // button.
                  ContextMenuStrip drawBar = new ContextMenuStrip(components);

                  // Each item calls a handler below that changes one AForm1 print setting and
                  // repaints the preview.
                  drawBar.Items.Add(AForm1.StrGridColor, null, GridButton_Click);
                  drawBar.Items.Add("___________________________", null, null);

                  drawBar.Items.Add(AForm1.StrThicknessSignalPlus, null, SignalPlusButton_Click);
                  drawBar.Items.Add(AForm1.StrThicknessSignalMin, null, SignalMinButton_Click);
                  drawBar.Items.Add("___________________________", null, null);
                  drawBar.Items.Add(AForm1.StrThicknessGridPlus, null, GridPlusButton_Click);
                  drawBar.Items.Add(AForm1.StrThicknessGridMin, null, GridMinButton_Click);
                  drawBar.Items.Add("___________________________", null, null);
                  drawBar.Items.Add(AForm1.StrEllipseThicknessPlus, null, EllipsePlusButton_Click);
                  drawBar.Items.Add(AForm1.StrEllipseThicknessMin, null, EllipseMinButton_Click);
                  drawBar.Items.Add("___________________________", null, null);
                  drawBar.Items.Add(AForm1.StrEllipsePlus, null, EllipseLargePlusButton_Click);
                  drawBar.Items.Add(AForm1.StrEllipseMin, null, EllipseLargeMinButton_Click);

                  // The menu is placed relative to the form, at the button's left edge and 10
                  // units below the click point.
                  drawBar.Show(this, new Point(SettingsButton.Left, SettingsButton.Top + e.Y + 10));
                 }
                }
            
            void SignalPlusButton_Click(object sender, EventArgs e)
                {
                 // There is no upper limit here. Like every settings handler, it ends with
                 // Invalidate and Update, so the form repaints at once and APrintForm_Paint shows
                 // the new value.
                 AForm1.PrintSignalThickness++;
                 Invalidate(); Update();
                }

            void SignalMinButton_Click(object sender, EventArgs e)
                {
                 // The width is reduced only while it is above 2, so this step never takes it
                 // below 2.
                 if (AForm1.PrintSignalThickness>2) AForm1.PrintSignalThickness--;
                    Invalidate(); Update();
                }

            void GridPlusButton_Click(object sender, EventArgs e)
                {
                 AForm1.PrintGridThickness++;
                 Invalidate(); Update();
                }

            void GridMinButton_Click(object sender, EventArgs e)
                {
                 // The grid width is reduced only while it is above 1.
                 if (AForm1.PrintGridThickness>1) AForm1.PrintGridThickness--;
                 Invalidate(); Update();
                }

            void EllipsePlusButton_Click(object sender, EventArgs e)
                {
                 // The marker line width grows by 2.
                 AForm1.PrintEllipseThickness+=2;
                 Invalidate(); Update();
                }

            void EllipseMinButton_Click(object sender, EventArgs e)
                {
                 // It shrinks by 3, and only while above 4: from 10 it goes to 7, then 4, and then
                 // stays, while 5 drops to 2.
                 if (AForm1.PrintEllipseThickness>4) AForm1.PrintEllipseThickness-=3;
                 Invalidate(); Update();
                }

            void EllipseLargePlusButton_Click(object sender, EventArgs e)
                {
                 // The marker size grows by 2.
                 AForm1.PrintEllipse+=2;
                 Invalidate(); Update();
                }

            void EllipseLargeMinButton_Click(object sender, EventArgs e)
                {
                 // Marker size uses the same steps: the default 12 goes to 9, 6, 3 and then stays.
                 if (AForm1.PrintEllipse>4) AForm1.PrintEllipse-=3;
                 Invalidate(); Update();
                }

            void DefaultButton_Click(object sender, EventArgs e)
                {
                 // Only Yes restores the defaults; the preview is repainted either way.
                 if(MessageBox.Show(AForm1.StrResetDefault,"Reset ?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                     {
                      AForm1.PrintSignalThickness=6;
                      AForm1.PrintGridColor=65280;
                      AForm1.PrintGridThickness=1;
                      AForm1.PrintEllipse=12;
                      AForm1.PrintEllipseThickness=4;
                     }
                 Invalidate(); Update();
                }

            void GridButton_Click(object sender, EventArgs e)
                {
                 // The stored value is passed to Color.FromArgb as it is, so the dialog opens at
                 // the value's red, green and blue bytes.
                 colorDialog1.Color = Color.FromArgb(AForm1.PrintGridColor);
                 if (colorDialog1.ShowDialog() == DialogResult.OK)
                     {
                      int R = colorDialog1.Color.R;
                      int G = colorDialog1.Color.G;
                      int B = colorDialog1.Color.B;
                      // Packs the chosen colour as R * 65536 + G * 256 + B: R = 1, G = 2, B = 3
                      // gives 66051. This packing never yields a negative value.
                      AForm1.PrintGridColor=(R<<16)+(G<<8)+(B);
                     }
                 // Runs after OK and Cancel alike, and changes only a stored value that is
                 // negative.
                 AForm1.PrintGridColor = Math.Abs(AForm1.PrintGridColor);
                 Invalidate(); Update();
                }

            void RefreshButton_Click(object sender, EventArgs e)
                {
                 // Forces the same immediate repaint that the settings handlers use.
                 Invalidate(); Update();
                }

            /// <summary>
            /// The preview is drawn anew into the picture box's image on each form paint, so
            /// everything must be redrawn here.
            /// </summary>
            private void APrintForm_Paint(object sender, PaintEventArgs e)
                {
                 int i;
                 // The picture box is stretched over the whole panel each time, so the preview
                 // fills the panel at any size.
                 pictureBox1.Left = 0; pictureBox1.Top = 0;
                 pictureBox1.Width = panel1.Width; pictureBox1.Height = panel1.Height;

                 // Drawn into the picture box's own image, which it repaints from when it is uncovered.
                 Image old = pictureBox1.Image;
                 pictureBox1.Image = new Bitmap(panel1.Width, panel1.Height);
                 // The old image is disposed only after the new one is assigned, so the box never
                 // holds a disposed image.
                 if (old != null) old.Dispose();
                 Graphics g = Graphics.FromImage(pictureBox1.Image);

                 // The image is cleared to the panel's colour before drawing.
                 Color setColor = panel1.BackColor;
                 SolidBrush myBrush = new SolidBrush(setColor);
                 Rectangle rect = new Rectangle(0, 0, panel1.Width, panel1.Height);
                 g.FillRectangle(myBrush, rect); myBrush.Dispose();

                 // The preview grid uses the stored grid colour and width, as PrintGrid does, so
                 // it matches the print.
                 Color gridColor = AFuncties.kleur(AForm1.PrintGridColor);
                 Pen myPen = new Pen(gridColor, AForm1.PrintGridThickness);

                 // The three horizontal lines lie at H / 6 + (H - 2) * i / 3; for a panel 208 high
                 // they fall at 34, 102 and 171.
                 for (i = 0; i < 3; i++)
                     {
                      g.DrawLine(myPen, 0, panel1.Height / 6 + (panel1.Height-2) * i / 3, panel1.Width, panel1.Height / 6 + (panel1.Height-2) * i / 3);
                     }

                 // The nine vertical lines lie at W / 10 + W * i / 9; for a width of 561 they
                 // start at 56 and are about 62 apart.
                 for (i = 0; i < 9; i++)
                     {
                      g.DrawLine(myPen, panel1.Width / 10 + panel1.Width *i / 9, 0, panel1.Width/10 + panel1.Width * i / 9, panel1.Height);
                     }

                 // Each entry 0..8 picks one of three rows, since Next(3) returns 0, 1 or 2. A new
                 // Random on every paint gives a different sample curve each time.
                 int[] randint = new int[10];
                 System.Random rand = new System.Random();

                 for (i = 0; i < 9; i++)
                     {
                      randint[i] = rand.Next(3);
                     }

                 Pen mySigPen = new Pen(Color.Red, AForm1.PrintSignalThickness);
                 Pen myEllipsePen=new Pen(Color.Black,AForm1.PrintEllipseThickness);

                 // Points 0 to 3 are joined in red to the next point and get a circle at their
                 // start. A point's y is H / 6 + H * r / 3, close to horizontal line r.
                 for (i = 0; i < 4; i++)
                     {
                      g.DrawLine(mySigPen, panel1.Width / 10 + panel1.Width * i / 9, panel1.Height / 6 + panel1.Height * randint[i] / 3, panel1.Width / 10 + panel1.Width * (i + 1) / 9, panel1.Height / 6 + panel1.Height * randint[i + 1] / 3);
                      g.DrawEllipse(myEllipsePen, panel1.Width / 10-AForm1.PrintEllipse/2 + panel1.Width * i / 9, panel1.Height / 6-AForm1.PrintEllipse/2 + panel1.Height * randint[i] / 3, AForm1.PrintEllipse, AForm1.PrintEllipse);

                     }

                 mySigPen.Dispose();
                 mySigPen = new Pen(Color.Blue, AForm1.PrintSignalThickness);

                 // Points 4 to 7 use blue lines and X markers, like the printed LL curve. Point 8
                 // ends the last line and gets no marker.
                 for (i = 4; i < 8; i++)
                     {
                      g.DrawLine(mySigPen, panel1.Width / 10 + panel1.Width * i / 9, panel1.Height / 6 + panel1.Height * randint[i] / 3, panel1.Width / 10 + panel1.Width * (i + 1) / 9, panel1.Height / 6 + panel1.Height * randint[i + 1] / 3);
                      g.DrawLine(myEllipsePen, panel1.Width / 10 - AForm1.PrintEllipse / 2 + panel1.Width * i / 9, panel1.Height / 6 - AForm1.PrintEllipse / 2 + panel1.Height * randint[i] / 3, panel1.Width / 10 + AForm1.PrintEllipse / 2 + panel1.Width * i / 9, panel1.Height / 6 + AForm1.PrintEllipse / 2 + panel1.Height * randint[i] / 3);
                      g.DrawLine(myEllipsePen, panel1.Width / 10 - AForm1.PrintEllipse / 2 + panel1.Width * i / 9, panel1.Height / 6 + AForm1.PrintEllipse / 2 + panel1.Height * randint[i] / 3, panel1.Width / 10 + AForm1.PrintEllipse / 2 + panel1.Width * i / 9, panel1.Height / 6 - AForm1.PrintEllipse / 2 + panel1.Height * randint[i] / 3);
                     }

                 // Pens and the image's Graphics are released, and the drawing stays in the
                 // picture box's bitmap.
                 myPen.Dispose(); mySigPen.Dispose(); myEllipsePen.Dispose();
                 g.Dispose();
                }
        }
    }
