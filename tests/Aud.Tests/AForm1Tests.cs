/*
 * Checks the shared state in AForm1 against the sample that Helpers.LoadSample copies into a new
 * folder. A save and reload keeps the audiogram edits, a file without earlier levels is saved
 * without them, and TAAL picks the texts that Translate sets.
 */
using System.IO;
using System.Linq;
using Aud;
using Xunit;

namespace Aud.Tests
{
	public class AForm1Tests
	{
		[Fact]
		public void AudiogramAndSettingsRoundTripThroughGeneralSaveAndLoadClick()
		{
			string adf = Helpers.LoadSample();
			Assert.Equal("Peeters", AForm1.PatientName);
			Assert.Equal(new[] { 1255, 4, 4, 5 }, AForm1.RL.Take(4));
			Assert.Equal(754000, AForm1.TotalTime);
			Assert.True(AForm1.PreviousVisible);

			AForm1.PatientName = "Janssens";
			AForm1.LL[2] = 9;
			// The '=' in this value shows that ReadFields splits each line at its first '=' only,
			// so the rest of the line stays in the value.
			AForm1.EG9 = "Edited = kept";
			AForm1.SG15 = "Dr. Maes";
			AForm1.GridThickness = 4;
			AForm1.GeneralSave();
			AForm1.PatientName = "";
			AForm1.LL[2] = 0;
			AForm1.EG9 = "";
			AForm1.SG15 = "";
			AForm1.GridThickness = 1;

			AForm1.LoadClick(adf);
			Assert.Equal("Janssens", AForm1.PatientName);
			Assert.Equal(9, AForm1.LL[2]);
			Assert.Equal("Edited = kept", AForm1.EG9);
			// SG15 is a setting, not an audiogram field, so LoadClick leaves it cleared here; the
			// saved value is found only in Aud.ini.
			Assert.Equal("", AForm1.SG15);
			Assert.Contains("SG15=Dr. Maes", File.ReadAllLines(AForm1.SettingsFile));
			Assert.Contains("GridThickness=4", File.ReadAllLines(AForm1.SettingsFile));
		}

		[Fact]
		public void AFileWithoutAnEarlierAudiogramHidesPreviousAndStaysWithoutOne()
		{
			string adf = Helpers.LoadSample();
			File.WriteAllLines(adf, File.ReadAllLines(adf).Where(l => !l.Contains("OLD=")));
			AForm1.LoadClick(adf);
			Assert.False(AForm1.PreviousVisible);
			AForm1.GeneralSave();
			Assert.DoesNotContain(File.ReadAllLines(adf), l => l.StartsWith("RLOLD"));
		}

		[Fact]
		public void BirthDateFollowsItsParts()
		{
			Helpers.LoadSample();
			Assert.Equal("14/03/1956", AForm1.PatientBirthDate);
			AForm1.PatientBirthYear = "1957";
			Assert.Equal("14/03/1957", AForm1.PatientBirthDate);
		}

		[Fact]
		public void TaalChoosesTheTexts()
		{
			AForm1.TAAL = 1;
			ALanguage.Translate();
			Assert.Equal("Afdruk", AForm1.StrPrint);
			AForm1.TAAL = 3;
			ALanguage.Translate();
			Assert.Equal("Print", AForm1.StrPrint);
		}
	}
}
