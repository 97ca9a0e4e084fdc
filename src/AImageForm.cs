/*
 * Builds and saves a report image, and shows a live preview of its chart style. AImageForm picks
 * the output format and a file name from static settings held in AForm1. On Start, it paints a
 * white 2000 by 3000 bitmap, takes its GDI device context and calls ImgGrid, PrintImg and ImgTable
 * in that order, then saves the bitmap under InstallationDir. ImageForm_Paint draws a small sample
 * chart from random points, using the same thickness and size settings that the Settings menu
 * handlers change. Those settings, the chosen format, the naming scheme and the static Done flag
 * are shared with the rest of the program.
 */
namespace Aud {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices; 

    /// <summary>
    /// Summary description for ImageForm.
    /// </summary>
    public class AImageForm:System.Windows.Forms.Form {

        #region Win32 API

        [DllImport("gdi32.dll")]
        private static extern int GetDeviceCaps(IntPtr hdc,   int nIndex);
        /// <summary>
        /// Win32 CreateFont. The callers pass height and width in pixels of the target bitmap, then
        /// escapement, orientation, weight, italic, underline and strikeout, then charset,
        /// precision and quality flags, FF_SWISS as pitch-and-family, and a face name.
        /// </summary>
        [DllImport("gdi32.dll")]
        private static extern IntPtr CreateFont(             int H,                int W,                int E,                   int O,
            int FW,           int I,               int u,              int S,            int C,
            int OP,           int CP,               int Q,                int PAF,		        String F
        );
        /// <summary>
        /// Win32 values for the CreateFont arguments; weight runs from 0 to 1000, and FW_HEAVY is
        /// 900.
        /// </summary>
        private const int FW_HEAVY = 900;
        private const int ANSI_CHARSET = 0;
        private const int OUT_DEFAULT_PRECIS = 0;
        private const int CLIP_DEFAULT_PRECIS = 0;
        private const int DEFAULT_QUALITY = 0;
        private const int DEFAULT_PITCH = 0;
        private const int FF_SWISS = 32;
        private const int TRANSPARENT = 1;

        /// <summary>
        /// GDI draws a line in two calls: MoveToEx sets the current position, and LineTo draws from
        /// there with the pen selected into the DC.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern IntPtr MoveToEx(
            IntPtr hdc,			// device context handle
            int x,				// x-coordinate of new current position
            int y,				// y-coordinate of new current position
            IntPtr lpPoint 			// old current position (optional)
            );

        /// <summary>
        /// LineTo draws up to, but not including, the end point, and leaves the current position at
        /// that end point.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern bool LineTo(
            IntPtr hdc,			// device context handle
            int x,					// x-coordinate of line's ending point
            int y					// y-coordinate of line's ending point
            );

        /// <summary>
        /// crColor is a Win32 COLORREF with red in the low byte, so 255 passed here gives a pure
        /// red pen and 0 gives black.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern IntPtr CreatePen(
            PenStyles enPenStyle, // pen style
	    int nWidth, 		// pen width
            int crColor 		// pen color
            );

        [DllImport("gdi32.dll")]
        static extern IntPtr CreateSolidBrush(
            int crColor // brush color value
            );

        /// <summary>
        /// Frees the GDI handle of a pen or font that was created with the calls above.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern bool DeleteObject(
            IntPtr hObject 		// handle to graphic object
            );

        /// <summary>
        /// Returns the object of the same kind that was selected before. PrintImg and ImgGrid keep
        /// that return value so they can restore or free it later.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern IntPtr SelectObject(
            IntPtr hdc,			// device context handle
            IntPtr hObject		// handle to object
            );

        [DllImport("gdi32.dll")]
        static extern bool Rectangle(
            IntPtr hdc,			// device context handle
            int X1,					// x-coord of upper-left corner
            int Y1,					// y-coord of upper-left corner
            int X2,					// x-coord of lower-right corner
            int Y2 				// y-coord of lower-right corner
            );

        //── SetTextColor is in gdi32.dll
        [DllImport("gdi32.DLL")]
        public static extern int SetTextColor(
            IntPtr hDC,		// handle of device context
            int crColor		// text color
            );

        //── TextOut is in gdi32.dll
        [DllImport("gdi32.dll")]
        public static extern bool TextOut(
            IntPtr hdc,	    // handle of device context
            int nXStart,    // x-coordinate of starting position
            int nYStart,    // y-coordinate of starting position
            string lpString,	// address of string
            int cbString		// number of characters in string
            );

        /// <summary>
        /// Draws the ellipse that fits the given bounding rectangle, outlined with the current pen.
        /// </summary>
        [DllImport("gdi32.dll")]
        static extern int Ellipse(
            IntPtr hdc,
            int nLeftRect,
            int nTopRect,
            int nRightRect,
            int nBottomRect);

        #endregion
        /// <summary>
        /// Static, so every instance of the form sees the same value. This class assigns only 0 and
        /// 1 to it, and ImageForm_Paint skips drawing only when it is above 3.
        /// </summary>
        public static int Done = 0;
        /// <summary>
        /// The saved image is drawn here. PrintImg hard-codes xImg = 2000 and yImg = 3000 to match
        /// this size, so the two must change together. The bitmap is reused on every Start click.
        /// </summary>
        private Bitmap VirtualBitmap = new Bitmap(2000, 3000);
        /// <summary>
        /// Chosen output format: 1 PNG, 2 JPG, 3 BMP, 4 TIFF, 5 GIF. ImageType_CheckedChanged keeps it
        /// equal to AForm1.ImgType + 1.
        /// </summary>
        private int Extension = 1;

        private System.Windows.Forms.Button StartButton;
        private System.Windows.Forms.Button QuitButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ColorDialog colorDialog1;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Picks the naming scheme: index 0 uses the recording file name, index 1 uses
        /// name_firstname, and index 2 uses both. The index is stored in AForm1.PDFIndex.
        /// </summary>
        private System.Windows.Forms.ComboBox TypeComboBox;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Whatever text the box holds when Start is clicked is joined to AForm1.InstallationDir
        /// and used as the save path, even if the user edited it.
        /// </summary>
        private System.Windows.Forms.TextBox FileNameTextBox;
        private System.Windows.Forms.Label HeadLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton RbBMP;
        private System.Windows.Forms.RadioButton RbJPG;
        private System.Windows.Forms.RadioButton RbPNG;
        private System.Windows.Forms.Label TypeImageLabel;
        private System.Windows.Forms.RadioButton RbGIF;
        private System.Windows.Forms.RadioButton RbTIFF;
        private System.Windows.Forms.CheckBox checkBoxLaunch;
        private System.Windows.Forms.Button InfoButton;
        private System.Windows.Forms.Label SizeLabel;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button RefreshButton;
        private System.Windows.Forms.Button SettingsButton;
        private System.Windows.Forms.Button DefaultButton;
        private System.Windows.Forms.Label ReadyLabel;
        private System.ComponentModel.IContainer components = null;


        /// <summary>
        /// Applies colours and localized texts from AForm1, restores the saved format and naming
        /// scheme, and fills in a first file name. Several assignments here raise the
        /// CheckedChanged and SelectedIndexChanged handlers, and those handlers also rebuild the
        /// name.
        /// </summary>
        public AImageForm() {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // AFuncties.kleur turns the stored int colour settings into a Color for the form and
            // the buttons.
            this.BackColor = AFuncties.kleur(AForm1.FondColor);
            Color Kleur = AFuncties.kleur(AForm1.IconColor);
            StartButton.BackColor = Kleur;
            QuitButton.BackColor = Kleur;
            QuitButton.Text = AForm1.S70;
            SettingsButton.BackColor = Kleur;
            DefaultButton.BackColor = Kleur;

            // The designer has already checked RbPNG. Checking another radio button raises
            // CheckedChanged, so ImageType_CheckedChanged sets Extension before the switch below
            // reads it. An ImgType outside 0 to 4 leaves PNG selected and Extension at 1.
            if(AForm1.ImgType == 0)
                RbPNG.Checked = true;
            if(AForm1.ImgType == 1)
                RbJPG.Checked = true;
            if(AForm1.ImgType == 2)
                RbBMP.Checked = true;
            if(AForm1.ImgType == 3)
                RbTIFF.Checked = true;
            if(AForm1.ImgType == 4)
                RbGIF.Checked = true;

            StartButton.Text = AForm1.StrStart;
            String Help;
            String Help1;

            // Any '&' (the WinForms mnemonic marker) becomes a space before the text is used as
            // the window title.
            Help = AForm1.S120 + " image";   // header
            Help = Help.Replace('&', ' ');
            this.Text = "   " + Help;

            Help = "";
            Help1 = "";
            String Help2 = "";
            // FileInfo.Name drops the directory part. Only the ".ADF" and ".adf" spellings are
            // replaced. For example, with PNG chosen, "rec.adf" becomes "rec.png", Help1 becomes
            // "Name_First.png", and Help2 becomes "Name_Firstrec.png", with no separator before
            // the file name part.
            FileInfo AudFile = new FileInfo(AForm1.AudFileName);
            Help = AudFile.Name;
            switch (Extension) {
                case (1):
                    Help = Help.Replace(".ADF", ".png");
                    Help = Help.Replace(".adf", ".png");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".png";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    // A '/' in a patient name would act as a directory separator once Path.Combine
                    // builds the save path, so each one becomes '_'.
                    Help2 = Help2.Replace("/", "_");
                    break;
                case (2):
                    Help = Help.Replace(".ADF", ".jpg");
                    Help = Help.Replace(".adf", ".jpg");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".jpg";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    Help2 = Help2.Replace("/", "_");
                    break;
                case (3):
                    Help = Help.Replace(".ADF", ".bmp");
                    Help = Help.Replace(".adf", ".bmp");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".bmp";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    Help2 = Help2.Replace("/", "_"); break;
                case (4):
                    Help = Help.Replace(".ADF", ".tiff");
                    Help = Help.Replace(".adf", ".tiff");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".tiff";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    Help2 = Help2.Replace("/", "_");
                    break;
                case (5):
                    Help = Help.Replace(".ADF", ".gif").Replace(".adf", ".gif");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".gif";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    Help2 = Help2.Replace("/", "_");
                    break;
            }
            // The branches above do not change Help1 this way, so its slashes are replaced here
            // for all five formats.
            Help1 = Help1.Replace("/", "_");
            FileNameTextBox.Text = Help;


            // The list still holds the designer's three entries at this point. PDFIndex must be
            // -1, 0, 1 or 2, or this setter throws ArgumentOutOfRangeException.
            TypeComboBox.SelectedIndex = AForm1.PDFIndex;

            if (TypeComboBox.SelectedIndex == 0)
                FileNameTextBox.Text = Help;
            if (TypeComboBox.SelectedIndex == 1)
                FileNameTextBox.Text = Help1;
            if (TypeComboBox.SelectedIndex == 2)
                FileNameTextBox.Text = Help2;


            // Overwrites the designer texts with the strings AForm1 currently holds for the user's
            // language.
            HeadLabel.Text = AForm1.StrAudiometrieImage;
            SettingsButton.Text = AForm1.StrConfiguration;
            StartButton.Text = AForm1.StrStart;
            DefaultButton.Text = AForm1.StrDefault;
            label3.Text = AForm1.StrImageFileName;
            TypeImageLabel.Text = AForm1.StrType;
            checkBoxLaunch.Text = AForm1.StrLaunchFile;
            toolTip1.SetToolTip(QuitButton, AForm1.S70);

            QuitButton.Text = AForm1.S70;
            TypeComboBox.Items.Clear();
            TypeComboBox.Items.Add(AForm1.S840);
            TypeComboBox.Items.Add(AForm1.S841);
            TypeComboBox.Items.Add(AForm1.S842);
            // Items.Clear() reset the selection to -1, so this assignment always raises
            // SelectedIndexChanged. That handler rebuilds FileNameTextBox through
            // ImageType_CheckedChanged and replaces the name built above.
            TypeComboBox.SelectedIndex = AForm1.PDFIndex;
            // PDFIndex was -1, so no scheme is chosen; selecting 0 raises the handler again and
            // uses the recording file name.
            if (TypeComboBox.SelectedIndex < 0)
                TypeComboBox.SelectedIndex = 0;
            // Shows the selected entry in the edit part of the combo box.
            TypeComboBox.Text = TypeComboBox.Items[TypeComboBox.SelectedIndex].ToString();
            // Resets the shared flag so the first Paint event draws the preview.
            Done = 0;
            // Lets the form's own painting show through the panel around the picture box.
            panel1.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Frees the designer components; the controls themselves are released by base.Dispose.
            if (disposing)
                if (components != null)
                    components.Dispose();

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(AImageForm));
            this.StartButton = new System.Windows.Forms.Button();
            this.QuitButton = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.RefreshButton = new System.Windows.Forms.Button();
            this.TypeComboBox = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FileNameTextBox = new System.Windows.Forms.TextBox();
            this.HeadLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.RbGIF = new System.Windows.Forms.RadioButton();
            this.RbTIFF = new System.Windows.Forms.RadioButton();
            this.RbBMP = new System.Windows.Forms.RadioButton();
            this.RbJPG = new System.Windows.Forms.RadioButton();
            this.RbPNG = new System.Windows.Forms.RadioButton();
            this.TypeImageLabel = new System.Windows.Forms.Label();
            this.checkBoxLaunch = new System.Windows.Forms.CheckBox();
            this.InfoButton = new System.Windows.Forms.Button();
            this.SizeLabel = new System.Windows.Forms.Label();
            this.SettingsButton = new System.Windows.Forms.Button();
            this.DefaultButton = new System.Windows.Forms.Button();
            this.ReadyLabel = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // StartButton
            // 
            this.StartButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StartButton.Location = new System.Drawing.Point(25, 302);
            this.StartButton.Margin = new System.Windows.Forms.Padding(4);
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size(164, 62);
            this.StartButton.TabIndex = 3;
            this.StartButton.Text = "&Start";
            this.StartButton.UseVisualStyleBackColor = true;
            this.StartButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // QuitButton
            // 
            this.QuitButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.QuitButton.Image = ((System.Drawing.Image)(resources.GetObject("QuitButton.Image")));
            this.QuitButton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.QuitButton.Location = new System.Drawing.Point(25, 373);
            this.QuitButton.Margin = new System.Windows.Forms.Padding(4);
            this.QuitButton.Name = "QuitButton";
            this.QuitButton.Size = new System.Drawing.Size(163, 66);
            this.QuitButton.TabIndex = 2;
            this.QuitButton.Text = "Quit";
            this.QuitButton.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.QuitButton.UseVisualStyleBackColor = true;
            this.QuitButton.Click += new System.EventHandler(this.QuitButton_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.pictureBox1);
            this.panel1.Location = new System.Drawing.Point(195, 175);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(618, 215);
            this.panel1.TabIndex = 4;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(141, 56);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // RefreshButton
            // 
            this.RefreshButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RefreshButton.Image = ((System.Drawing.Image)(resources.GetObject("RefreshButton.Image")));
            this.RefreshButton.Location = new System.Drawing.Point(34, 23);
            this.RefreshButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(64, 51);
            this.RefreshButton.TabIndex = 41;
            this.toolTip1.SetToolTip(this.RefreshButton, "refresh");
            this.RefreshButton.UseVisualStyleBackColor = true;
            this.RefreshButton.Visible = false;
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // TypeComboBox
            // 
            this.TypeComboBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TypeComboBox.FormattingEnabled = true;
            this.TypeComboBox.Items.AddRange(new object[] {
            "Date+Time",
            "Name+Firstname",
            "Both"});
            this.TypeComboBox.Location = new System.Drawing.Point(631, 118);
            this.TypeComboBox.Name = "TypeComboBox";
            this.TypeComboBox.Size = new System.Drawing.Size(182, 33);
            this.TypeComboBox.TabIndex = 31;
            this.TypeComboBox.SelectedIndexChanged += new System.EventHandler(this.TypeComboBox_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(29, 76);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(150, 25);
            this.label3.TabIndex = 30;
            this.label3.Text = "Image filename:";
            // 
            // FileNameTextBox
            // 
            this.FileNameTextBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FileNameTextBox.Location = new System.Drawing.Point(195, 71);
            this.FileNameTextBox.Name = "FileNameTextBox";
            this.FileNameTextBox.Size = new System.Drawing.Size(618, 30);
            this.FileNameTextBox.TabIndex = 29;
            // 
            // HeadLabel
            // 
            this.HeadLabel.AutoSize = true;
            this.HeadLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 22.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HeadLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.HeadLabel.Location = new System.Drawing.Point(275, 9);
            this.HeadLabel.Name = "HeadLabel";
            this.HeadLabel.Size = new System.Drawing.Size(357, 44);
            this.HeadLabel.TabIndex = 32;
            this.HeadLabel.Text = "Audiometrie image";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.RbGIF);
            this.groupBox1.Controls.Add(this.RbTIFF);
            this.groupBox1.Controls.Add(this.RbBMP);
            this.groupBox1.Controls.Add(this.RbJPG);
            this.groupBox1.Controls.Add(this.RbPNG);
            this.groupBox1.Location = new System.Drawing.Point(195, 110);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(430, 58);
            this.groupBox1.TabIndex = 33;
            this.groupBox1.TabStop = false;
            // 
            // RbGIF
            // 
            this.RbGIF.AutoSize = true;
            this.RbGIF.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RbGIF.Location = new System.Drawing.Point(346, 14);
            this.RbGIF.Name = "RbGIF";
            this.RbGIF.Size = new System.Drawing.Size(65, 29);
            this.RbGIF.TabIndex = 4;
            this.RbGIF.Text = "GIF";
            this.RbGIF.UseVisualStyleBackColor = true;
            this.RbGIF.CheckedChanged += new System.EventHandler(this.ImageType_CheckedChanged);
            // 
            // RbTIFF
            // 
            this.RbTIFF.AutoSize = true;
            this.RbTIFF.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RbTIFF.Location = new System.Drawing.Point(264, 13);
            this.RbTIFF.Name = "RbTIFF";
            this.RbTIFF.Size = new System.Drawing.Size(75, 29);
            this.RbTIFF.TabIndex = 3;
            this.RbTIFF.Text = "TIFF";
            this.RbTIFF.UseVisualStyleBackColor = true;
            this.RbTIFF.CheckedChanged += new System.EventHandler(this.ImageType_CheckedChanged);
            // 
            // RbBMP
            // 
            this.RbBMP.AutoSize = true;
            this.RbBMP.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RbBMP.Location = new System.Drawing.Point(182, 14);
            this.RbBMP.Name = "RbBMP";
            this.RbBMP.Size = new System.Drawing.Size(76, 29);
            this.RbBMP.TabIndex = 2;
            this.RbBMP.Text = "BMP";
            this.RbBMP.UseVisualStyleBackColor = true;
            this.RbBMP.CheckedChanged += new System.EventHandler(this.ImageType_CheckedChanged);
            // 
            // RbJPG
            // 
            this.RbJPG.AutoSize = true;
            this.RbJPG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RbJPG.Location = new System.Drawing.Point(88, 14);
            this.RbJPG.Name = "RbJPG";
            this.RbJPG.Size = new System.Drawing.Size(72, 29);
            this.RbJPG.TabIndex = 1;
            this.RbJPG.Text = "JPG";
            this.RbJPG.UseVisualStyleBackColor = true;
            this.RbJPG.CheckedChanged += new System.EventHandler(this.ImageType_CheckedChanged);
            // 
            // RbPNG
            // 
            this.RbPNG.AutoSize = true;
            this.RbPNG.Checked = true;
            this.RbPNG.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.RbPNG.Location = new System.Drawing.Point(7, 14);
            this.RbPNG.Name = "RbPNG";
            this.RbPNG.Size = new System.Drawing.Size(75, 29);
            this.RbPNG.TabIndex = 0;
            this.RbPNG.TabStop = true;
            this.RbPNG.Text = "PNG";
            this.RbPNG.UseVisualStyleBackColor = true;
            this.RbPNG.CheckedChanged += new System.EventHandler(this.ImageType_CheckedChanged);
            // 
            // TypeImageLabel
            // 
            this.TypeImageLabel.AutoSize = true;
            this.TypeImageLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TypeImageLabel.Location = new System.Drawing.Point(29, 126);
            this.TypeImageLabel.Name = "TypeImageLabel";
            this.TypeImageLabel.Size = new System.Drawing.Size(108, 25);
            this.TypeImageLabel.TabIndex = 34;
            this.TypeImageLabel.Text = "Image type";
            // 
            // checkBoxLaunch
            // 
            this.checkBoxLaunch.AutoSize = true;
            this.checkBoxLaunch.Checked = true;
            this.checkBoxLaunch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxLaunch.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxLaunch.Location = new System.Drawing.Point(322, 405);
            this.checkBoxLaunch.Name = "checkBoxLaunch";
            this.checkBoxLaunch.Size = new System.Drawing.Size(189, 29);
            this.checkBoxLaunch.TabIndex = 35;
            this.checkBoxLaunch.Text = "Launch file viewer";
            this.checkBoxLaunch.UseVisualStyleBackColor = true;
            // 
            // InfoButton
            // 
            this.InfoButton.BackColor = System.Drawing.SystemColors.Info;
            this.InfoButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.InfoButton.Location = new System.Drawing.Point(273, 398);
            this.InfoButton.Margin = new System.Windows.Forms.Padding(4);
            this.InfoButton.Name = "InfoButton";
            this.InfoButton.Size = new System.Drawing.Size(43, 41);
            this.InfoButton.TabIndex = 38;
            this.InfoButton.Text = "?";
            this.InfoButton.UseVisualStyleBackColor = false;
            this.InfoButton.Click += new System.EventHandler(this.InfoButton_Click);
            // 
            // SizeLabel
            // 
            this.SizeLabel.AutoSize = true;
            this.SizeLabel.BackColor = System.Drawing.SystemColors.Info;
            this.SizeLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SizeLabel.Location = new System.Drawing.Point(181, 450);
            this.SizeLabel.Name = "SizeLabel";
            this.SizeLabel.Size = new System.Drawing.Size(60, 29);
            this.SizeLabel.TabIndex = 40;
            this.SizeLabel.Text = "Size";
            this.SizeLabel.Visible = false;
            // 
            // SettingsButton
            // 
            this.SettingsButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SettingsButton.Location = new System.Drawing.Point(23, 180);
            this.SettingsButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.SettingsButton.Name = "SettingsButton";
            this.SettingsButton.Size = new System.Drawing.Size(165, 56);
            this.SettingsButton.TabIndex = 50;
            this.SettingsButton.Text = "Settings";
            this.SettingsButton.UseVisualStyleBackColor = true;
            this.SettingsButton.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SettingsButton_MouseClick);
            // 
            // DefaultButton
            // 
            this.DefaultButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DefaultButton.Location = new System.Drawing.Point(24, 240);
            this.DefaultButton.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.DefaultButton.Name = "DefaultButton";
            this.DefaultButton.Size = new System.Drawing.Size(164, 56);
            this.DefaultButton.TabIndex = 59;
            this.DefaultButton.Text = "Default";
            this.DefaultButton.UseVisualStyleBackColor = true;
            this.DefaultButton.Click += new System.EventHandler(this.DefaultButton_Click);
            // 
            // ReadyLabel
            // 
            this.ReadyLabel.AutoSize = true;
            this.ReadyLabel.BackColor = System.Drawing.SystemColors.Info;
            this.ReadyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 13.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ReadyLabel.Location = new System.Drawing.Point(355, 450);
            this.ReadyLabel.Name = "ReadyLabel";
            this.ReadyLabel.Size = new System.Drawing.Size(82, 29);
            this.ReadyLabel.TabIndex = 60;
            this.ReadyLabel.Text = "Ready";
            this.ReadyLabel.Visible = false;
            // 
            // AImageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(817, 485);
            this.Controls.Add(this.ReadyLabel);
            this.Controls.Add(this.DefaultButton);
            this.Controls.Add(this.SettingsButton);
            this.Controls.Add(this.RefreshButton);
            this.Controls.Add(this.SizeLabel);
            this.Controls.Add(this.InfoButton);
            this.Controls.Add(this.checkBoxLaunch);
            this.Controls.Add(this.TypeImageLabel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.HeadLabel);
            this.Controls.Add(this.TypeComboBox);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.FileNameTextBox);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.StartButton);
            this.Controls.Add(this.QuitButton);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AImageForm";
            this.Text = "ImageForm";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.ImageForm_Paint);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


        #region  Event Handlers

        /// <summary>
        /// Closes without saving; any setting changed through the Settings menu is already stored
        /// in AForm1.
        /// </summary>
        private void QuitButton_Click(object sender, System.EventArgs e) {

            this.Close();
        }

        //
        // Start Button event handler
        private void StartButton_Click(object sender, System.EventArgs e) {
            // Produces the saved image. It clears the bitmap, draws with GDI through the bitmap's
            // device context, saves in the format set by Extension, and then either opens the file
            // or reports its path.
            Graphics Graphic = Graphics.FromImage(VirtualBitmap);
            SolidBrush WhiteBrush = new SolidBrush(Color.White);
            Rectangle myRectangle = new Rectangle(0, 0, VirtualBitmap.Width, VirtualBitmap.Height);
            // A new Bitmap starts fully transparent, and this one is reused on every click, so it
            // is painted white to remove earlier output and give JPEG and BMP a white background.
            Graphic.FillRectangle(WhiteBrush, myRectangle);
            WhiteBrush.Dispose();

            // While the HDC is held, the Graphics object must not be used. ReleaseHdc has to come
            // before Dispose so that the GDI drawing reaches the bitmap.
            IntPtr HDC = Graphic.GetHdc();
            // pen and brush
            IntPtr hPen = CreatePen(PenStyles.PS_SOLID, AForm1.GridThickness, AFuncties.intkleur(AForm1.GridColor));
            // This pen uses AForm1.GridThickness and GridColor, which are separate from the Img
            // settings; the drawing methods select their own pens over it.
            SelectObject(HDC, hPen);

            // The grid is drawn first so the plotted series and markers from PrintImg lie on top
            // of it; the table is drawn last in the lower part of the page.
            ImgGrid(HDC, VirtualBitmap.Width, VirtualBitmap.Height);
            PrintImg(sender, e, HDC);
            ImgTable(HDC, VirtualBitmap.Width, VirtualBitmap.Height);
            DeleteObject(hPen);
            Graphic.ReleaseHdc(HDC);
            Graphic.Dispose();

            String pathImage;
            // If the text box holds a rooted path, Path.Combine returns that path unchanged and
            // ignores InstallationDir.
            pathImage = Path.Combine(AForm1.InstallationDir, FileNameTextBox.Text);
            // The format follows Extension, not the extension typed in the name, so "a.png" saved
            // with JPG chosen is still JPEG data.
            switch (Extension) {
                case (1):
                    VirtualBitmap.Save(pathImage, ImageFormat.Png);
                    break;
                case (2):
                    VirtualBitmap.Save(pathImage, ImageFormat.Jpeg);
                    break;
                case (3):
                    VirtualBitmap.Save(pathImage, ImageFormat.Bmp);
                    break;
                case (4):
                    VirtualBitmap.Save(pathImage, ImageFormat.Tiff);
                    break;
                case (5):
                    VirtualBitmap.Save(pathImage, ImageFormat.Gif);
                    break;
                default:
                    VirtualBitmap.Save(pathImage, ImageFormat.Png);
                    break;
            }


            FileInfo ImageFile = new FileInfo(pathImage);
            // Integer division by 1024: 1500 bytes shows "1 kb", and anything under 1024 bytes
            // shows "0 kb".
            SizeLabel.Text = "Filesize " + (ImageFile.Length / 1024).ToString() + " kb";
            SizeLabel.Visible = true;

            // When checked, the path is passed to Process.Start to open it; otherwise the path is
            // shown in ReadyLabel.
            if (checkBoxLaunch.Checked)
                System.Diagnostics.Process.Start(pathImage);
            else {
                ReadyLabel.Text = "File: " + pathImage + " ok.";
                ReadyLabel.Visible = true;
            }
        }

        /// <summary>
        /// Writes the page's texts and plots the two series, AForm1.RL on the left half and
        /// AForm1.LL on the right. It uses the same coordinates as ImgGrid, so the points land on
        /// that grid.
        /// </summary>
        private void PrintImg(object sender, System.EventArgs e, IntPtr hdc) {
            int Bx;
            int xImg = 2000;
            int yImg = 3000;
            int y;
            int x1 = 50;
            String Help;
            int LossLeft = 0;
            int x = 20;
            int Gemiddelde = 0;
            int CountRight = 0;
            int CountLeft = 0;

            // Row height for text: 3000 / 48 = 62 after integer division. Row n sits at 62 * n, so
            // row 47, the last, is at y = 2914.
            int Bovenrand = yImg / 48;

            for (Bx = 0; Bx < 14; Bx++) {

                if ((AForm1.RL[Bx] < 1250) && (AForm1.RL[Bx] > 0)) {
                    Gemiddelde += AForm1.RL[Bx] - 3;
                    CountRight++;
                }
            }
            if (CountRight == 0) CountRight = 1;
            Gemiddelde *= 5;
            Gemiddelde /= CountRight;
            for (Bx = 0; Bx < 14; Bx++) {
                if ((AForm1.LL[Bx] < 1250) && (AForm1.LL[Bx] > 0)) {
                    LossLeft += AForm1.LL[Bx] - 3;
                    CountLeft++;
                }
            }
            if (CountLeft == 0) CountLeft = 1;
            LossLeft *= 5;
            LossLeft /= CountLeft;

            IntPtr hFont;
            IntPtr hFontOriginal;
            IntPtr hFontTime;
            IntPtr hFontLarge;
            // Heights and widths are in bitmap pixels. hFontTime passes 1000, the top of the GDI
            // weight range.
            hFont = CreateFont(50, 22, 0, 0, FW_HEAVY, 0, 0, 0, ANSI_CHARSET, OUT_DEFAULT_PRECIS, CLIP_DEFAULT_PRECIS, DEFAULT_QUALITY, FF_SWISS, "");
            hFontTime = CreateFont(54, 27, 0, 0, 1000, 0, 0, 0, ANSI_CHARSET, OUT_DEFAULT_PRECIS, CLIP_DEFAULT_PRECIS, DEFAULT_QUALITY, FF_SWISS, "");
            hFontLarge = CreateFont(80, 40, 0, 0, FW_HEAVY, 0, 0, 0, ANSI_CHARSET, OUT_DEFAULT_PRECIS, CLIP_DEFAULT_PRECIS, DEFAULT_QUALITY, FF_SWISS, "");

            // COLORREF 0 is black, and it stays the text colour until ImgTable switches to red for
            // some values.
            SetTextColor(hdc, 0);
            hFontOriginal = SelectObject(hdc, hFontLarge);
            // x = 2000 * 9 / 30 = 600 on the top row.
            TextOut(hdc, xImg * 9 / 30, Bovenrand, AForm1.S406, AForm1.S406.Length);
            DeleteObject(hFontOriginal);
            IntPtr hFontTimeOld;
            hFontTimeOld = SelectObject(hdc, hFontTime);
            // Both labels are at y = 620, one at x = 400 over the left chart and one at x = 1422
            // over the right chart.
            TextOut(hdc, xImg * 18 / 90, Bovenrand * 10, AForm1.S290, AForm1.S290.Length);
            TextOut(hdc, xImg * 64 / 90, Bovenrand * 10, AForm1.S300, AForm1.S300.Length);
            TextOut(hdc, x1, Bovenrand * 40, AForm1.S731, AForm1.S731.Length);
            Help = "Metadata";
            // Bx is reused here as a scratch y value: 3000 * 30 / 48 = 1875.
            Bx = yImg * 30 / 48;
            TextOut(hdc, x1, Bx, Help, Help.Length);
            DeleteObject(hFontTimeOld);
            // SelectObject returns the font it replaces, so hFontOriginal now holds hFontTime; in
            // the same way hFontTimeOld held hFontLarge. Freeing these returned handles later
            // releases all three fonts created above.
            hFontOriginal = SelectObject(hdc, hFont);
            DateTime M = System.DateTime.Now;
            // The current local time, in the current culture's format, is printed on the top row
            // at x = 1333.
            TextOut(hdc, xImg * 2 / 3, Bovenrand, M.ToString(), M.ToString().Length);
            // Labels go on rows 3 to 7 at x = 50, and their values go in the second column at x =
            // 2000 * 13 / 40 = 650.
            TextOut(hdc, x1, Bovenrand * 3, AForm1.S400, AForm1.S400.Length);
            TextOut(hdc, x1, Bovenrand * 4, AForm1.S401, AForm1.S401.Length);
            TextOut(hdc, x1, Bovenrand * 5, AForm1.S402, AForm1.S402.Length);
            TextOut(hdc, x1, Bovenrand * 6, AForm1.S403, AForm1.S403.Length);
            Help = AForm1.StrRecordingDate + ": " + AForm1.RecordDate.ToString();
            TextOut(hdc, x1, Bovenrand * 7, Help, Help.Length);
            TextOut(hdc, xImg * 13 / 40, Bovenrand * 3, AForm1.PatientName.Trim(), AForm1.PatientName.Trim().Length);
            TextOut(hdc, xImg * 13 / 40, Bovenrand * 4, AForm1.PatientFirstName.Trim(), AForm1.PatientFirstName.Trim().Length);
            TextOut(hdc, xImg * 13 / 40, Bovenrand * 5, AForm1.PatientBirthDate.Trim(), AForm1.PatientBirthDate.Trim().Length);
            TextOut(hdc, xImg * 13 / 40, Bovenrand * 6, AForm1.PatientDossier, AForm1.PatientDossier.Length);
            // TotalTime is in milliseconds, printed as "12 min 34 sec".
            if (AForm1.TotalTime > 0) {
                TextOut(hdc, x1, Bovenrand * 8, AForm1.StrRecordingTime, AForm1.StrRecordingTime.Length);
                string StrTime = AFuncties.TimeText(AForm1.TotalTime);
                TextOut(hdc, xImg * 13 / 40, Bovenrand * 8, StrTime, StrTime.Length);
            }
            string Text9;
            string Text10;
            string Text11;
            string Text12;
            string Text13;
            string Text14;

            Text9 = "";
            Text10 = "";
            Text11 = "";
            Text12 = "";
            Text13 = "";
            Text14 = "";

            // TAAL selects one of five sets of six lines. Any other value leaves all six empty,
            // and TextOut with a length of 0 draws nothing.
            if (AForm1.TAAL == 1) {
                Text9 = AForm1.SG9;
                Text10 = AForm1.SG10;
                Text11 = AForm1.SG11;
                Text12 = AForm1.SG12;
                Text13 = AForm1.SG13;
                Text14 = AForm1.SG14;
            }

            if (AForm1.TAAL == 2) {
                Text9 = AForm1.DG9;
                Text10 = AForm1.DG10;
                Text11 = AForm1.DG11;
                Text12 = AForm1.DG12;
                Text13 = AForm1.DG13;
                Text14 = AForm1.DG14;
            }

            if (AForm1.TAAL == 3) {
                Text9 = AForm1.EG9;
                Text10 = AForm1.EG10;
                Text11 = AForm1.EG11;
                Text12 = AForm1.EG12;
                Text13 = AForm1.EG13;
                Text14 = AForm1.EG14;
            }

            if (AForm1.TAAL == 4) {
                Text9 = AForm1.FG9;
                Text10 = AForm1.FG10;
                Text11 = AForm1.FG11;
                Text12 = AForm1.FG12;
                Text13 = AForm1.FG13;
                Text14 = AForm1.FG14;
            }

            if (AForm1.TAAL == 5) {
                Text9 = AForm1.ESG9;
                Text10 = AForm1.ESG10;
                Text11 = AForm1.ESG11;
                Text12 = AForm1.ESG12;
                Text13 = AForm1.ESG13;
                Text14 = AForm1.ESG14;
            }





            // These six lines fill rows 41 to 46, from y = 2542 to 2852, below the table drawn by
            // ImgTable.
            TextOut(hdc, x1, Bovenrand * 41, Text9, Text9.Length);
            TextOut(hdc, x1, Bovenrand * 42, Text10, Text10.Length);
            TextOut(hdc, x1, Bovenrand * 43, Text11, Text11.Length);
            TextOut(hdc, x1, Bovenrand * 44, Text12, Text12.Length);
            TextOut(hdc, x1, Bovenrand * 45, Text13, Text13.Length);
            TextOut(hdc, x1, Bovenrand * 46, Text14, Text14.Length);
            Help = AForm1.S750 + " " + AForm1.SG15;
            // The footer shares row 47 with the text at x = 2000 * 13 / 20 = 1300.
            TextOut(hdc, x, Bovenrand * 47, Help, Help.Length);
            Help = "http://www.vendor.example";
            TextOut(hdc, xImg * 13 / 20, Bovenrand * 47, Help, Help.Length);

            DeleteObject(hFontOriginal);
            DeleteObject(hFont);
            int Black = 0;
            // The right-side series is drawn with COLORREF 255, which is red, at the signal
            // thickness.
            IntPtr hPen1 = CreatePen(PenStyles.PS_SOLID, AForm1.ImgSignalThickness, 255);
            SelectObject(hdc, hPen1);
            // y = 675 is the top of the chart and matches y1 in ImgGrid.
            y = yImg * 9 / 40;
            // Bovenrand is now a divisor, so a value v is drawn at y = 675 + v * 50. For example,
            // v = 3 gives y = 825, which is the third grid line, labeled 0 by ImgGrid.
            Bovenrand = 60;

            // Skips leading entries that are 0 or below, or 1255 or above, and stops at index 13
            // at most.
            Bx = 0;
            while ((AForm1.RL[Bx] <= 0 || AForm1.RL[Bx] >= 1255) && Bx < 13) Bx++;
            // x = 50 + Bx * 1900 / 28, so odd indexes fall on ImgGrid's frequency lines: index 1
            // is at x = 117 (125) and index 7 at x = 525 (1000).
            MoveToEx(hdc, x1 + Bx * (xImg - x1 * 2) / 28, y + AForm1.RL[Bx] * yImg / Bovenrand, IntPtr.Zero);
            int PrevB = Bx;

            // Index 0 is never plotted: when the scan stops at 0, the loops start at 1.
            if (PrevB == 0) PrevB = 1;
            int PrevBx = PrevB;
            // Each valid entry is joined to the last valid one before it, so invalid entries are
            // bridged rather than breaking the line. The first valid entry gives a zero-length
            // segment.
            for (Bx = PrevB; Bx < 14; Bx++) {
                if (AForm1.RL[Bx] > 0 && AForm1.RL[Bx] < 1255) {
                    MoveToEx(hdc, x1 + PrevBx * (xImg - x1 * 2) / 28, y + AForm1.RL[PrevBx] * yImg / Bovenrand, IntPtr.Zero);
                    LineTo(hdc, x1 + Bx * (xImg - x1 * 2) / 28, y + AForm1.RL[Bx] * yImg / Bovenrand);
                    PrevBx = Bx;
                }
            }

            DeleteObject(hPen1);
            hPen1 = CreatePen(PenStyles.PS_SOLID, AForm1.ImgEllipseThickness, Black);
            SelectObject(hdc, hPen1);
            // Each valid point gets a black circle of radius ImgEllipse centred on it, drawn with
            // the ellipse thickness.
            for (Bx = PrevB; Bx < 14; Bx++) {
                if (AForm1.RL[Bx] > 0 && AForm1.RL[Bx] < 1255) {
                    Ellipse(
                        hdc,
                        x1 + Bx * (xImg - x1 * 2) / 28 - AForm1.ImgEllipse,
                        y + AForm1.RL[Bx] * yImg / Bovenrand - AForm1.ImgEllipse,
                        x1 + Bx * (xImg - x1 * 2) / 28 + AForm1.ImgEllipse,
                        y + AForm1.RL[Bx] * yImg / Bovenrand + AForm1.ImgEllipse
                        );
                }
            }
            // The left-side series uses the same scan, but starting at 1 is applied right away.
            // Its x positions are shifted by xImg / 2 = 1000 instead of x1 = 50, which places it
            // on the right chart.
            Bx = 0;
            while ((AForm1.LL[Bx] <= 0 || AForm1.LL[Bx] >= 1255) && Bx < 13) Bx++;
            if (Bx == 0) Bx = 1;
            PrevB = Bx;
            DeleteObject(hPen1);
            hPen1 = CreatePen(PenStyles.PS_SOLID, AForm1.ImgSignalThickness, AFuncties.intkleur(255));
            SelectObject(hdc, hPen1);
            PrevBx = Bx;

            for (Bx = PrevB; Bx < 14; Bx++) {
                if (AForm1.LL[Bx] > 0 && AForm1.LL[Bx] < 1255) {
                    MoveToEx(hdc, xImg / 2 + PrevBx * (xImg - x1 * 2) / 28, y + AForm1.LL[PrevBx] * yImg / Bovenrand, IntPtr.Zero);
                    LineTo(hdc, xImg / 2 + Bx * (xImg - x1 * 2) / 28, y + AForm1.LL[Bx] * yImg / Bovenrand);
                    PrevBx = Bx;
                }
            }

            DeleteObject(hPen1);
            hPen1 = CreatePen(PenStyles.PS_SOLID, AForm1.ImgEllipseThickness, Black);
            SelectObject(hdc, hPen1);
            // Left-side points are marked with an X made of two diagonals, each reaching
            // ImgEllipse pixels from the point in x and y, instead of a circle.
            for (Bx = PrevB; Bx < 14; Bx++) {
                if (AForm1.LL[Bx] > 0 && AForm1.LL[Bx] < 1255) {
                    MoveToEx(hdc, xImg / 2 + Bx * (xImg - x1 * 2) / 28 - AForm1.ImgEllipse, y + AForm1.LL[Bx] * yImg / Bovenrand - AForm1.ImgEllipse, IntPtr.Zero);
                    LineTo(hdc, xImg / 2 + Bx * (xImg - x1 * 2) / 28 + AForm1.ImgEllipse, y + AForm1.LL[Bx] * yImg / Bovenrand + AForm1.ImgEllipse);
                    MoveToEx(hdc, xImg / 2 + Bx * (xImg - x1 * 2) / 28 - AForm1.ImgEllipse, y + AForm1.LL[Bx] * yImg / Bovenrand + AForm1.ImgEllipse, IntPtr.Zero);
                    LineTo(hdc, xImg / 2 + Bx * (xImg - x1 * 2) / 28 + AForm1.ImgEllipse, y + AForm1.LL[Bx] * yImg / Bovenrand - AForm1.ImgEllipse);
                }
            }
            DeleteObject(hFontOriginal);
            DeleteObject(hPen1);

        }
        /// <summary>
        /// Draws both chart grids on the page: frequency and level labels first with a temporary
        /// font, then the vertical and horizontal lines. The left chart starts at x1 = 50 and the
        /// right one at xPage / 2.
        /// </summary>
        private void ImgGrid(IntPtr hdc, int xPage, int yPage) {
            int Prevx;
            int kleurGrid = AFuncties.intkleur(AForm1.ImgGridColor);
            int y1;
            int x1 = 50;
            int Boven = 60;

            IntPtr hFont;
            IntPtr hFontOriginal;
            hFont = CreateFont(30, 15, 0, 0, FW_HEAVY, 0, 0, 0, ANSI_CHARSET, OUT_DEFAULT_PRECIS, CLIP_DEFAULT_PRECIS, DEFAULT_QUALITY, FF_SWISS, "");
            SetTextColor(hdc, 0);
            hFontOriginal = SelectObject(hdc, hFont);
            // y1 = 3000 * 9 / 40 = 675; one grid step is yPage / Boven = 50 pixels.
            y1 = yPage * 9 / 40;
            int Hz = 125;
            Prevx = 1;
            // Hz doubles from 125 to 8000, giving seven labels; the next value, 16000, ends the
            // loop. Each label sits at y = 675 + 1050 = 1725, just below the lowest line at 1675.
            while (Hz < 10000) {
                TextOut(hdc, x1 + xPage / 40 + (xPage - x1 * 2) * (Prevx - 1) / 14, y1 + yPage * 21 / Boven, Hz.ToString(), Hz.ToString().Length);
                TextOut(hdc, xPage / 2 + xPage / 40 + (xPage - x1 * 2) * (Prevx - 1) / 14, y1 + yPage * 21 / Boven, Hz.ToString(), Hz.ToString().Length);
                Prevx++;
                Hz *= 2;
            }
            // db-scale 
            Hz = -10;
            Prevx = 1;
            // Twenty level labels from -10 to 85 in steps of 5, at y = 675 + 50 * Prevx, which is
            // 725 to 1675. They are placed at x = 50 on the left chart and at x = 1010 on the
            // right.
            while (Hz < 90) {
                TextOut(hdc, x1, y1 + yPage * Prevx / Boven, Hz.ToString(), Hz.ToString().Length);
                TextOut(hdc, xPage / 2 + 10, y1 + yPage * Prevx / Boven, Hz.ToString(), Hz.ToString().Length);
                Prevx++;
                Hz += 5;
            }
            // Puts the earlier font back and frees the temporary font in a single step.
            DeleteObject(SelectObject(hdc, hFontOriginal));
            IntPtr hPen;

            hPen = CreatePen(PenStyles.PS_SOLID, AForm1.ImgGridThickness, kleurGrid);
            // pen and brush
            SelectObject(hdc, hPen);


            y1 = yPage * 9 / 40;
            Hz = 125;
            Prevx = 1;
            while (Hz < 10000) {
                // The 1000 line gets two extra lines at plus and minus ImgGridThickness, so it
                // stands out as a thicker line. It lies at x = 50 + 1900 * 7 / 28 = 525.
                if (Hz == 1000) {
                    MoveToEx(hdc, x1 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28 - AForm1.ImgGridThickness, y1 + yPage / Boven, IntPtr.Zero);
                    LineTo(hdc, x1 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28 - AForm1.ImgGridThickness, y1 + yPage * 20 / Boven);
                    MoveToEx(hdc, x1 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28 + AForm1.ImgGridThickness, y1 + yPage / Boven, IntPtr.Zero);
                    LineTo(hdc, x1 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28 + AForm1.ImgGridThickness, y1 + yPage * 20 / Boven);
                }

                // Main lines sit at the odd indexes 1, 3, ..., 13, which are x = 50 + 1900 * (2k -
                // 1) / 28, and run from y = 725 to 1675.
                MoveToEx(hdc, x1 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28, y1 + yPage / Boven, IntPtr.Zero);
                LineTo(hdc, x1 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28, y1 + yPage * 20 / Boven);
                Prevx++;
                Hz *= 2;
            }

            Hz = 125;
            Prevx = 1;
            while (Hz < 10000) {
                if (Hz == 1000) {
                    MoveToEx(hdc, xPage / 2 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28 - AForm1.ImgGridThickness, y1 + yPage / Boven, IntPtr.Zero);
                    LineTo(hdc, xPage / 2 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28 - AForm1.ImgGridThickness, y1 + yPage * 20 / Boven);
                    MoveToEx(hdc, xPage / 2 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28 + AForm1.ImgGridThickness, y1 + yPage / Boven, IntPtr.Zero);
                    LineTo(hdc, xPage / 2 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28 + AForm1.ImgGridThickness, y1 + yPage * 20 / Boven);
                }
                MoveToEx(hdc, xPage / 2 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28, y1 + yPage / Boven, IntPtr.Zero);
                LineTo(hdc, xPage / 2 + (xPage - x1 * 2) * (Prevx * 2 - 1) / 28, y1 + yPage * 20 / Boven);
                Prevx++;
                Hz *= 2;
            }

            Hz = 125;
            Prevx = 3;

            // Four extra lines at the even indexes 6, 8, 10 and 12 lie halfway between the main
            // lines from 500 up to 8000, on both charts.
            while (Hz < 2000) {
                MoveToEx(hdc, x1 + (xPage - x1 * 2) * (Prevx * 2) / 28, y1 + yPage / Boven, IntPtr.Zero);
                LineTo(hdc, x1 + (xPage - x1 * 2) * (Prevx * 2) / 28, y1 + yPage * 20 / Boven);

                MoveToEx(hdc, xPage / 2 + (xPage - x1 * 2) * (Prevx * 2) / 28, y1 + yPage / Boven, IntPtr.Zero);
                LineTo(hdc, xPage / 2 + (xPage - x1 * 2) * (Prevx * 2) / 28, y1 + yPage * 20 / Boven);
                Prevx++;
                Hz *= 2;
            }
            // Hz is reused here for the level. Each line spans x = 121 to 929 on the left and 1071
            // to 1879 on the right, since xPage / 28 = 71.
            Hz = -10;
            Prevx = 1;
            while (Hz < 90) {
                MoveToEx(hdc, x1 + xPage / 28, y1 + yPage * Prevx / Boven, IntPtr.Zero);
                LineTo(hdc, xPage / 2 - xPage / 28, y1 + yPage * Prevx / Boven);
                MoveToEx(hdc, xPage / 2 + xPage / 28, y1 + yPage * Prevx / Boven, IntPtr.Zero);
                LineTo(hdc, xPage - (xPage / 28 + x1), y1 + yPage * Prevx / Boven);
                // The 0 line, at Prevx = 3 and y = 825, gets two extra lines at plus and minus
                // ImgGridThickness, one pair on each chart.
                if (Hz == 0) {
                    MoveToEx(hdc, x1 + xPage / 28, y1 + yPage * Prevx / Boven - AForm1.ImgGridThickness, IntPtr.Zero);
                    LineTo(hdc, xPage / 2 - xPage / 28, y1 + yPage * Prevx / Boven - AForm1.ImgGridThickness);
                    MoveToEx(hdc, x1 + xPage / 28, y1 + yPage * Prevx / Boven + AForm1.ImgGridThickness, IntPtr.Zero);
                    LineTo(hdc, xPage / 2 - xPage / 28, y1 + yPage * Prevx / Boven + AForm1.ImgGridThickness);
                    MoveToEx(hdc, xPage / 2 + xPage / 28, y1 + yPage * Prevx / Boven - AForm1.ImgGridThickness, IntPtr.Zero);
                    LineTo(hdc, xPage - (xPage / 28 + x1), y1 + yPage * Prevx / Boven - AForm1.ImgGridThickness);
                    MoveToEx(hdc, xPage / 2 + xPage / 28, y1 + yPage * Prevx / Boven + AForm1.ImgGridThickness, IntPtr.Zero);
                    LineTo(hdc, xPage - (xPage / 28 + x1), y1 + yPage * Prevx / Boven + AForm1.ImgGridThickness);
                }
                Prevx++;
                Hz += 5;
            }
            DeleteObject(hPen);

        }
        /// <summary>
        /// Writes the statistics table below the charts. Rows are at yPage * r / 48, with r from 31
        /// to 38 (y = 1937 to 2375). Columns are at x = 800, 1050 and 1300 for right, left and
        /// total, because vak = 3000 / 12 = 250.
        /// </summary>
        private void ImgTable(IntPtr hdc, int xPage, int yPage) {
            int y;

            int x1 = 50;
            int Regels = 48;
            int vak = yPage / 12;
            int x = xPage * 12 / 30;
            string Help = "";


            IntPtr hFont;
            hFont = CreateFont(30, 15, 0, 0, FW_HEAVY, 0, 0, 0, ANSI_CHARSET, OUT_DEFAULT_PRECIS, CLIP_DEFAULT_PRECIS, DEFAULT_QUALITY, FF_SWISS, "");
            SetTextColor(hdc, 0);
            // Middelen
            y = yPage * 31 / Regels;

            // With a positive TotalTime, the full table is written. The totals are also computed
            // and written back into AForm1, so each Start click updates LossDbTot, EmittedTot,
            // ReactionTot, ErrorTot, NoReactionTot, TrialsPerToneTot and MeanReactionTimeTot.
            if (AForm1.TotalTime > 0) {
                Help = AForm1.StrRe;
                TextOut(hdc, x, y, Help, Help.Length);
                Help = AForm1.StrLi;
                TextOut(hdc, x + vak, y, Help, Help.Length);
                Help = "Tot";
                TextOut(hdc, x + vak * 2, y, Help, Help.Length);

                Help = AForm1.StrMeandB;
                y = yPage * 32 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
                Help = AForm1.LossDbRe.ToString();
                TextOut(hdc, x, y, Help, Help.Length);
                Help = AForm1.LossDbLi.ToString();
                TextOut(hdc, x + vak, y, Help, Help.Length);
                // The loss total is the mean of the two sides, while the counts below are sums of
                // the two sides.
                AForm1.LossDbTot = (AForm1.LossDbRe + AForm1.LossDbLi) / 2;
                Help = AForm1.LossDbTot.ToString();
                TextOut(hdc, x + vak * 2, y, Help, Help.Length);

                Help = AForm1.StrEmitted;
                y = yPage * 33 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
                Help = AForm1.EmittedRe.ToString();
                TextOut(hdc, x, y, Help, Help.Length);
                Help = AForm1.EmittedLi.ToString();
                TextOut(hdc, x + vak, y, Help, Help.Length);
                AForm1.EmittedTot = AForm1.EmittedRe + AForm1.EmittedLi;
                Help = AForm1.EmittedTot.ToString();
                TextOut(hdc, x + vak * 2, y, Help, Help.Length);
                Help = AForm1.StrReactions;
                y = yPage * 34 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
                Help = AForm1.ReactionRe.ToString();
                TextOut(hdc, x, y, Help, Help.Length);
                Help = AForm1.ReactionLi.ToString();
                TextOut(hdc, x + vak, y, Help, Help.Length);
                AForm1.ReactionTot = AForm1.ReactionRe + AForm1.ReactionLi;
                Help = AForm1.ReactionTot.ToString();
                TextOut(hdc, x + vak * 2, y, Help, Help.Length);
                Help = AForm1.StrError;
                SetTextColor(hdc, 0);
                y = yPage * 35 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
                Help = AForm1.ErrorRe.ToString();
                // COLORREF 255 makes the error and no-reaction counts red; each row's label is set
                // back to black before it is drawn.
                SetTextColor(hdc, 255);
                TextOut(hdc, x, y, Help, Help.Length);
                Help = AForm1.ErrorLi.ToString();
                TextOut(hdc, x + vak, y, Help, Help.Length);
                AForm1.ErrorTot = AForm1.ErrorRe + AForm1.ErrorLi;
                Help = AForm1.ErrorTot.ToString();
                TextOut(hdc, x + vak * 2, y, Help, Help.Length);
                SetTextColor(hdc, 0);
                Help = AForm1.StrNoReaction;
                y = yPage * 36 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
                SetTextColor(hdc, 255);

                Help = AForm1.NoReactionRe.ToString();
                TextOut(hdc, x, y, Help, Help.Length);
                Help = AForm1.NoReactionLi.ToString();
                TextOut(hdc, x + vak, y, Help, Help.Length);
                AForm1.NoReactionTot = AForm1.NoReactionRe + AForm1.NoReactionLi;
                Help = AForm1.NoReactionTot.ToString();
                TextOut(hdc, x + vak * 2, y, Help, Help.Length);
                SetTextColor(hdc, 0);
                Help = AForm1.StrTrialsTone;
                y = yPage * 37 / Regels;

                TextOut(hdc, x1, y, Help, Help.Length);
                // Trials per tone is kept in tenths: 23 prints as "2.3", 5 as "0.5" and 0 as "0".
                Help = ((float)AForm1.TrialsPerToneRe / 10).ToString("0.#");
                SetTextColor(hdc, 0);
                TextOut(hdc, x, y, Help, Help.Length);
                Help = ((float)AForm1.TrialsPerToneLi / 10).ToString("0.#");
                TextOut(hdc, x + vak, y, Help, Help.Length);
                AForm1.TrialsPerToneTot = (AForm1.TrialsPerToneRe + AForm1.TrialsPerToneLi) / 2;
                Help = ((float)AForm1.TrialsPerToneTot / 10).ToString("0.#");
                TextOut(hdc, x + vak * 2, y, Help, Help.Length);
                Help = AForm1.StrReactionTime;
                y = yPage * 38 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
                SetTextColor(hdc, 0);
                // Reaction times are divided by 1000 and printed with up to two decimals: 1234
                // becomes "1.23", and 500 becomes "0.5".
                Help = ((float)AForm1.MeanReactionTimeRe / 1000).ToString("0.##");
                TextOut(hdc, x, y, Help, Help.Length);
                Help = ((float)AForm1.MeanReactionTimeLi / 1000).ToString("0.##");
                TextOut(hdc, x + vak, y, Help, Help.Length);

                AForm1.MeanReactionTimeTot = (AForm1.MeanReactionTimeRe + AForm1.MeanReactionTimeLi) / 2;
                Help = ((float)AForm1.MeanReactionTimeTot / 1000).ToString("0.##");
                TextOut(hdc, x + vak * 2, y, Help, Help.Length);
            }
            else {
                // Called before MeanDecibelsRe and MeanDecibelsLi are read for the short form of
                // the table.
                AFuncties.MeanDecibelsReLiBepalen();
                Help = AForm1.StrMeanDbRight + " " + AForm1.MeanDecibelsRe.ToString() + " dB";
                y = yPage * 32 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
                Help = AForm1.StrMeanDbLeft + " " + AForm1.MeanDecibelsLi.ToString() + " dB";
                y = yPage * 34 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
                Help = AForm1.StrMeandB + "- " + (((AForm1.MeanDecibelsRe + AForm1.MeanDecibelsLi) / 2).ToString()) + " dB";
                y = yPage * 36 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
                Help = AForm1.StrError + ": " + AForm1.GlobalErrorPercent.ToString();
                y = yPage * 38 / Regels;
                TextOut(hdc, x1, y, Help, Help.Length);
            }
            DeleteObject(hFont);
        }

        #endregion

        /// <summary>
        /// Grid colour item from the Settings menu. The dialog result is packed as R &lt;&lt; 16 |
        /// G &lt;&lt; 8 | B; for example, R = 255 with G and B at 0 gives 16711680.
        /// </summary>
        private void GridButton_Click(object sender, System.EventArgs e) {
            colorDialog1.Color = Color.FromArgb(AForm1.ImgGridColor);
            if (colorDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
                int Red = colorDialog1.Color.R;    /* get red color value */
                int Green = colorDialog1.Color.G;  /* get green color value */
                int Blue = colorDialog1.Color.B;    /* get blue color value */
                AForm1.ImgGridColor = (Red << 16) + (Green << 8) + Blue;
            }
            // Runs even when the dialog is cancelled, and turns any negative stored value
            // positive.
            AForm1.ImgGridColor = Math.Abs(AForm1.ImgGridColor);
            Done = 0;
            // Invalidate followed by Update repaints the form at once, so the preview uses the new
            // colour before this handler returns.
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// SelectedIndex already holds the new index here, so the rebuilt name follows the new
        /// scheme before the index is saved to AForm1.PDFIndex.
        /// </summary>
        private void TypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e) {
            ImageType_CheckedChanged(sender, e);
            AForm1.PDFIndex = TypeComboBox.SelectedIndex;
            TypeComboBox.Text = TypeComboBox.Items[TypeComboBox.SelectedIndex].ToString();
        }

        private void InfoButton_Click(object sender, System.EventArgs e) {
            MessageBox.Show("If checked, launches the associated Windows imageviewer.\nTo associate another viewer:" +
                 "\n- open Windows explorer." +
                 "\n- right click on imagefile" +
                 "\n- select -> Open with.." +
                 "\n  standard program - use always"
             );
        }

        /// <summary>
        /// Raised for both the radio button that loses its check and the one that gains it; both
        /// calls give the same result. It keeps AForm1.ImgType equal to Extension - 1 and rebuilds
        /// the three name variants exactly as the constructor does.
        /// </summary>
        private void ImageType_CheckedChanged(object sender, System.EventArgs e) {
            string Help = "";
            string Help1 = "";
            string Help2 = "";
            Extension = 1;
            if (RbPNG.Checked)
                Extension = 1;
            if (RbJPG.Checked)
                Extension = 2;
            if (RbBMP.Checked)
                Extension = 3;
            if (RbTIFF.Checked)
                Extension = 4;
            if (RbGIF.Checked)
                Extension = 5;
            AForm1.ImgType = Extension - 1;
            FileInfo AudFile = new FileInfo(AForm1.AudFileName);
            Help = AudFile.Name;
            switch (Extension) {
                case (1):
                    Help = Help.Replace(".ADF", ".png");
                    Help = Help.Replace(".adf", ".png");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".png";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    Help2 = Help2.Replace("/", "_");
                    break;
                case (2):
                    Help = Help.Replace(".ADF", ".jpg");
                    Help = Help.Replace(".adf", ".jpg");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".jpg";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    Help2 = Help2.Replace("/", "_");
                    break;
                case (3):
                    Help = Help.Replace(".ADF", ".bmp");
                    Help = Help.Replace(".adf", ".bmp");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".bmp";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    Help2 = Help2.Replace("/", "_"); break;
                case (4):
                    Help = Help.Replace(".ADF", ".tiff");
                    Help = Help.Replace(".adf", ".tiff");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".tiff";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    Help2 = Help2.Replace("/", "_");
                    break;
                case (5):
                    Help = Help.Replace(".ADF", ".gif").Replace(".adf", ".gif");
                    Help1 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + ".gif";
                    Help2 = AForm1.PatientName.Trim() + "_" + AForm1.PatientFirstName.Trim() + Help;
                    Help2 = Help2.Replace("/", "_");
                    break;
            }
            Help1 = Help1.Replace("/", "_");
            // With no scheme selected (index -1), the text box keeps its current name.
            if (TypeComboBox.SelectedIndex == 0)
                FileNameTextBox.Text = Help;
            if (TypeComboBox.SelectedIndex == 1)
                FileNameTextBox.Text = Help1;
            if (TypeComboBox.SelectedIndex == 2)
                FileNameTextBox.Text = Help2;
        }

        /// <summary>
        /// Preview only. It draws into the picture box's image anew on each form repaint.
        /// </summary>
        private void ImageForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e) {
            int x;
            // A repaint is skipped only while Done is above 3.
            if (Done > 3) return;
            x = 0;
            // The picture box is resized to fill the panel on every paint. The bitmap created
            // below keeps the panel size it had on the first paint.
            pictureBox1.Left = 0;
            pictureBox1.Top = 0;
            pictureBox1.Width = panel1.Width;
            pictureBox1.Height = panel1.Height;

            // Drawn into the picture box's own image, which it repaints from when it is uncovered,
            // and shown at once. The image is set only once: through the transparent panel, the
            // picture box's own repaint runs this handler too.
            if (pictureBox1.Image == null)
                pictureBox1.Image = new Bitmap(panel1.Width, panel1.Height);
            Graphics Graphic = Graphics.FromImage(pictureBox1.Image);
            Color Kleur = Color.White;
            SolidBrush SolidBrush = new SolidBrush(Kleur);
            Rectangle rect1 = new Rectangle(0, 0, panel1.Width, panel1.Height);
            Graphic.FillRectangle(SolidBrush, rect1);
            SolidBrush.Dispose();
            // GLowest Grid
            Color LowestColour = AFuncties.kleur(AForm1.ImgGridColor);
            Pen LowestPen = new Pen(LowestColour, AForm1.ImgGridThickness);
            x = 0;
            // Three level lines at H / 6 + (H - 2) * x / 3. With the designer's panel height of
            // 215, they fall at y = 35, 106 and 177.
            while (x < 3) {
                Graphic.DrawLine(LowestPen, 0, panel1.Height / 6 + (panel1.Height - 2) * x / 3, panel1.Width, panel1.Height / 6 + (panel1.Height - 2) * x / 3);
                x++;
            }
            x = 0;
            // Nine frequency lines at W / 10 + W * x / 9. With the designer's panel width of 618,
            // they start at x = 61 and are 68 or 69 pixels apart.
            while (x < 9) {
                Graphic.DrawLine(LowestPen, panel1.Width / 10 + panel1.Width * x / 9, 0, panel1.Width / 10 + panel1.Width * x / 9, panel1.Height);
                x++;
            }
            // lowest limit
            int[] rnd;
            rnd = new int[10];
            // New random levels (0 to 2) on each repaint, so the sample curve changes every time;
            // rnd[9] stays 0 and is not read.
            Random random = new Random();
            x = 0;
            while (x < 9) {
                rnd[x] = random.Next(3);
                x++;
            }
            Pen LPen = new Pen(Color.Red, AForm1.ImgSignalThickness);
            Pen pen = new Pen(Color.Black, AForm1.ImgEllipseThickness);
            x = 0;
            // Four red segments with circle markers. In this preview, ImgEllipse is the circle's
            // diameter, while PrintImg uses it as a radius.
            while (x < 4) {
                Graphic.DrawLine(LPen, panel1.Width / 10 + panel1.Width * x / 9, panel1.Height / 6 + panel1.Height * rnd[x] / 3, panel1.Width / 10 + panel1.Width * (x + 1) / 9, panel1.Height / 6 + panel1.Height * rnd[x + 1] / 3);

                Graphic.DrawEllipse(pen, panel1.Width / 10 - AForm1.ImgEllipse / 2 + panel1.Width * x / 9, panel1.Height / 6 - AForm1.ImgEllipse / 2 + panel1.Height * rnd[x] / 3, AForm1.ImgEllipse, AForm1.ImgEllipse);
                x++;
            }
            LPen.Dispose();
            LPen = new Pen(Color.Blue, AForm1.ImgSignalThickness);
            x = 4;
            // Four blue segments marked with X shapes, matching how the left-side series is marked
            // in the saved image.
            while (x < 8) {
                // normaal
                Graphic.DrawLine(LPen, panel1.Width / 10 + panel1.Width * x / 9, panel1.Height / 6 + panel1.Height * rnd[x] / 3, panel1.Width / 10 + panel1.Width * (x + 1) / 9, panel1.Height / 6 + panel1.Height * rnd[x + 1] / 3);
                Graphic.DrawLine(pen, panel1.Width / 10 - AForm1.ImgEllipse / 2 + panel1.Width * x / 9, panel1.Height / 6 - AForm1.ImgEllipse / 2 + panel1.Height * rnd[x] / 3, panel1.Width / 10 + AForm1.ImgEllipse / 2 + panel1.Width * x / 9, panel1.Height / 6 + AForm1.ImgEllipse / 2 + panel1.Height * rnd[x] / 3);
                Graphic.DrawLine(pen, panel1.Width / 10 - AForm1.ImgEllipse / 2 + panel1.Width * x / 9, panel1.Height / 6 + AForm1.ImgEllipse / 2 + panel1.Height * rnd[x] / 3, panel1.Width / 10 + AForm1.ImgEllipse / 2 + panel1.Width * x / 9, panel1.Height / 6 - AForm1.ImgEllipse / 2 + panel1.Height * rnd[x] / 3);
                x++;
            }
            LowestPen.Dispose();
            LPen.Dispose();
            pen.Dispose();
            Graphic.Dispose();
            // Copies the finished bitmap onto the screen at once, instead of waiting for the
            // picture box's own repaint.
            Graphic = pictureBox1.CreateGraphics();
            Graphic.DrawImage(pictureBox1.Image, 0, 0);
            Graphic.Dispose();
            Done = 1;
        }

        /// <summary>
        /// Clears Done and asks for a repaint; the button is hidden in the designer.
        /// </summary>
        private void RefreshButton_Click(object sender, System.EventArgs e) {
            Done = 0;
            this.Invalidate();
        }

        /// <summary>
        /// Only a left click opens the menu. A new ContextMenuStrip is built on each click, and
        /// each item is wired to one of the handlers below. The separator items have no handler.
        /// </summary>
        private void SettingsButton_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
            if (e.Button == MouseButtons.Left) {
                System.Windows.Forms.ContextMenuStrip Menu1 = new ContextMenuStrip();
                Menu1.Items.Add(AForm1.StrGridColor, null, GridButton_Click);
                Menu1.Items.Add("___________________________", null, null);
                Menu1.Items.Add(AForm1.StrThicknessSignalPlus, null, SignalPlusButton_Click);
                Menu1.Items.Add(AForm1.StrThicknessSignalMin, null, SignalMinButton_Click);
                Menu1.Items.Add("___________________________", null, null);
                Menu1.Items.Add(AForm1.StrThicknessGridPlus, null, GridPlusButton_Click);
                Menu1.Items.Add(AForm1.StrThicknessGridMin, null, GridMinButton_Click);
                Menu1.Items.Add("___________________________", null, null);
                Menu1.Items.Add(AForm1.StrEllipseThicknessPlus, null, EllipsePlusButton_Click);
                Menu1.Items.Add(AForm1.StrEllipseThicknessMin, null, EllipseMinButton_Click);
                Menu1.Items.Add("___________________________", null, null);
                Menu1.Items.Add(AForm1.StrEllipsePlus, null, EllipseLargePlusButton_Click);
                Menu1.Items.Add(AForm1.StrEllipseMin, null, EllipseLargeMinButton_Click);

                // The menu opens at the button's left edge, 10 pixels below the click point, in
                // form coordinates.
                Menu1.Show(this, new Point(SettingsButton.Left, SettingsButton.Top + e.Y + 10));
            }
        }

        private void SignalPlusButton_Click(object sender, System.EventArgs e) {
            AForm1.ImgSignalThickness += 2;
            this.Invalidate();
            this.Update();
        }

        private void SignalMinButton_Click(object sender, System.EventArgs e) {
            // Decreases by 3 only above 4, so the value stops between 2 and 4; for example, 8 goes
            // to 5 and then 2, and stays there. Increases are by 2 with no upper limit.
            if (AForm1.ImgSignalThickness > 4) AForm1.ImgSignalThickness -= 3;
            this.Invalidate();
            this.Update();
        }

        private void GridPlusButton_Click(object sender, System.EventArgs e) {
            AForm1.ImgGridThickness++;
            this.Invalidate();
            this.Update();
        }

        private void GridMinButton_Click(object sender, System.EventArgs e) {
            // Grid thickness moves in steps of 1 and never drops below 2 through this menu.
            if (AForm1.ImgGridThickness > 2) AForm1.ImgGridThickness--;
            this.Invalidate();
            this.Update();
        }

        private void EllipsePlusButton_Click(object sender, System.EventArgs e) {
            AForm1.ImgEllipseThickness += 2;
            this.Invalidate();
            this.Update();
        }

        private void EllipseMinButton_Click(object sender, System.EventArgs e) {
            // Same rule as the signal thickness: minus 3 only above 4, and plus 2 with no limit.
            if (AForm1.ImgEllipseThickness > 4) AForm1.ImgEllipseThickness -= 3;
            this.Invalidate();
            this.Update();
        }

        private void EllipseLargePlusButton_Click(object sender, System.EventArgs e) {
            AForm1.ImgEllipse += 2;
            this.Invalidate();
            this.Update();
        }

        private void EllipseLargeMinButton_Click(object sender, System.EventArgs e) {
            // Marker size follows the same rule; the new value is used by the preview and by the
            // next saved image.
            if (AForm1.ImgEllipse > 4) AForm1.ImgEllipse -= 3;
            this.Invalidate();
            this.Update();
        }

        /// <summary>
        /// Only a Yes answer resets the five image settings in AForm1. No repaint is requested
        /// here.
        /// </summary>
        private void DefaultButton_Click(object sender, System.EventArgs e) {
            if (MessageBox.Show(AForm1.StrResetDefault, "Reset ?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == DialogResult.Yes) {
                AForm1.ImgSignalThickness = 8;
                AForm1.ImgGridColor = 0x00FF00;
                AForm1.ImgGridThickness = 2;
                AForm1.ImgEllipse = 18;
                AForm1.ImgEllipseThickness = 6;
            }
        }

    }
}
