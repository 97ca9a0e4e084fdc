/*
 * Exports the current audiogram record to a password-protected PDF and lets the user tune how the
 * chart is drawn. The constructor and comboBox3_SelectedIndexChanged build a suggested file name
 * from the record file name and the patient name, following the naming choice kept in
 * AForm1.PDFIndex. StartButton_Click attaches a SecurityManager to a new Document and calls
 * PrintPDF, which draws one page: header, patient data, statistics, footer, two grids, and the
 * right-ear and left-ear curves. It then writes the file and opens it. The settings handlers
 * change thickness, marker and colour values shared through AForm1 and repaint, and APDFForm_Paint
 * redraws a small random preview that uses those values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using dbAutoTrack.PDFWriter;
using dbAutoTrack.PDFWriter.Graphics;

namespace Aud {
	/// <summary>
	/// Summary description for APDFForm.
	/// </summary>
	public class APDFForm:Form {
		private System.Windows.Forms.Button QuitButton;
		private System.Windows.Forms.Button StartButton;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.TextBox textBox2;
		private System.Windows.Forms.Label PassWordLabel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.ComboBox comboBox3;
		private PictureBox pictureBox1;
		private System.Windows.Forms.Button DefaultButton;
		private System.Windows.Forms.Button SettingsButton;
		private Button RefreshButton;
		/// <summary>
		/// Holds toolTip1 and every ContextMenuStrip built in SettingsButton_MouseClick, so Dispose
		/// releases them together.
		/// </summary>
		private System.ComponentModel.IContainer components=null;
		
		public APDFForm() {
			InitializeComponent();
			string filenamePDF,filenamePat,filenameDos;
			FileInfo fi=new FileInfo(AForm1.AudFileName);
			// Name without the directory part, so a record file "rec.adf" gives "rec.pdf".
			filenamePDF=fi.Name;
			// Replace is case sensitive, so both spellings of the extension are swapped; a
			// mixed-case one such as ".Adf" is left as it is.
			filenamePDF=filenamePDF.Replace(".adf", ".pdf").Replace(".ADF", ".pdf");
			filenamePat=(AForm1.PatientName.Trim())+"_"+(AForm1.PatientFirstName.Trim())+".pdf";
			filenamePat=filenamePat.Replace("/", "_");
			// The record-based name is appended directly after the first name with no separator,
			// so names "N" and "F" with record "rec.adf" give "N_Frec.pdf".
			filenameDos=(AForm1.PatientName.Trim())+"_"+(AForm1.PatientFirstName.Trim())+filenamePDF;
			// Only "/" is replaced.
			filenameDos=filenameDos.Replace("/", "_");
			textBox1.Text=filenamePDF;
			// The designer items are replaced by localized strings, and their order must match the
			// index checks below: 0 is the record-based name, 1 the patient-based name and 2 both
			// combined.
			comboBox3.Items.Clear();
			comboBox3.Items.Add(AForm1.S840);
			comboBox3.Items.Add(AForm1.S841);
			comboBox3.Items.Add(AForm1.S842);
			// A stored index outside -1..2 makes SelectedIndex throw ArgumentOutOfRangeException.
			// With -1 no branch below runs, so textBox1 keeps the record-based name set above.
			comboBox3.SelectedIndex=AForm1.PDFIndex;
			if(comboBox3.SelectedIndex==0) textBox1.Text=filenamePDF;
			if (comboBox3.SelectedIndex==1) textBox1.Text=filenamePat;
			if (comboBox3.SelectedIndex==2) textBox1.Text=filenameDos;

			// Form and button colours come from the colour settings held in AForm1, so every form
			// of the program shares one scheme.
			this.BackColor=AFuncties.kleur(AForm1.FondColor);
			Color kleur=AFuncties.kleur(AForm1.IconColor);
			StartButton.BackColor=kleur;
			QuitButton.BackColor=kleur;
			SettingsButton.BackColor=kleur;
			DefaultButton.BackColor=kleur;
			RefreshButton.BackColor=kleur;

			// Localized captions from AForm1 replace the English designer texts.
			SettingsButton.Text=AForm1.StrConfiguration;
			DefaultButton.Text=AForm1.StrDefault;
			RefreshButton.Text=AForm1.StrRefresh;
			StartButton.Text=AForm1.StrStart;
			toolTip1.SetToolTip(this.QuitButton, AForm1.S70);
			QuitButton.Text=AForm1.S70;
		}

		// Clean up any resources being used.
		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(APDFForm));
			this.QuitButton = new System.Windows.Forms.Button();
			this.StartButton = new System.Windows.Forms.Button();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.panel1 = new System.Windows.Forms.Panel();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.textBox2 = new System.Windows.Forms.TextBox();
			this.PassWordLabel = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.RefreshButton = new System.Windows.Forms.Button();
			this.comboBox3 = new System.Windows.Forms.ComboBox();
			this.DefaultButton = new System.Windows.Forms.Button();
			this.SettingsButton = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// QuitButton
			// 
			this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
			this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.QuitButton.Location = new System.Drawing.Point(35, 313);
			this.QuitButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(207, 60);
			this.QuitButton.TabIndex = 0;
			this.QuitButton.Text = "Quit";
			this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.QuitButton.UseVisualStyleBackColor = true;
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			// 
			// StartButton
			// 
			this.StartButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.StartButton.Location = new System.Drawing.Point(34, 245);
			this.StartButton.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.StartButton.Name = "StartButton";
			this.StartButton.Size = new System.Drawing.Size(207, 60);
			this.StartButton.TabIndex = 1;
			this.StartButton.Text = "&Start";
			this.StartButton.UseVisualStyleBackColor = true;
			this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Location = new System.Drawing.Point(247, 115);
			this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(402, 258);
			this.panel1.TabIndex = 3;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(115, 41);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(100, 50);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(34, 393);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(615, 10);
			this.progressBar1.Step = 1;
			this.progressBar1.TabIndex = 10;
			this.progressBar1.Visible = false;
			// 
			// textBox1
			// 
			this.textBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox1.Location = new System.Drawing.Point(170, 19);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(479, 28);
			this.textBox1.TabIndex = 11;
			// 
			// textBox2
			// 
			this.textBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBox2.Location = new System.Drawing.Point(170, 67);
			this.textBox2.Name = "textBox2";
			this.textBox2.Size = new System.Drawing.Size(244, 30);
			this.textBox2.TabIndex = 12;
			// 
			// PassWordLabel
			// 
			this.PassWordLabel.AutoSize = true;
			this.PassWordLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PassWordLabel.Location = new System.Drawing.Point(29, 67);
			this.PassWordLabel.Name = "PassWordLabel";
			this.PassWordLabel.Size = new System.Drawing.Size(104, 25);
			this.PassWordLabel.TabIndex = 13;
			this.PassWordLabel.Text = "Password:";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(29, 22);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(135, 25);
			this.label3.TabIndex = 14;
			this.label3.Text = "PDF filename:";
			// 
			// RefreshButton
			// 
			this.RefreshButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.RefreshButton.Image = ((System.Drawing.Image)(resources.GetObject("RefreshButton.Image")));
			this.RefreshButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.RefreshButton.Location = new System.Drawing.Point(247, 378);
			this.RefreshButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.RefreshButton.Name = "RefreshButton";
			this.RefreshButton.Size = new System.Drawing.Size(44, 25);
			this.RefreshButton.TabIndex = 63;
			this.RefreshButton.Text = "Refresh";
			this.toolTip1.SetToolTip(this.RefreshButton, "refresh");
			this.RefreshButton.UseVisualStyleBackColor = true;
			this.RefreshButton.Visible = false;
			this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
			// 
			// comboBox3
			// 
			this.comboBox3.FormattingEnabled = true;
			this.comboBox3.Items.AddRange(new object[] {
            "Date+Time",
            "Name+Firstname",
            "Both"});
			this.comboBox3.Location = new System.Drawing.Point(485, 67);
			this.comboBox3.Name = "comboBox3";
			this.comboBox3.Size = new System.Drawing.Size(164, 28);
			this.comboBox3.TabIndex = 24;
			this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
			// 
			// DefaultButton
			// 
			this.DefaultButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.DefaultButton.Location = new System.Drawing.Point(35, 183);
			this.DefaultButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.DefaultButton.Name = "DefaultButton";
			this.DefaultButton.Size = new System.Drawing.Size(207, 56);
			this.DefaultButton.TabIndex = 62;
			this.DefaultButton.Text = "Default";
			this.DefaultButton.UseVisualStyleBackColor = true;
			this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
			// 
			// SettingsButton
			// 
			this.SettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SettingsButton.Location = new System.Drawing.Point(35, 123);
			this.SettingsButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.SettingsButton.Name = "SettingsButton";
			this.SettingsButton.Size = new System.Drawing.Size(207, 56);
			this.SettingsButton.TabIndex = 61;
			this.SettingsButton.Text = "Settings";
			this.SettingsButton.UseVisualStyleBackColor = true;
			this.SettingsButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SettingsButton_MouseClick);
			// 
			// APDFForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(672, 413);
			this.ControlBox = false;
			this.Controls.Add(this.RefreshButton);
			this.Controls.Add(this.DefaultButton);
			this.Controls.Add(this.SettingsButton);
			this.Controls.Add(this.comboBox3);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.PassWordLabel);
			this.Controls.Add(this.textBox2);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.StartButton);
			this.Controls.Add(this.QuitButton);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.Name = "APDFForm";
			this.Text = "      PDF Audiometrie";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.APDFForm_Paint);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void QuitButton_Click(object sender, System.EventArgs e) {
			this.Close();
		}

		/// <summary>
		/// Every position is a fraction of the page size (dX=2000, dY=3000). For example, row
		/// dY*4/48 is y=250, and each following patient row adds 62.5. The page is added to doc at
		/// the end, and the caller writes it out. The Tot values are also stored back into AForm1,
		/// so printing changes that shared state.
		/// </summary>
		private void PrintPDF(Document doc, int mode) {
			int i;
			
			float dX,dY,dY1;
			float offset=0;
			string s1;

			Page page=new Page(2000,3000);
			PDFGraphics pf = page.Graphics;

			Font fo=new Font("Arial",12);
			PDFFont fo14=new PDFFont(fo,true); 

			dX=page.Width;
			dY=page.Height;
			// Column positions of the statistics table are 600 for right, about 766.7 for left and
			// about 933.3 for the total.
			float max=dX*9/30;
			float step=dX/12;
			
			DateTime dt=System.DateTime.Now;
			AFuncties.MeanDecibelsReLiBepalen();
			float xOffset=20;
			// Divisor for the statistics rows, so row 28 sits at 1750 and each row below adds
			// 62.5. It is reassigned to 62 later for the curve scale.
			int y=48;

			pf.DrawString(dX*2/3,dY/48,dt.ToString(),fo14,36);
			pf.DrawString(dX/3,dY/20,AForm1.S406,fo14,72);
			pf.DrawString(20,dY*4/48,AForm1.S400,fo14,36);
			pf.DrawString(20,dY*5/48,AForm1.S401,fo14,36);
			pf.DrawString(20,dY*6/48,AForm1.S402,fo14,36);
			pf.DrawString(20,dY*7/48,AForm1.S403,fo14,36);
			
			pf.DrawString(dX/3,dY*4/48,AForm1.PatientName.Trim(),fo14,36);
			pf.DrawString(dX/3,dY*5/48,AForm1.PatientFirstName.Trim(),fo14,36);
			pf.DrawString(dX/3,dY*6/48,AForm1.PatientBirthDate,fo14,36);
			pf.DrawString(dX/3,dY*7/48,AForm1.PatientDossier,fo14,36);

			string S1=AForm1.StrRecordingDate+": "+AForm1.RecordDate.ToString();
			pf.DrawString(20,dY*8/48,S1,fo14,36);


			// A TotalTime above zero prints the recording time here and the full statistics table
			// below. Exactly zero prints the mean-dB summary instead, and a negative value prints
			// neither block.
			if (AForm1.TotalTime>0) {
				pf.DrawString(20,dY*9/48,AForm1.StrRecordingTime,fo14,36);
				// TotalTime is in milliseconds, printed as "12 min 34 sec".
				string S=AFuncties.TimeText(AForm1.TotalTime);
				pf.DrawString(dX/3,dY*9/48,S,fo14,36);			
			}

			// Chart headings over the left half (x about 444) and the right half (x about 1444),
			// at y=656.25, just above the grid top.
			pf.DrawString(dX*2/9,dY*35/160,AForm1.S290,fo14,40);
			pf.DrawString(dX*13/18,dY*35/160,AForm1.S300,fo14,40);

			if (AForm1.TotalTime>0) {			
				offset=dY*28/y;
				s1="Meta data";
				pf.DrawString(xOffset,offset,s1,fo14,48);

				offset=dY*29/y;
				s1=AForm1.StrRe;
				pf.DrawString(max,offset,s1,fo14,36);       
				s1=AForm1.StrLi;          
				pf.DrawString(max+step,offset,s1,fo14,36);	
				s1="Tot";          
				pf.DrawString(max+step*2,offset,s1,fo14,36);	

				s1=AForm1.StrMeandB;          
				offset=dY*30/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);	
				s1=AForm1.LossDbRe.ToString();          
				pf.DrawString(max,offset,s1,fo14,36);	
				s1=AForm1.LossDbLi.ToString();          
				pf.DrawString(max+step,offset,s1,fo14,36);
				// Loss, trials-per-tone and reaction-time totals are the average of both ears,
				// while the emitted, reaction, error and no-reaction totals are sums.
				AForm1.LossDbTot=(AForm1.LossDbRe+AForm1.LossDbLi)/2;
				s1=AForm1.LossDbTot.ToString();          
				pf.DrawString(max+step*2,offset,s1,fo14,36);	
				

				s1=AForm1.StrEmitted;          
				offset=dY*31/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);	
				s1=AForm1.EmittedRe.ToString();          
				pf.DrawString(max,offset,s1,fo14,36);	
				s1=AForm1.EmittedLi.ToString();          
				pf.DrawString(max+step,offset,s1,fo14,36);
				AForm1.EmittedTot=AForm1.EmittedRe+AForm1.EmittedLi;
				s1=AForm1.EmittedTot.ToString();          
				pf.DrawString(max+step*2,offset,s1,fo14,36);	
	

				s1=AForm1.StrReactions;          
				offset=dY*32/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);	
				s1=AForm1.ReactionRe.ToString();          
				pf.DrawString(max,offset,s1,fo14,36);	
				s1=AForm1.ReactionLi.ToString();          
				pf.DrawString(max+step,offset,s1,fo14,36);
				AForm1.ReactionTot=AForm1.ReactionRe+AForm1.ReactionLi;
				s1=AForm1.ReactionTot.ToString();          
				pf.DrawString(max+step*2,offset,s1,fo14,36);				

				
				s1=AForm1.StrError;          
				offset=dY*33/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);	
				s1=AForm1.ErrorRe.ToString();          
				pf.DrawString(max,offset,s1,fo14,36);	
				s1=AForm1.ErrorLi.ToString();          
				pf.DrawString(max+step,offset,s1,fo14,36);
				AForm1.ErrorTot=AForm1.ErrorRe+AForm1.ErrorLi;
				s1=AForm1.ErrorTot.ToString();          
				pf.DrawString(max+step*2,offset,s1,fo14,36);

				s1=AForm1.StrNoReaction;          
				offset=dY*34/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);	
				s1=AForm1.NoReactionRe.ToString();          
				pf.DrawString(max,offset,s1,fo14,36);	
				s1=AForm1.NoReactionLi.ToString();          
				pf.DrawString(max+step,offset,s1,fo14,36);
				AForm1.NoReactionTot=AForm1.NoReactionRe+AForm1.NoReactionLi;
				s1=AForm1.NoReactionTot.ToString();          
				pf.DrawString(max+step*2,offset,s1,fo14,36);
				
				s1=AForm1.StrTrialsTone;          
				offset=dY*35/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);	
				// Divided by 10 before printing, so 35 prints as "3.5" and 0 as "0".
				s1=(AForm1.TrialsPerToneRe/10F).ToString("0.##");          
				pf.DrawString(max,offset,s1,fo14,36);	
				s1=(AForm1.TrialsPerToneLi/10F).ToString("0.##");          
				pf.DrawString(max+step,offset,s1,fo14,36);
				AForm1.TrialsPerToneTot=(AForm1.TrialsPerToneRe+AForm1.TrialsPerToneLi)/2;
				s1=(AForm1.TrialsPerToneTot/10F).ToString("0.##");          
				pf.DrawString(max+step*2,offset,s1,fo14,36);
				
				s1=AForm1.StrReactionTime;          
				offset=dY*36/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);	
				// Divided by 1000 before printing, so 2340 prints as "2.34" and 640 as "0.64".
				s1=(AForm1.MeanReactionTimeRe/1000F).ToString("0.##");          
				pf.DrawString(max,offset,s1,fo14,36);	
				s1=(AForm1.MeanReactionTimeLi/1000F).ToString("0.##");          
				pf.DrawString(max+step,offset,s1,fo14,36);
				AForm1.MeanReactionTimeTot=(AForm1.MeanReactionTimeRe+AForm1.MeanReactionTimeLi)/2;
				s1=(AForm1.MeanReactionTimeTot/1000F).ToString("0.##");          
				pf.DrawString(max+step*2,offset,s1,fo14,36);								
			}

			// These lines reuse rows 32 to 35 of the statistics table, since only one of the two
			// blocks is ever drawn.
			if (AForm1.TotalTime==0) {
				AFuncties.MeanDecibelsReLiBepalen();

				s1=AForm1.StrMeanDbRight+" "+AForm1.MeanDecibelsRe.ToString()+" dB";          
				offset=dY*32/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);
				s1=AForm1.StrMeanDbLeft+" "+AForm1.MeanDecibelsLi.ToString()+" dB";          
				offset=dY*33/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);
				s1=AForm1.StrMeandB+"- "+((AForm1.MeanDecibelsRe+AForm1.MeanDecibelsLi)/2).ToString()+" dB";          
				offset=dY*34/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);
				s1=AForm1.StrError+": "+AForm1.GlobalErrorPercent.ToString();          
				offset=dY*35/y;
				pf.DrawString(xOffset,offset,s1,fo14,36);
			}

			
			
			
			//voetnoot
			dY1=dY*1/160;
			string s2,s3,s4,s5,s6,s7;
			s2="";s3="";s4="";s5="";s6="";s7="";
			// TAAL picks one of five footer string sets. Any other value leaves all six lines
			// blank, but they are still drawn.
			switch(AForm1.TAAL) {
				case 1:
					s2=AForm1.SG9;
					s3=AForm1.SG10;
					s4=AForm1.SG11;
					s5=AForm1.SG12;
					s6=AForm1.SG13;
					s7=AForm1.SG14;
					break;
				
				case 2:
					s2=AForm1.DG9;
					s3=AForm1.DG10;
					s4=AForm1.DG11;
					s5=AForm1.DG12;
					s6=AForm1.DG13;
					s7=AForm1.DG14;
					break;
				
				case 3:
					s2=AForm1.EG9;
					s3=AForm1.EG10;
					s4=AForm1.EG11;
					s5=AForm1.EG12;
					s6=AForm1.EG13;
					s7=AForm1.EG14;
					break;
				
				case 4:
					s2=AForm1.FG9;
					s3=AForm1.FG10;
					s4=AForm1.FG11;
					s5=AForm1.FG12;
					s6=AForm1.FG13;
					s7=AForm1.FG14;
					break;
				
				case 5:
					s2=AForm1.ESG9;
					s3=AForm1.ESG10;
					s4=AForm1.ESG11;
					s5=AForm1.ESG12;
					s6=AForm1.ESG13;
					s7=AForm1.ESG14;
					break;

			}

			// The small dY1=18.75 nudges pull the footer lines together. The heading lands at
			// 2418.75, then s2 to s7 sit at 2512.5, 2568.75, 2625, 2681.25, 2737.5 and 2793.75,
			// which is 56.25 apart instead of 75.
			pf.DrawString(xOffset,dY*32/40+dY1,AForm1.S731,fo14,48);
			pf.DrawString(xOffset,dY*33/40+dY1*2,s2,fo14,36);
			pf.DrawString(xOffset,dY*34/40+dY1*1,s3,fo14,36);
			pf.DrawString(xOffset,dY*35/40,s4,fo14,36);
			pf.DrawString(xOffset,dY*36/40-dY1*1,s5,fo14,36);
			pf.DrawString(xOffset,dY*37/40-dY1*2,s6,fo14,36);
			pf.DrawString(xOffset,dY*38/40-dY1*3,s7,fo14,36);

			// Last footer line at y=2925, the same height as the text printed to its right.
			s1=AForm1.S750+" "+AForm1.SG15;
			pf.DrawString(xOffset,dY*39/40,s1,fo14,32);
			pf.DrawString(dX*4/5,dY*39/40,"WEB  http://www.vendor.example",fo14,22);


			//net
			RGBColor rgb=new RGBColor(Color.FromArgb(AForm1.PDFGridColor));
			float DikLijn=AForm1.PDFGridThickness;
			// net (637.5) is the grid top reference and net1 (1350) the space kept below it. The
			// vertical lines therefore run from 687.5 down to about 1604.5.
			float net=dY*34/160;
			float net1=dY*72/160;
			i=125;
			// The loop runs for i=125, 250, 500, 1000, 2000, 4000 and 8000, which is seven solid
			// lines per half. They sit at odd multiples of dX/28 (71.4, 214.3 ... 928.6), with the
			// right chart shifted by dX/2=1000. Each label sits about 21 units left of its line.
			for (int loop=1;i<10000;loop++) {
				//tekst onder
				pf.DrawString((dX/40)+dX*(loop-1)/14,dY-net1,i.ToString(),fo14,28);
				pf.DrawString((dX/2)+(dX/40)+dX*(loop-1)/14,dY-net1,i.ToString(),fo14,28);
				
				// The 1000 line (loop 4) is drawn at double thickness, and the width is restored
				// before the next line.
				if (i==1000) DikLijn=DikLijn*2;
				pf.DrawLine(dX/28*(loop*2-1),net+(dY/60),dX/28*(loop*2-1),dY-(net1+(dY/66)),DikLijn,LineStyle.Solid, rgb);
				pf.DrawLine(dX/2+(dX/28*(loop*2-1)),net+(dY/60),dX/2+(dX/28*(loop*2-1)),dY-(net1+(dY/66)),DikLijn,LineStyle.Solid, rgb);
				if (i==1000) DikLijn=DikLijn/2;
				i=(i*2);
			}

			i=125;
			// i takes 125, 250, 500 and 1000 while loop runs 3..6. That places four extra lines at
			// even multiples of dX/28 (428.6, 571.4, 714.3, 857.1), halfway between the solid
			// lines from 250 up. They are dotted on the left chart and dashed on the right.
			for (int  loop=3;i<2000;loop++) {	
				pf.DrawLine(dX*(loop*2)/28,net+(dY/60),dX*(loop*2)/28,dY-(net1+(dY/66)),DikLijn,LineStyle.Dot,rgb);
				pf.DrawLine(dX/2+dX*(loop*2)/28,net+(dY/60),dX/2+dX*(loop*2)/28,dY-(net1+(dY/66)),DikLijn,LineStyle.Dash,rgb);
				i=(i*2);
			}

			i=-10;
			// Twenty horizontal rows labelled -10 to 85 in steps of 5, each dY/62 (about 48.4)
			// apart. Row 20 lands at about 1605, matching the bottom of the vertical lines.
			for (int loop=1;i<90;loop++) {
				pf.DrawString(10,net+10+dY*loop/62,i.ToString(),fo14,28);
				pf.DrawString(dX/2,net+10+dY*loop/62,i.ToString(),fo14,28);

				pf.DrawLine(dX/28,net+dY*loop/62,(dX/2)-(dX/28),net+dY*loop/62,DikLijn,LineStyle.Solid, rgb);
				pf.DrawLine((dX/2)+(dX/28),net+dY*loop/62,dX-dX/28,net+dY*loop/62,DikLijn,LineStyle.Solid, rgb);
				// The 0 row (loop 3) is drawn again at double thickness on top of the normal line.
				if (i==0) {
					pf.DrawLine(dX/28,net+dY*loop/62,(dX/2)-(dX/28),net+dY*loop/62,DikLijn*2,LineStyle.Solid, rgb);
					pf.DrawLine((dX/2)+(dX/28),net+dY*loop/62,dX-dX/28,net+dY*loop/62,DikLijn*2,LineStyle.Solid, rgb);
				}
				i=i+5;
			}
			
			// AV curve
			
			float Sthickness=AForm1.PDFSignalThickness;
			RGBColor re=new RGBColor(Color.Red);
			RGBColor st=new RGBColor(Color.FromArgb(0,0,0));
			int first=0;
			int x;
			// Finds the first index 0..12 whose value lies in 1..1254, giving 13 when none does.
			// Index 0 is then bumped to 1, so index 0 is never plotted.
			for(x=0;x<13;x++) {
				if ((AForm1.RL[x]>0)&(AForm1.RL[x]<1255)) break;
			}
			// With the divisor 62 a value k plots at net+k*dY/62, the same height as grid row k,
			// so value 3 lands on the 0 row. Index x plots at x*dX/28, so odd indices 1, 3 ... 13
			// fall on the 125 ... 8000 lines.
			y=62;
			first=x;
			if (first==0) first=1;
			// last holds the previous valid point, so values outside range are bridged by a single
			// segment. Valid indices 1, 3 and 4 give segments 1-3 and 3-4.
			int last=first;
			//Re- line
			for(x=first+1;x<14;x++) {
				if ((AForm1.RL[x]>0)&(AForm1.RL[x]<1255)) {
					pf.DrawLine(last*dX/28,net+AForm1.RL[last]*dY/y,x*dX/28,net+AForm1.RL[x]*dY/y,Sthickness,LineStyle.Solid, re);
					last=x;
				}
			}
			for(x=first;x<14;x++) {
				if ((AForm1.RL[x]>0)&(AForm1.RL[x]<1255)) {
					// Open circles centred on each right-ear point. With PDFEllipse 12 the box is
					// 32 wide and offset by 16, and with PDFEllipseThickness 12 the outline width
					// is 8.
					pf.DrawEllipse(x*dX/28-AForm1.PDFEllipse*4/3,net+AForm1.RL[x]*dY/y-AForm1.PDFEllipse*4/3,AForm1.PDFEllipse*8/3,AForm1.PDFEllipse*8/3,AForm1.PDFEllipseThickness*2/3,LineStyle.Solid,PDFColor.Black,PDFColor.White,GraphicsMode.FillAndDraw);
				}
			}	

			//Li -line
			re=new RGBColor(Color.Blue);
			for(x=0;x<13;x++) {
				if ((AForm1.LL[x]>0)&(AForm1.LL[x]<1255)) break;
			}
			first=x;
			if (first==0) first=1;
			last=first;
			for(x=first+1;x<14;x++) {
				if ((AForm1.LL[x]>0)&(AForm1.LL[x]<1255)) {
					pf.DrawLine(dX/2+last*dX/28,net+AForm1.LL[last]*dY/y,dX/2+x*dX/28,net+AForm1.LL[x]*dY/y,Sthickness,LineStyle.Solid, re);
					last=x;
				}
			}
			for(x=first;x<14;x++) {
				if ((AForm1.LL[x]>0)&(AForm1.LL[x]<1255)) {
					pf.DrawLine(dX/2+(x*dX/28-AForm1.PDFEllipse*3/2),net+AForm1.LL[x]*dY/y-AForm1.PDFEllipse*3/2,dX/2+(x*dX/28+AForm1.PDFEllipse*3/2),net+AForm1.LL[x]*dY/y+AForm1.PDFEllipse*3/2,AForm1.PDFEllipseThickness*2/3,LineStyle.Solid,st);
					pf.DrawLine(dX/2+(x*dX/28-AForm1.PDFEllipse*3/2),net+AForm1.LL[x]*dY/y+AForm1.PDFEllipse*3/2,dX/2+(x*dX/28+AForm1.PDFEllipse*3/2),net+AForm1.LL[x]*dY/y-AForm1.PDFEllipse*3/2,AForm1.PDFEllipseThickness*2/3,LineStyle.Solid,st);
				}
			}	



			doc.Pages.Add(page);
		}

		/// <summary>
		/// Recomputes the same three names as the constructor, so any manual edit in textBox1 is
		/// overwritten. The choice is stored in AForm1.PDFIndex, and the next opening of the form
		/// preselects it.
		/// </summary>
		private void comboBox3_SelectedIndexChanged(object sender, System.EventArgs e) {
			string filenamePDF,filenamePat,filenameDos;
			FileInfo fi=new FileInfo(AForm1.AudFileName);
			filenamePDF=fi.Name;
			filenamePDF=filenamePDF.Replace(".adf", ".pdf").Replace(".ADF", ".pdf");
			filenamePat=(AForm1.PatientName.Trim())+"_"+(AForm1.PatientFirstName.Trim())+".pdf";
			filenamePat=filenamePat.Replace("/", "_");
			filenameDos=(AForm1.PatientName.Trim())+"_"+(AForm1.PatientFirstName.Trim())+filenamePDF;
			filenameDos=filenameDos.Replace("/", "_");

			if(comboBox3.SelectedIndex==0) textBox1.Text=filenamePDF;
			if (comboBox3.SelectedIndex==1) textBox1.Text=filenamePat;
			if (comboBox3.SelectedIndex==2) textBox1.Text=filenameDos;
			AForm1.PDFIndex=comboBox3.SelectedIndex;
		}

		private void StartButton_Click(object sender, System.EventArgs e) {
			// progressBar1 is reset but stays hidden, because the designer sets Visible to false.
			Application.DoEvents();
			progressBar1.Value=0;
			this.Cursor=System.Windows.Forms.Cursors.WaitCursor;
			string filename;
			Document doc=new Document();
			doc.Title="Aud.pdf file";
			doc.Author="Example Vendor";
			doc.Creator="dbAutoTrack.PDFWriter";

			SecurityManager sec=new SecurityManager();
			sec.Encryption=Encryption.Enhanced;
			// A new random owner password for each file, so that no known password opens it.
			sec.OwnerPassword=Guid.NewGuid().ToString("N");
			// The password typed in textBox2, trimmed, becomes the user password. The security
			// settings must be attached before Generate, which writes the file with them.
			sec.UserPassword=textBox2.Text.Trim();
			sec.AllowCopy=true;
			sec.AllowEdit=true;
			sec.AllowPrint=true;
			doc.SecurityManager=sec;
			PrintPDF(doc, 3);
			filename=textBox1.Text;
			// A bare name from textBox1 resolves against the current working directory.
			// FileMode.Create overwrites an existing file. A file that cannot be written is
			// reported, and the form stays open for another name.
			FileStream fs;
			try {
				fs=new FileStream(filename, FileMode.Create, FileAccess.Write);
			}
			catch(Exception ex) when (ex is IOException || ex is UnauthorizedAccessException) {
				this.Cursor=System.Windows.Forms.Cursors.Default;
				MessageBox.Show(ex.Message,filename,MessageBoxButtons.OK,MessageBoxIcon.Error);
				return;
			}
			// The finally block closes the stream even when Generate throws, and the exception
			// still reaches the caller.
			try {
				doc.Generate(fs);
			}
			finally {
				fs.Flush();
				fs.Close();
			}
			// The file is passed to Process.Start only after the stream has been closed.
			System.Diagnostics.Process.Start(filename);
			this.Cursor=System.Windows.Forms.Cursors.Default;
		}
		
		/// <summary>
		/// The settings handlers are reached only through the menu built in
		/// SettingsButton_MouseClick. Invalidate followed by Update runs APDFForm_Paint
		/// immediately, so the preview shows the new value.
		/// </summary>
		private void SignalPlusButton_Click(object sender, EventArgs e) {
			AForm1.PDFSignalThickness++;
			Invalidate();
			Update();
		}

		private void SignalMinButton_Click(object sender, EventArgs e) {
			// Decrements only while above 2, so the signal thickness never goes below 2 this way.
			// The plus handler has no upper limit.
			if(AForm1.PDFSignalThickness>2) AForm1.PDFSignalThickness--;
			Invalidate();
			Update();
		}
		
		private void GridPlusButton_Click(object sender, EventArgs e) {
			AForm1.PDFGridThickness++;
			Invalidate();
			Update();
		}

		private void GridMinButton_Click(object sender, EventArgs e) {
			// Stops at 1: the grid thickness is lowered only while it is above 1.
			if(AForm1.PDFGridThickness>1) AForm1.PDFGridThickness--;
			Invalidate();
			Update();
		}

		private void EllipsePlusButton_Click(object sender, EventArgs e) {
			AForm1.PDFEllipseThickness+=2;
			Invalidate();
			Update();
		}

		private void EllipseMinButton_Click(object sender, EventArgs e) {
			// Steps down by 3 but up by 2, and only while above 4. From the default 12 the value
			// goes 9, 6, 3 and then stays at 3.
			if(AForm1.PDFEllipseThickness>4) AForm1.PDFEllipseThickness-=3;
			Invalidate();
			Update();
		}

		private void EllipseLargePlusButton_Click(object sender, EventArgs e) {
			AForm1.PDFEllipse+=2;
			Invalidate();
			Update();
		}

		private void EllipseLargeMinButton_Click(object sender, EventArgs e) {
			// Same stepping as the outline thickness: 12 becomes 9, 6, 3, and values of 4 or less
			// are left alone.
			if(AForm1.PDFEllipse>4) AForm1.PDFEllipse-=3;
			Invalidate();
			Update();
		}
		
		/// <summary>
		/// The values are reset only on Yes, but the preview is repainted either way.
		/// </summary>
		private void DefaultButton_Click(object sender, EventArgs e) {
			if(MessageBox.Show(AForm1.StrResetDefault,"Reset ?",MessageBoxButtons.YesNo,MessageBoxIcon.Question)==DialogResult.Yes) {
				AForm1.PDFSignalThickness=8;
				AForm1.PDFGridColor=0x00FF00;
				AForm1.PDFGridThickness=2;
				AForm1.PDFEllipse=12;
				AForm1.PDFEllipseThickness=12;
			}
			Invalidate();
			Update();
		}

		private void SettingsButton_MouseClick(object sender, MouseEventArgs e) {
			if(e.Button==MouseButtons.Left) {
				// A new menu is built on each left click and released with the form. The underscore
				// items have no handler, so clicking them does nothing. e.Y is within the button.
				ContextMenuStrip cm=new ContextMenuStrip(components);
				cm.Items.Add(AForm1.StrGridColor,null,new System.EventHandler(this.GridButton_Click));
				cm.Items.Add("___________________________",null,null);
				cm.Items.Add(AForm1.StrThicknessSignalPlus,null,new System.EventHandler(this.SignalPlusButton_Click));
				cm.Items.Add(AForm1.StrThicknessSignalMin,null,new System.EventHandler(this.SignalMinButton_Click));
				cm.Items.Add("___________________________",null,null);
				cm.Items.Add(AForm1.StrThicknessGridPlus,null,new System.EventHandler(this.GridPlusButton_Click));
				cm.Items.Add(AForm1.StrThicknessGridMin,null,new System.EventHandler(this.GridMinButton_Click));
				cm.Items.Add("___________________________",null,null);
				cm.Items.Add(AForm1.StrEllipseThicknessPlus,null,new System.EventHandler(this.EllipsePlusButton_Click));
				cm.Items.Add(AForm1.StrEllipseThicknessMin,null,new System.EventHandler(this.EllipseMinButton_Click));
				cm.Items.Add("___________________________",null,null);
				cm.Items.Add(AForm1.StrEllipsePlus,null,new System.EventHandler(this.EllipseLargePlusButton_Click));
				cm.Items.Add(AForm1.StrEllipseMin,null,new System.EventHandler(this.EllipseLargeMinButton_Click));
				// Shown at the button's left edge, 10 pixels below the vertical click position
				// within the button.
				cm.Show(this,new Point(SettingsButton.Left,SettingsButton.Top+e.Y+10));
			}
		}
		
		private void GridButton_Click(object sender, System.EventArgs e) {
			colorDialog1.Color=Color.FromArgb(AForm1.PDFGridColor);
			if(colorDialog1.ShowDialog()==DialogResult.OK) {
				int r=colorDialog1.Color.R;
				int g=colorDialog1.Color.G;
				int b=colorDialog1.Color.B;
				// Packs the colour as 0xRRGGBB with no alpha byte, so pure red is stored as
				// 16711680.
				AForm1.PDFGridColor=(r<<16)+(g<<8)+b;
			}
			AForm1.PDFGridColor=Math.Abs(AForm1.PDFGridColor);
			Invalidate();
			Update();
		}
		private void RefreshButton_Click(object sender, EventArgs e) {
			Invalidate();
			Update();
		}	
		
		/// <summary>
		/// Builds a new bitmap on each paint and disposes the previous one. The points come from
		/// Random, so the sample curve changes on every repaint while only the thicknesses, marker
		/// sizes and grid colour follow the settings.
		/// </summary>
		private void APDFForm_Paint(object sender, PaintEventArgs e) {
			int x=0;
			pictureBox1.Left=0;
			pictureBox1.Top=0;
			pictureBox1.Width=panel1.Width;
			pictureBox1.Height=panel1.Height;

			// Drawn into the picture box's own image, which it repaints from when it is uncovered.
			Image old=pictureBox1.Image;
			pictureBox1.Image=new Bitmap(panel1.Width,panel1.Height);
			if(old!=null) old.Dispose();
			Graphics g=Graphics.FromImage(pictureBox1.Image);
			//achtergrond
			Color col=panel1.BackColor;
			SolidBrush solidBrush1=new SolidBrush(col);
			Rectangle rect1=new Rectangle(0,0,panel1.Width,panel1.Height);
			g.FillRectangle(solidBrush1,rect1);
			solidBrush1.Dispose();

			//net
			Color kleurNet=AFuncties.kleur(AForm1.PDFGridColor);
			Pen pen1=new Pen(kleurNet,AForm1.PDFGridThickness);
			// For the designer panel of 402x258, the three horizontal lines fall at y=43, 128 and
			// 213 with integer arithmetic, and the nine vertical lines start at x=40 and are about
			// 44.7 apart.
			for(x=0;x<3;x++)g.DrawLine(pen1,0,(panel1.Height/6)+(panel1.Height-2)*x/3,panel1.Width,(panel1.Height/6)+(panel1.Height-2)*x/3);
			for(x=0;x<9;x++)g.DrawLine(pen1,(panel1.Width/10)+panel1.Width*x/9,0,(panel1.Width/10)+panel1.Width*x/9,panel1.Height);


			//AV curve
			int[] Lijn;
			Lijn=new int[10];
			Random r=new Random();
			// Each of points 0..8 gets a random row 0..2. Entry 9 stays 0 and is never read,
			// because the highest index used is Lijn[8].
			for(x=0;x<9;x++) Lijn[x]=r.Next(3);
			//Re
			kleurNet=Color.Black;
			Pen pen2=new Pen(kleurNet,AForm1.PDFEllipseThickness*2/3);
			Pen pen3=new Pen(Color.Red,AForm1.PDFSignalThickness);
			// Segments 0..3 are red with circles at points 0..3. The last segment reaches point 4,
			// where the blue part begins.
			for(x=0;x<4;x++) {
				g.DrawLine(pen3,(panel1.Width/10)+panel1.Width*x/9,(panel1.Height/6)+panel1.Height*Lijn[x]/3,(panel1.Width/10)+panel1.Width*(x+1)/9,(panel1.Height/6)+panel1.Height*Lijn[x+1]/3);
				g.DrawEllipse(pen2,(panel1.Width/10)-(AForm1.PDFEllipse*2/3)+panel1.Width*x/9,(panel1.Height/6)-(AForm1.PDFEllipse*2/3)+panel1.Height*Lijn[x]/3,AForm1.PDFEllipse*4/3,AForm1.PDFEllipse*4/3);
			}
			//Li
			pen3.Dispose();
			pen3=new Pen(Color.Blue,AForm1.PDFSignalThickness);
			// Points 4..7 get blue segments and crosses, and segment 7 ends at point 8.
			for(x=4;x<8;x++) {
				g.DrawLine(pen3,(panel1.Width/10)+panel1.Width*x/9,(panel1.Height/6)+panel1.Height*Lijn[x]/3,(panel1.Width/10)+panel1.Width*(x+1)/9,(panel1.Height/6)+panel1.Height*Lijn[x+1]/3);
				g.DrawLine(pen2,(panel1.Width/10)-(AForm1.PDFEllipse*2/3)+panel1.Width*x/9,(panel1.Height/6)-(AForm1.PDFEllipse*2/3)+panel1.Height*Lijn[x]/3,(panel1.Width/10)+(AForm1.PDFEllipse*2/3)+panel1.Width*x/9,(panel1.Height/6)+(AForm1.PDFEllipse*2/3)+panel1.Height*Lijn[x]/3);
				g.DrawLine(pen2,(panel1.Width/10)-(AForm1.PDFEllipse/2)+panel1.Width*x/9,(panel1.Height/6)+(AForm1.PDFEllipse*2/3)+panel1.Height*Lijn[x]/3,(panel1.Width/10)+(AForm1.PDFEllipse*2/3)+panel1.Width*x/9,(panel1.Height/6)-(AForm1.PDFEllipse*2/3)+panel1.Height*Lijn[x]/3);
			}

			pen1.Dispose();
			pen2.Dispose();
			pen3.Dispose();
			g.Dispose();
		}
		
		private void PDFGridColorButton_Click(object sender, EventArgs e) {
			colorDialog1.Color=Color.FromArgb(AForm1.PDFGridColor);
			// ToArgb keeps the alpha byte, so an opaque colour is stored as a negative number.
			// GridButton_Click stores 0xRRGGBB with no alpha instead.
			if(colorDialog1.ShowDialog()==DialogResult.OK) AForm1.PDFGridColor= colorDialog1.Color.ToArgb();
			Invalidate();
			Update();
		}
	}




}
