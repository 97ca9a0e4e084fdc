using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Aud
{
	public partial class AViewForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AViewForm));
			this.QuitButton = new System.Windows.Forms.Button();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.PrintButton = new System.Windows.Forms.Button();
			this.PdfButton = new System.Windows.Forms.Button();
			this.ScreenScrollBar = new System.Windows.Forms.VScrollBar();
			this.SettingsButton = new System.Windows.Forms.Button();
			this.ImgButton = new System.Windows.Forms.Button();
			this.PreviousButton = new System.Windows.Forms.Button();
			this.CancelButton = new System.Windows.Forms.Button();
			this.NameBox = new System.Windows.Forms.TextBox();
			this.textBoxBirthYear = new System.Windows.Forms.TextBox();
			this.textBoxBirthMonth = new System.Windows.Forms.TextBox();
			this.textBoxBirthDay = new System.Windows.Forms.TextBox();
			this.ScreenTextBox = new System.Windows.Forms.TextBox();
			this.checkBox110 = new System.Windows.Forms.CheckBox();
			this.textBox3 = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.Llabel = new System.Windows.Forms.Label();
			this.Rlabel = new System.Windows.Forms.Label();
			this.panel2 = new System.Windows.Forms.Panel();
			this.labelMeanDb = new System.Windows.Forms.Label();
			this.labelRecorddate = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButton3 = new System.Windows.Forms.RadioButton();
			this.radioButton2 = new System.Windows.Forms.RadioButton();
			this.radioButton1 = new System.Windows.Forms.RadioButton();
			this.listViewM = new System.Windows.Forms.ListView();
			this.listViewA = new System.Windows.Forms.ListView();
			this.listView1 = new System.Windows.Forms.ListView();
			this.labelYear = new System.Windows.Forms.Label();
			this.labelMonth = new System.Windows.Forms.Label();
			this.labelDay = new System.Windows.Forms.Label();
			this.TimeLabel = new System.Windows.Forms.Label();
			this.LiLabel = new System.Windows.Forms.Label();
			this.ReLabel = new System.Windows.Forms.Label();
			this.LabelDr = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.SexBox = new System.Windows.Forms.TextBox();
			this.BirthBox = new System.Windows.Forms.TextBox();
			this.FirstNameBox = new System.Windows.Forms.TextBox();
			this.IdBox = new System.Windows.Forms.TextBox();
			this.ErrorLabel = new System.Windows.Forms.Label();
			this.ConclusionLabel = new System.Windows.Forms.Label();
			this.ProtocolTextBox = new System.Windows.Forms.TextBox();
			this.statusStrip1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			//
			//QuitButton
			//
			this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.QuitButton.ForeColor = System.Drawing.Color.Black;
			this.QuitButton.Image = (System.Drawing.Image)resources.GetObject("QuitButton.Image");
			this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.QuitButton.Location = new System.Drawing.Point(996, 3);
			this.QuitButton.Margin = new System.Windows.Forms.Padding(4);
			this.QuitButton.Name = "QuitButton";
			this.QuitButton.Size = new System.Drawing.Size(109, 45);
			this.QuitButton.TabIndex = 1;
			this.QuitButton.Text = "Quit";
			this.QuitButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.QuitButton, "Quit");
			this.QuitButton.UseVisualStyleBackColor = true;
			this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
			//
			//statusStrip1
			//
			this.statusStrip1.AutoSize = false;
			this.statusStrip1.BackColor = System.Drawing.Color.White;
			this.statusStrip1.Enabled = false;
			this.statusStrip1.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel1 });
			this.statusStrip1.Location = new System.Drawing.Point(0, 645);
			this.statusStrip1.Name = "statusStrip1";
			this.statusStrip1.Padding = new System.Windows.Forms.Padding(3, 0, 19, 0);
			this.statusStrip1.Size = new System.Drawing.Size(1274, 2);
			this.statusStrip1.TabIndex = 9;
			//
			//toolStripStatusLabel1
			//
			this.toolStripStatusLabel1.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.toolStripStatusLabel1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
			this.toolStripStatusLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(242, 1);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Visible = false;
			//
			//toolTip1
			//
			this.toolTip1.StripAmpersands = true;
			//
			//PrintButton
			//
			this.PrintButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PrintButton.ForeColor = System.Drawing.Color.Black;
			this.PrintButton.Image = (System.Drawing.Image)resources.GetObject("PrintButton.Image");
			this.PrintButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.PrintButton.Location = new System.Drawing.Point(490, 1);
			this.PrintButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.PrintButton.Name = "PrintButton";
			this.PrintButton.Size = new System.Drawing.Size(118, 45);
			this.PrintButton.TabIndex = 46;
			this.PrintButton.Text = "Print";
			this.PrintButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.PrintButton, "Print");
			this.PrintButton.UseVisualStyleBackColor = true;
			this.PrintButton.Click += new System.EventHandler(this.PrintButton_Click);
			//
			//PdfButton
			//
			this.PdfButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PdfButton.ForeColor = System.Drawing.Color.Black;
			this.PdfButton.Image = (System.Drawing.Image)resources.GetObject("PdfButton.Image");
			this.PdfButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.PdfButton.Location = new System.Drawing.Point(626, 3);
			this.PdfButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.PdfButton.Name = "PdfButton";
			this.PdfButton.Size = new System.Drawing.Size(99, 45);
			this.PdfButton.TabIndex = 50;
			this.PdfButton.Text = "Pdf";
			this.PdfButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.PdfButton, "PDF");
			this.PdfButton.UseVisualStyleBackColor = true;
			this.PdfButton.Click += new System.EventHandler(this.PdfButton_Click);
			//
			//ScreenScrollBar
			//
			this.ScreenScrollBar.LargeChange = 1;
			this.ScreenScrollBar.Location = new System.Drawing.Point(1255, 12);
			this.ScreenScrollBar.Maximum = 1200;
			this.ScreenScrollBar.Minimum = 300;
			this.ScreenScrollBar.Name = "ScreenScrollBar";
			this.ScreenScrollBar.Size = new System.Drawing.Size(22, 27);
			this.ScreenScrollBar.TabIndex = 55;
			this.toolTip1.SetToolTip(this.ScreenScrollBar, "Rect");
			this.ScreenScrollBar.Value = 663;
			this.ScreenScrollBar.Visible = false;
			//
			//SettingsButton
			//
			this.SettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SettingsButton.ForeColor = System.Drawing.Color.Black;
			this.SettingsButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
			this.SettingsButton.Location = new System.Drawing.Point(29, 3);
			this.SettingsButton.Margin = new System.Windows.Forms.Padding(4);
			this.SettingsButton.Name = "SettingsButton";
			this.SettingsButton.Size = new System.Drawing.Size(147, 45);
			this.SettingsButton.TabIndex = 63;
			this.SettingsButton.Text = "Colors";
			this.toolTip1.SetToolTip(this.SettingsButton, "Setup");
			this.SettingsButton.UseVisualStyleBackColor = true;
			this.SettingsButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SettingsButton_MouseClick);
			//
			//ImgButton
			//
			this.ImgButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ImgButton.ForeColor = System.Drawing.Color.Black;
			this.ImgButton.Image = (System.Drawing.Image)resources.GetObject("ImgButton.Image");
			this.ImgButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.ImgButton.Location = new System.Drawing.Point(745, 2);
			this.ImgButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ImgButton.Name = "ImgButton";
			this.ImgButton.Size = new System.Drawing.Size(99, 45);
			this.ImgButton.TabIndex = 69;
			this.ImgButton.Text = "Image";
			this.ImgButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.ImgButton, "Image");
			this.ImgButton.UseVisualStyleBackColor = true;
			this.ImgButton.Click += new System.EventHandler(this.ImgButton_Click);
			//
			//PreviousButton
			//
			this.PreviousButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.PreviousButton.ForeColor = System.Drawing.Color.Black;
			this.PreviousButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.PreviousButton.Location = new System.Drawing.Point(183, 7);
			this.PreviousButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.PreviousButton.Name = "PreviousButton";
			this.PreviousButton.Size = new System.Drawing.Size(118, 45);
			this.PreviousButton.TabIndex = 70;
			this.PreviousButton.Text = "Previous";
			this.PreviousButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.toolTip1.SetToolTip(this.PreviousButton, "Previous");
			this.PreviousButton.UseVisualStyleBackColor = true;
			this.PreviousButton.Visible = false;
			this.PreviousButton.Click += new System.EventHandler(this.PreviousButton_Click);
			//
			//CancelButton
			//
			this.CancelButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.CancelButton.ForeColor = System.Drawing.Color.Black;
			this.CancelButton.Image = (System.Drawing.Image)resources.GetObject("CancelButton.Image");
			this.CancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.CancelButton.Location = new System.Drawing.Point(851, 5);
			this.CancelButton.Margin = new System.Windows.Forms.Padding(4);
			this.CancelButton.Name = "CancelButton";
			this.CancelButton.Size = new System.Drawing.Size(137, 43);
			this.CancelButton.TabIndex = 71;
			this.CancelButton.Text = "Cancel";
			this.toolTip1.SetToolTip(this.CancelButton, "Cancel");
			this.CancelButton.UseVisualStyleBackColor = true;
			this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
			//
			//NameBox
			//
			this.NameBox.BackColor = System.Drawing.SystemColors.Window;
			this.NameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.NameBox.Location = new System.Drawing.Point(17, 5);
			this.NameBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.NameBox.Name = "NameBox";
			this.NameBox.Size = new System.Drawing.Size(100, 27);
			this.NameBox.TabIndex = 92;
			this.NameBox.Text = "aaaaaa";
			this.toolTip1.SetToolTip(this.NameBox, "Patientname");
			//
			//textBoxBirthYear
			//
			this.textBoxBirthYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxBirthYear.Location = new System.Drawing.Point(306, 172);
			this.textBoxBirthYear.Name = "textBoxBirthYear";
			this.textBoxBirthYear.Size = new System.Drawing.Size(66, 27);
			this.textBoxBirthYear.TabIndex = 107;
			this.toolTip1.SetToolTip(this.textBoxBirthYear, "Year");
			//
			//textBoxBirthMonth
			//
			this.textBoxBirthMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxBirthMonth.Location = new System.Drawing.Point(196, 172);
			this.textBoxBirthMonth.Name = "textBoxBirthMonth";
			this.textBoxBirthMonth.Size = new System.Drawing.Size(46, 27);
			this.textBoxBirthMonth.TabIndex = 106;
			this.toolTip1.SetToolTip(this.textBoxBirthMonth, "Month");
			//
			//textBoxBirthDay
			//
			this.textBoxBirthDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxBirthDay.Location = new System.Drawing.Point(94, 172);
			this.textBoxBirthDay.Name = "textBoxBirthDay";
			this.textBoxBirthDay.Size = new System.Drawing.Size(33, 27);
			this.textBoxBirthDay.TabIndex = 105;
			this.toolTip1.SetToolTip(this.textBoxBirthDay, "Day");
			//
			//ScreenTextBox
			//
			this.ScreenTextBox.Location = new System.Drawing.Point(1281, 10);
			this.ScreenTextBox.Margin = new System.Windows.Forms.Padding(4);
			this.ScreenTextBox.Name = "ScreenTextBox";
			this.ScreenTextBox.Size = new System.Drawing.Size(33, 22);
			this.ScreenTextBox.TabIndex = 54;
			this.ScreenTextBox.Text = "663";
			this.ScreenTextBox.Visible = false;
			//
			//checkBox110
			//
			this.checkBox110.AutoSize = true;
			this.checkBox110.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.checkBox110.Location = new System.Drawing.Point(1140, 19);
			this.checkBox110.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.checkBox110.Name = "checkBox110";
			this.checkBox110.Size = new System.Drawing.Size(76, 24);
			this.checkBox110.TabIndex = 56;
			this.checkBox110.Text = "110db";
			this.checkBox110.UseVisualStyleBackColor = true;
			this.checkBox110.Visible = false;
			this.checkBox110.CheckedChanged += new System.EventHandler(this.FlowCanvas);
			//
			//textBox3
			//
			this.textBox3.Location = new System.Drawing.Point(29, 573);
			this.textBox3.Margin = new System.Windows.Forms.Padding(4);
			this.textBox3.Name = "textBox3";
			this.textBox3.Size = new System.Drawing.Size(616, 22);
			this.textBox3.TabIndex = 74;
			this.textBox3.Text = "normal";
			this.textBox3.Visible = false;
			//
			//panel1
			//
			this.panel1.Controls.Add(this.Llabel);
			this.panel1.Controls.Add(this.Rlabel);
			this.panel1.Location = new System.Drawing.Point(141, 186);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(249, 271);
			this.panel1.TabIndex = 91;
			this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseClick);
			//
			//Llabel
			//
			this.Llabel.AutoSize = true;
			this.Llabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Llabel.Location = new System.Drawing.Point(142, 38);
			this.Llabel.Name = "Llabel";
			this.Llabel.Size = new System.Drawing.Size(48, 25);
			this.Llabel.TabIndex = 75;
			this.Llabel.Text = "Left";
			//
			//Rlabel
			//
			this.Rlabel.AutoSize = true;
			this.Rlabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Rlabel.Location = new System.Drawing.Point(10, 38);
			this.Rlabel.Name = "Rlabel";
			this.Rlabel.Size = new System.Drawing.Size(61, 25);
			this.Rlabel.TabIndex = 74;
			this.Rlabel.Text = "Right";
			//
			//panel2
			//
			this.panel2.BackColor = System.Drawing.Color.Azure;
			this.panel2.Controls.Add(this.labelMeanDb);
			this.panel2.Controls.Add(this.labelRecorddate);
			this.panel2.Controls.Add(this.groupBox1);
			this.panel2.Controls.Add(this.listViewM);
			this.panel2.Controls.Add(this.listViewA);
			this.panel2.Controls.Add(this.listView1);
			this.panel2.Controls.Add(this.labelYear);
			this.panel2.Controls.Add(this.labelMonth);
			this.panel2.Controls.Add(this.labelDay);
			this.panel2.Controls.Add(this.textBoxBirthYear);
			this.panel2.Controls.Add(this.textBoxBirthMonth);
			this.panel2.Controls.Add(this.textBoxBirthDay);
			this.panel2.Controls.Add(this.TimeLabel);
			this.panel2.Controls.Add(this.LiLabel);
			this.panel2.Controls.Add(this.ReLabel);
			this.panel2.Controls.Add(this.LabelDr);
			this.panel2.Controls.Add(this.label5);
			this.panel2.Controls.Add(this.label4);
			this.panel2.Controls.Add(this.label3);
			this.panel2.Controls.Add(this.label2);
			this.panel2.Controls.Add(this.SexBox);
			this.panel2.Controls.Add(this.NameBox);
			this.panel2.Controls.Add(this.BirthBox);
			this.panel2.Controls.Add(this.FirstNameBox);
			this.panel2.Controls.Add(this.IdBox);
			this.panel2.Controls.Add(this.ErrorLabel);
			this.panel2.Controls.Add(this.ConclusionLabel);
			this.panel2.Controls.Add(this.ProtocolTextBox);
			this.panel2.Location = new System.Drawing.Point(436, 80);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(575, 567);
			this.panel2.TabIndex = 92;
			//
			//labelMeanDb
			//
			this.labelMeanDb.AutoSize = true;
			this.labelMeanDb.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMeanDb.ForeColor = System.Drawing.Color.Blue;
			this.labelMeanDb.Location = new System.Drawing.Point(24, 305);
			this.labelMeanDb.Name = "labelMeanDb";
			this.labelMeanDb.Size = new System.Drawing.Size(86, 24);
			this.labelMeanDb.TabIndex = 118;
			this.labelMeanDb.Text = "dB mean";
			this.labelMeanDb.Visible = false;
			//
			//labelRecorddate
			//
			this.labelRecorddate.AutoSize = true;
			this.labelRecorddate.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelRecorddate.Location = new System.Drawing.Point(255, 104);
			this.labelRecorddate.Name = "labelRecorddate";
			this.labelRecorddate.Size = new System.Drawing.Size(99, 20);
			this.labelRecorddate.TabIndex = 117;
			this.labelRecorddate.Text = "RecordDate";
			//
			//groupBox1
			//
			this.groupBox1.Controls.Add(this.radioButton3);
			this.groupBox1.Controls.Add(this.radioButton2);
			this.groupBox1.Controls.Add(this.radioButton1);
			this.groupBox1.Location = new System.Drawing.Point(42, 212);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(403, 37);
			this.groupBox1.TabIndex = 116;
			this.groupBox1.TabStop = false;
			this.groupBox1.Visible = false;
			//
			//radioButton3
			//
			this.radioButton3.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton3.AutoSize = true;
			this.radioButton3.Location = new System.Drawing.Point(267, 10);
			this.radioButton3.Name = "radioButton3";
			this.radioButton3.Size = new System.Drawing.Size(72, 27);
			this.radioButton3.TabIndex = 2;
			this.radioButton3.Text = "  Manual";
			this.radioButton3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton3.UseVisualStyleBackColor = true;
			this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton3_CheckedChanged);
			//
			//radioButton2
			//
			this.radioButton2.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton2.AutoSize = true;
			this.radioButton2.Location = new System.Drawing.Point(151, 10);
			this.radioButton2.Name = "radioButton2";
			this.radioButton2.Size = new System.Drawing.Size(84, 27);
			this.radioButton2.TabIndex = 1;
			this.radioButton2.Text = " Automatic";
			this.radioButton2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton2.UseVisualStyleBackColor = true;
			this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
			//
			//radioButton1
			//
			this.radioButton1.Appearance = System.Windows.Forms.Appearance.Button;
			this.radioButton1.AutoSize = true;
			this.radioButton1.Checked = true;
			this.radioButton1.Location = new System.Drawing.Point(33, 10);
			this.radioButton1.Name = "radioButton1";
			this.radioButton1.Size = new System.Drawing.Size(58, 27);
			this.radioButton1.TabIndex = 0;
			this.radioButton1.TabStop = true;
			this.radioButton1.Text = "  Total";
			this.radioButton1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radioButton1.UseVisualStyleBackColor = true;
			this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			//
			//listViewM
			//
			this.listViewM.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.listViewM.BackColor = System.Drawing.SystemColors.Info;
			this.listViewM.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewM.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listViewM.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewM.Location = new System.Drawing.Point(131, 291);
			this.listViewM.MultiSelect = false;
			this.listViewM.Name = "listViewM";
			this.listViewM.Size = new System.Drawing.Size(130, 117);
			this.listViewM.TabIndex = 115;
			this.listViewM.UseCompatibleStateImageBehavior = false;
			this.listViewM.Visible = false;
			//
			//listViewA
			//
			this.listViewA.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.listViewA.BackColor = System.Drawing.SystemColors.Info;
			this.listViewA.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listViewA.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listViewA.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewA.Location = new System.Drawing.Point(152, 255);
			this.listViewA.MultiSelect = false;
			this.listViewA.Name = "listViewA";
			this.listViewA.Size = new System.Drawing.Size(160, 93);
			this.listViewA.TabIndex = 114;
			this.listViewA.UseCompatibleStateImageBehavior = false;
			this.listViewA.Visible = false;
			//
			//listView1
			//
			this.listView1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.listView1.BackColor = System.Drawing.SystemColors.Window;
			this.listView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listView1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listView1.Location = new System.Drawing.Point(278, 291);
			this.listView1.MultiSelect = false;
			this.listView1.Name = "listView1";
			this.listView1.Size = new System.Drawing.Size(130, 106);
			this.listView1.TabIndex = 112;
			this.listView1.UseCompatibleStateImageBehavior = false;
			//
			//labelYear
			//
			this.labelYear.AutoSize = true;
			this.labelYear.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelYear.Location = new System.Drawing.Point(255, 175);
			this.labelYear.Name = "labelYear";
			this.labelYear.Size = new System.Drawing.Size(45, 20);
			this.labelYear.TabIndex = 110;
			this.labelYear.Text = "aaaa";
			//
			//labelMonth
			//
			this.labelMonth.AutoSize = true;
			this.labelMonth.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelMonth.Location = new System.Drawing.Point(161, 172);
			this.labelMonth.Name = "labelMonth";
			this.labelMonth.Size = new System.Drawing.Size(37, 20);
			this.labelMonth.TabIndex = 109;
			this.labelMonth.Text = "mm";
			//
			//labelDay
			//
			this.labelDay.AutoSize = true;
			this.labelDay.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDay.Location = new System.Drawing.Point(51, 172);
			this.labelDay.Name = "labelDay";
			this.labelDay.Size = new System.Drawing.Size(27, 20);
			this.labelDay.TabIndex = 108;
			this.labelDay.Text = "dd";
			//
			//TimeLabel
			//
			this.TimeLabel.AutoSize = true;
			this.TimeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.TimeLabel.Location = new System.Drawing.Point(232, 525);
			this.TimeLabel.Name = "TimeLabel";
			this.TimeLabel.Size = new System.Drawing.Size(122, 20);
			this.TimeLabel.TabIndex = 104;
			this.TimeLabel.Text = "Recording time";
			//
			//LiLabel
			//
			this.LiLabel.AutoSize = true;
			this.LiLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LiLabel.ForeColor = System.Drawing.Color.Blue;
			this.LiLabel.Location = new System.Drawing.Point(13, 255);
			this.LiLabel.Name = "LiLabel";
			this.LiLabel.Size = new System.Drawing.Size(39, 24);
			this.LiLabel.TabIndex = 103;
			this.LiLabel.Text = "Left";
			this.LiLabel.Visible = false;
			//
			//ReLabel
			//
			this.ReLabel.AutoSize = true;
			this.ReLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ReLabel.ForeColor = System.Drawing.Color.Blue;
			this.ReLabel.Location = new System.Drawing.Point(13, 199);
			this.ReLabel.Name = "ReLabel";
			this.ReLabel.Size = new System.Drawing.Size(34, 24);
			this.ReLabel.TabIndex = 102;
			this.ReLabel.Text = "Re";
			this.ReLabel.Visible = false;
			//
			//LabelDr
			//
			this.LabelDr.AutoSize = true;
			this.LabelDr.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.LabelDr.Location = new System.Drawing.Point(248, 489);
			this.LabelDr.Name = "LabelDr";
			this.LabelDr.Size = new System.Drawing.Size(64, 25);
			this.LabelDr.TabIndex = 101;
			this.LabelDr.Text = "label1";
			//
			//label5
			//
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label5.Location = new System.Drawing.Point(255, 74);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(53, 20);
			this.label5.TabIndex = 100;
			this.label5.Text = "label5";
			//
			//label4
			//
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.Location = new System.Drawing.Point(255, 52);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(53, 20);
			this.label4.TabIndex = 99;
			this.label4.Text = "label4";
			//
			//label3
			//
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.Location = new System.Drawing.Point(255, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(53, 20);
			this.label3.TabIndex = 98;
			this.label3.Text = "label3";
			//
			//label2
			//
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(255, 4);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(53, 20);
			this.label2.TabIndex = 97;
			this.label2.Text = "label2";
			//
			//SexBox
			//
			this.SexBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.SexBox.Location = new System.Drawing.Point(17, 104);
			this.SexBox.Margin = new System.Windows.Forms.Padding(4);
			this.SexBox.Name = "SexBox";
			this.SexBox.Size = new System.Drawing.Size(16, 26);
			this.SexBox.TabIndex = 96;
			this.SexBox.Visible = false;
			//
			//BirthBox
			//
			this.BirthBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.BirthBox.Location = new System.Drawing.Point(17, 71);
			this.BirthBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.BirthBox.Name = "BirthBox";
			this.BirthBox.Size = new System.Drawing.Size(65, 27);
			this.BirthBox.TabIndex = 94;
			this.BirthBox.Visible = false;
			//
			//FirstNameBox
			//
			this.FirstNameBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FirstNameBox.Location = new System.Drawing.Point(17, 41);
			this.FirstNameBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.FirstNameBox.Name = "FirstNameBox";
			this.FirstNameBox.Size = new System.Drawing.Size(100, 27);
			this.FirstNameBox.TabIndex = 93;
			this.FirstNameBox.Text = "bbbbbb";
			//
			//IdBox
			//
			this.IdBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.2f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.IdBox.Location = new System.Drawing.Point(17, 129);
			this.IdBox.Margin = new System.Windows.Forms.Padding(4);
			this.IdBox.Name = "IdBox";
			this.IdBox.Size = new System.Drawing.Size(95, 27);
			this.IdBox.TabIndex = 95;
			//
			//ErrorLabel
			//
			this.ErrorLabel.AutoSize = true;
			this.ErrorLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.8f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ErrorLabel.ForeColor = System.Drawing.Color.Red;
			this.ErrorLabel.Location = new System.Drawing.Point(13, 353);
			this.ErrorLabel.Name = "ErrorLabel";
			this.ErrorLabel.Size = new System.Drawing.Size(74, 24);
			this.ErrorLabel.TabIndex = 91;
			this.ErrorLabel.Text = "%errors";
			this.ErrorLabel.Visible = false;
			//
			//ConclusionLabel
			//
			this.ConclusionLabel.AutoSize = true;
			this.ConclusionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ConclusionLabel.Location = new System.Drawing.Point(37, 464);
			this.ConclusionLabel.Name = "ConclusionLabel";
			this.ConclusionLabel.Size = new System.Drawing.Size(70, 25);
			this.ConclusionLabel.TabIndex = 90;
			this.ConclusionLabel.Text = "label1";
			//
			//ProtocolTextBox
			//
			this.ProtocolTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ProtocolTextBox.Location = new System.Drawing.Point(40, 493);
			this.ProtocolTextBox.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ProtocolTextBox.Multiline = true;
			this.ProtocolTextBox.Name = "ProtocolTextBox";
			this.ProtocolTextBox.Size = new System.Drawing.Size(169, 63);
			this.ProtocolTextBox.TabIndex = 89;
			this.ProtocolTextBox.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.ProtocolTextBox_MouseDoubleClick);
			this.ProtocolTextBox.TextChanged += new System.EventHandler(this.ProtocolTextBox_TextChanged);
			//
			//AViewForm
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(1274, 647);
			this.ControlBox = false;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.textBox3);
			this.Controls.Add(this.CancelButton);
			this.Controls.Add(this.PreviousButton);
			this.Controls.Add(this.ImgButton);
			this.Controls.Add(this.SettingsButton);
			this.Controls.Add(this.checkBox110);
			this.Controls.Add(this.ScreenScrollBar);
			this.Controls.Add(this.ScreenTextBox);
			this.Controls.Add(this.PdfButton);
			this.Controls.Add(this.PrintButton);
			this.Controls.Add(this.statusStrip1);
			this.Controls.Add(this.QuitButton);
			this.Location = new System.Drawing.Point(8, 0);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AViewForm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Text = " View";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.AViewForm_Paint);
			this.statusStrip1.ResumeLayout(false);
			this.statusStrip1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Button QuitButton;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.ToolTip toolTip1;
		private System.Windows.Forms.Button PrintButton;
		private System.Windows.Forms.Button PdfButton;
		private System.Windows.Forms.TextBox ScreenTextBox;
		private System.Windows.Forms.VScrollBar ScreenScrollBar;
		private System.Windows.Forms.CheckBox checkBox110;
		private System.Windows.Forms.Button SettingsButton;
		private System.Windows.Forms.Button ImgButton;
		private System.Windows.Forms.Button PreviousButton;
		private System.Windows.Forms.Button CancelButton;
		private System.Windows.Forms.TextBox textBox3;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TextBox NameBox;
		private System.Windows.Forms.TextBox textBoxBirthYear;
		private System.Windows.Forms.TextBox textBoxBirthMonth;
		private System.Windows.Forms.TextBox textBoxBirthDay;
		private System.Windows.Forms.Label ReLabel;
		private System.Windows.Forms.Label LabelDr;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox SexBox;
		private System.Windows.Forms.TextBox BirthBox;
		private System.Windows.Forms.TextBox FirstNameBox;
		private System.Windows.Forms.TextBox IdBox;
		private System.Windows.Forms.Label ErrorLabel;
		private System.Windows.Forms.Label ConclusionLabel;
		private System.Windows.Forms.TextBox ProtocolTextBox;
		private System.Windows.Forms.Label Llabel;
		private System.Windows.Forms.Label Rlabel;
		private System.Windows.Forms.Label TimeLabel;
		private System.Windows.Forms.Label LiLabel;
		private System.Windows.Forms.Label labelYear;
		private System.Windows.Forms.Label labelMonth;
		private System.Windows.Forms.Label labelDay;
		private System.Windows.Forms.ListView listViewM;
		private System.Windows.Forms.ListView listViewA;
		private System.Windows.Forms.ListView listView1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButton3;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		public static int Done = 0;
		public static int Previous = 0;
		public static bool Saved = false;
		public static int mean = 0;
		public static int tempteller = 0;
		public static int mean1 = 0;
		public static int tempteller1 = 0;
		public static int som = 0;
		public static int Kol1 = 160;
		public static int Kol2 = 50;
		public static int Kol3 = 50;
		public static int Kol4 = 50;
		private System.Windows.Forms.Label labelRecorddate;
		private System.Windows.Forms.Label labelMeanDb;
		[DllImport("gdi32", EntryPoint = "GetDeviceCaps")]
		private static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
		[DllImport("gdi32", EntryPoint = "MoveToEx")]
		private static extern IntPtr MoveToEx(IntPtr hdc, int x, int y, IntPtr lpPoint);
		[DllImport("gdi32", EntryPoint = "LineTo")]
		private static extern bool LineTo(IntPtr hdc, int x, int y);
		[DllImport("gdi32", EntryPoint = "CreatePen")]
		private static extern IntPtr CreatePen(PenStyles enPenStyle, int nWidth, int crColor);
		[DllImport("gdi32", EntryPoint = "CreateSolidBrush")]
		private static extern IntPtr CreateSolidBrush(int crColor);
		[DllImport("gdi32", EntryPoint = "DeleteObject")]
		private static extern bool DeleteObject(IntPtr hObject);
		[DllImport("gdi32", EntryPoint = "SelectObject")]
		private static extern IntPtr SelectObject(IntPtr hdc, IntPtr hObject);
		[DllImport("gdi32", EntryPoint = "Rectangle")]
		private static extern bool Rectangle(IntPtr hdc, int X1, int Y1, int X2, int Y2);
		[DllImport("gdi32", EntryPoint = "SetTextColor")]
		public static extern int SetTextColor(IntPtr hDC, int crColor);
		[DllImport("gdi32", EntryPoint = "TextOut")]
		public static extern bool TextOut(IntPtr hdc, int nXStart, int nYStart, string lpString, int cbString);
		[DllImport("gdi32", EntryPoint = "Ellipse")]
		private static extern int Ellipse(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
	}
}
