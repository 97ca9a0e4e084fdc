using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Aud
{
	/// <summary>
	/// The program's shared state, read and written by every form, and its start. An audiogram
	/// file (.adf) and the settings file are plain text, one Name=Value a line, Name being the
	/// field's name here; a level array is 14 comma-separated integers.
	/// </summary>
	public class AForm1
	{
		public const string SettingsFile = "Aud.ini";

		// The fields an audiogram file holds; RLOLD and LLOLD only when it has an earlier audiogram.
		static readonly string[] AudFields = { "PatientName", "PatientFirstName", "PatientBirthDay", "PatientBirthMonth", "PatientBirthYear", "PatientDossier", "PatientSex", "GlobalAttribuutString", "RecordDate", "TotalTime", "RL", "LL",
			"LossDbRe", "LossDbLi", "EmittedRe", "EmittedLi", "ReactionRe", "ReactionLi", "ErrorRe", "ErrorLi", "TrialsPerToneRe", "TrialsPerToneLi", "MeanReactionTimeRe", "MeanReactionTimeLi", "GlobalErrorPercent",
			"SG9", "SG10", "SG11", "SG12", "SG13", "SG14", "DG9", "DG10", "DG11", "DG12", "DG13", "DG14", "EG9", "EG10", "EG11", "EG12", "EG13", "EG14",
			"FG9", "FG10", "FG11", "FG12", "FG13", "FG14", "ESG9", "ESG10", "ESG11", "ESG12", "ESG13", "ESG14", "RLOLD", "LLOLD" };
		static readonly string[] SettingFields = { "TAAL", "SG15", "FondColor", "GridColor", "SignalColor1", "IconColor", "SignalThickness", "GridThickness", "Ellipse", "EllipseThickness",
			"ImgSignalThickness", "ImgGridColor", "ImgGridThickness", "ImgEllipse", "ImgEllipseThickness", "PDFSignalThickness", "PDFGridColor", "PDFGridThickness", "PDFEllipse", "PDFEllipseThickness",
			"PrintSignalThickness", "PrintGridColor", "PrintGridThickness", "PrintEllipse", "PrintEllipseThickness", "ImgType", "PDFIndex", "PrinterKeuze" };

		public static string AudFileName = "", WorkDir = "", InstallationDir = "";
		public static bool ViewDone = false, PreviousVisible = false;
		public static int Teller = 0;

		// Patient and recording. Levels run from 63 to 8000 Hz; v is (v-3)*5 dB, 1255 is not measured.
		public static string PatientName = "", PatientFirstName = "", PatientBirthDay = "", PatientBirthMonth = "", PatientBirthYear = "";
		public static string PatientDossier = "", PatientSex = "", GlobalAttribuutString = "", RecordDate = "";
		public static string PatientBirthDate
		{
			get { return PatientBirthDay + "/" + PatientBirthMonth + "/" + PatientBirthYear; }
		}
		public static int TotalTime = 0;
		public static int[] RL = new int[14], LL = new int[14], RLOLD = new int[14], LLOLD = new int[14];
		public static int LossDbRe, LossDbLi, LossDbTot, EmittedRe, EmittedLi, EmittedTot, ReactionRe, ReactionLi, ReactionTot;
		public static int ErrorRe, ErrorLi, ErrorTot, NoReactionRe, NoReactionLi, NoReactionTot, GlobalErrorPercent, MeanDecibelsRe, MeanDecibelsLi;
		// Trials per tone in tenths, reaction times in milliseconds.
		public static int TrialsPerToneRe, TrialsPerToneLi, TrialsPerToneTot, MeanReactionTimeRe, MeanReactionTimeLi, MeanReactionTimeTot;

		// Conclusion lines: SG Dutch, DG German, EG English, FG French, ESG Spanish. SG15 is the examiner.
		public static string SG9 = "", SG10 = "", SG11 = "", SG12 = "", SG13 = "", SG14 = "", SG15 = "";
		public static string DG9 = "", DG10 = "", DG11 = "", DG12 = "", DG13 = "", DG14 = "";
		public static string EG9 = "", EG10 = "", EG11 = "", EG12 = "", EG13 = "", EG14 = "";
		public static string FG9 = "", FG10 = "", FG11 = "", FG12 = "", FG13 = "", FG14 = "";
		public static string ESG9 = "", ESG10 = "", ESG11 = "", ESG12 = "", ESG13 = "", ESG14 = "";

		// Settings. Colours are 0xRRGGBB; TAAL 1 Dutch, 2 German, 3 English, 4 French, 5 Spanish.
		public static int TAAL = 3, PDFIndex = 0, ImgType = 0, PrinterKeuze = 0;
		public static int FondColor = 0xFFFFFF, GridColor = 0x00FF00, SignalColor1 = 0x808080, IconColor = 0xADD8E6;
		public static int SignalThickness = 2, GridThickness = 1, Ellipse = 6, EllipseThickness = 2;
		public static int ImgSignalThickness = 8, ImgGridColor = 0x00FF00, ImgGridThickness = 2, ImgEllipse = 18, ImgEllipseThickness = 6;
		public static int PDFSignalThickness = 8, PDFGridColor = 0x00FF00, PDFGridThickness = 2, PDFEllipse = 12, PDFEllipseThickness = 12;
		public static int PrintSignalThickness = 6, PrintGridColor = 65280, PrintGridThickness = 1, PrintEllipse = 12, PrintEllipseThickness = 4;

		// Numbered texts.
		public static string S35 = "Right ear: red line with circles. Left ear: blue line with crosses.", S70 = "Quit", S120 = "&Print";
		public static string S290 = "Right ear", S300 = "Left ear", S400 = "Name", S401 = "First name", S402 = "Date of birth", S403 = "ID";
		public static string S406 = "Audiogram", S450 = "Errors %", S722 = "Grid color", S724 = "Background color", S727 = "Color of the previous audiogram";
		public static string S731 = "Conclusion", S735 = "Previous", S750 = "Examiner:", S827 = "Show or hide the previous audiogram";
		public static string S840 = "Date+Time", S841 = "Name+Firstname", S842 = "Both";

		// Texts of the chosen language, set by ALanguage.Translate().
		public static string StrNewInstallation, StrGridColor, StrIconColor, StrLaunchFile, StrThicknessSignalPlus, StrThicknessSignalMin, StrThicknessGridPlus, StrThicknessGridMin;
		public static string StrEllipsePlus, StrEllipseMin, StrEllipseThicknessPlus, StrEllipseThicknessMin, StrResetDefault, StrAudiometrieImage, StrConfiguration, StrDefault;
		public static string StrFile, StrStart, StrImageFileName, StrType, StrLaunch, StrRefresh, StrMeanDbRight, StrMeanDbLeft, StrSetupRecording, StrSetupAuto, StrPrint, StrImage;
		public static string StrCancel, StrQuit, StrSaveAndQuit, StrQuitWithoutSaving, StrEqualizer, StrSettings, StrReferenceColor, StrReactions, StrInterface, StrMinimal, StrMaximal;
		public static string StrArbitrary, StrFrequencyToExaminate, StrMeandB, StrEmitted, StrOk, StrError, StrNoReaction, StrTrialsTone, StrRe, StrLi, StrReactionTime;
		public static string StrRecordingTime, StrRecordingDate;

		[STAThread]
		public static void Main(string[] args)
		{
			WorkDir = Directory.GetCurrentDirectory();
			InstallationDir = Path.GetDirectoryName(typeof(AForm1).Assembly.Location);
			if (File.Exists(SettingsFile))
				ReadFields(SettingsFile, SettingFields);
			ALanguage.Translate();
			if (args.Length == 0 || !File.Exists(args[0]))
			{
				MessageBox.Show("Give an existing audiogram file (.adf): Aud.exe file.adf", "Aud");
				return;
			}
			AudFileName = Path.GetFullPath(args[0]);
			LoadClick(AudFileName);
			Application.Run(new AViewForm());
		}

		/// <summary>
		/// Reads an audiogram file into the fields; PreviousVisible tells whether it holds an
		/// earlier audiogram.
		/// </summary>
		public static void LoadClick(string file)
		{
			PreviousVisible = false;
			ReadFields(file, AudFields);
		}

		/// <summary>
		/// Writes the audiogram back to AudFileName and the settings to the current directory.
		/// </summary>
		public static void GeneralSave()
		{
			WriteFields(AudFileName, PreviousVisible ? AudFields : Array.FindAll(AudFields, n => !n.EndsWith("OLD")));
			WriteFields(SettingsFile, SettingFields);
		}

		static void ReadFields(string file, string[] names)
		{
			foreach (string line in File.ReadAllLines(file))
			{
				int i = line.IndexOf('=');
				string name = i < 0 ? "" : line.Substring(0, i);
				if (Array.IndexOf(names, name) < 0)
					continue;
				FieldInfo field = typeof(AForm1).GetField(name);
				string value = line.Substring(i + 1);
				if (field.FieldType == typeof(int[]))
					field.SetValue(null, Array.ConvertAll(value.Split(','), int.Parse));
				else
					field.SetValue(null, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
				if (name == "RLOLD")
					PreviousVisible = true;
			}
		}

		static void WriteFields(string file, string[] names)
		{
			using (StreamWriter outp = new StreamWriter(file))
				foreach (string name in names)
				{
					object value = typeof(AForm1).GetField(name).GetValue(null);
					outp.WriteLine(name + "=" + (value is int[] ? string.Join(",", (int[])value) : Convert.ToString(value, CultureInfo.InvariantCulture)));
				}
		}
	}
}
