/*
 * Sets the program's user-interface text to one of five languages by writing a string into each
 * static label field on AForm1, picking the language from the numeric AForm1.TAAL setting. The
 * class keeps no state of its own; all of its output lives in AForm1's static fields, and other
 * code reads those fields afterwards. Each of the five cases writes the same set of label fields,
 * so calling Translate again after TAAL changes replaces every label at once. A TAAL value outside
 * 1 to 5 changes nothing.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;

namespace Aud
{
/// <summary>
/// Static-only holder for the translation switch; it has no fields, and nothing in it needs an
/// instance.
/// </summary>
class ALanguage
{
	/// <summary>
	/// Reads AForm1.TAAL once and overwrites AForm1's Str* fields in place, returning nothing.
	/// Labels already copied from those fields before the call keep the old language until they are
	/// read again. For example, with TAAL set to 4, StrCancel becomes "Annuler" and StrRe becomes
	/// "D". If TAAL is later set to 3 and Translate runs again, they become "Cancel" and "R".
	/// </summary>
	public static void Translate()
	{
		// Language codes: 1 Dutch, 2 German, 3 English, 4 French, 5 Spanish, as the case comments
		// and regions show. Any other value goes to the default branch.
		switch (AForm1.TAAL)
			{
				// Dutch text. Any label field added to AForm1 needs a line in every case;
				// otherwise switching language leaves that label in whatever language was set
				// last.
				case 1://Nederlands
					#region Dutch
						// The message tells a new user to open setup and names the icon's
						// position, sixth from the left, so the text must change if the toolbar
						// order changes.
						AForm1.StrNewInstallation="Nieuwe installatie. Open eerst de setup (te tellen vanaf links is dit icon nummer 6)";
						AForm1.StrGridColor="Rasterkleur";
						AForm1.StrIconColor="Kleur icoontjes";
						AForm1.StrLaunchFile="Bestand ook bekijken";
						AForm1.StrThicknessSignalPlus="Signaallijn dikker maken";
						AForm1.StrThicknessSignalMin="Signaallijn dunner maken";
						AForm1.StrThicknessGridPlus="Rasterdikte vermeerderen";
						AForm1.StrThicknessGridMin="Rasterdikte verminderen";
						AForm1.StrEllipsePlus="Cirkeltjes en kruisjes groter maken";
						AForm1.StrEllipseMin="Cirkeltjes en kruisjes kleiner maken";
						AForm1.StrEllipseThicknessPlus="Cirkeltjes en kruisjes dikker maken";
						AForm1.StrEllipseThicknessMin="Cirkeltjes en kruisjes dunner maken";
						AForm1.StrResetDefault="Opnieuw standaard waarden ?";
						AForm1.StrAudiometrieImage="Audiometrie afbeelding";
						AForm1.StrConfiguration="Setup";
						AForm1.StrDefault="Standaard";
						AForm1.StrFile="Bestand";
						AForm1.StrStart="Start";
						AForm1.StrImageFileName="Bestandsnaam";
						AForm1.StrType="Type";
						AForm1.StrLaunch="Bestand bekijken";
						AForm1.StrRefresh="Vernieuwen";
						// The trailing " - " is part of the stored label. Keep it when editing so
						// the right and left texts keep the same form in every language.
						AForm1.StrMeanDbRight="Gemiddeld verlies rechts - ";
						AForm1.StrMeanDbLeft="Gemiddeld verlies links - ";
						AForm1.StrSetupRecording="Setup opname";
						AForm1.StrSetupAuto="Setup automatische opname";
						AForm1.StrPrint="Afdruk";
						AForm1.StrImage="Afbeelding";
						AForm1.StrCancel="Afbreken";
						AForm1.StrQuit="Stop";
						AForm1.StrSaveAndQuit="Bewaren en stoppen";
						AForm1.StrQuitWithoutSaving="Stop zonder bewaren";
						AForm1.StrEqualizer="Equalizer";
						AForm1.StrSettings="Instellingen";
						AForm1.StrReferenceColor="Kleur van referentie";
						AForm1.StrReactions="Reacties";
						AForm1.StrInterface="Interface-Aud.exe starten vanuit een ander programma";
						AForm1.StrMinimal="Minimale intensiteit";
						AForm1.StrMaximal="Maximale intensiteit";
						AForm1.StrArbitrary="Willekeurige volgorde";
						AForm1.StrFrequencyToExaminate="Frequenties voor automatisch onderzoek";
						AForm1.StrMeandB="Gemiddeld verlies";
						AForm1.StrEmitted="Uitgezonden tonen";
						AForm1.StrOk="Correcte reacties";
						AForm1.StrError="Foute reacties";
						AForm1.StrNoReaction="Geen reaktie";
						AForm1.StrTrialsTone="Aantal testen per frekwentie";
						// Short right and left side markers. They differ by language (Re/Li here,
						// R/L in English, D/G in French, D/Iz in Spanish), so they may be one or
						// two characters long.
						AForm1.StrRe="Re";
						AForm1.StrLi="Li";
						AForm1.StrReactionTime="Gemiddelde reaktietijd(sec)";
						AForm1.StrRecordingTime="Duurtijd opname";
						AForm1.StrRecordingDate="Opname datum en tijdstip";
						#endregion
							// C# does not allow one non-empty case to fall through into the next,
							// so each language block ends with break.
							break;
				// German. Several labels in this block are plain English text, so with TAAL 2 the
				// interface shows a mix of German and English.
				case 2://Duits
					#region German
						// The umlaut is written as a plain "o" here, so this literal needs no
						// special characters.
						AForm1.StrNewInstallation="Neue Installation. Bitte Konfiguration offnen";
						AForm1.StrGridColor="Grid Farbe";
						AForm1.StrIconColor="Icon Farbe";
						AForm1.StrLaunchFile="Launch";
						AForm1.StrThicknessSignalPlus="Increase signal thickness";
						AForm1.StrThicknessSignalMin="Decrease signal thickness";
						AForm1.StrThicknessGridPlus="Increase grid thickness";
						AForm1.StrThicknessGridMin="Decrease grid thickness";
						AForm1.StrEllipsePlus="Increase size cross-circle";
						AForm1.StrEllipseMin="Decrease size cross-circle";
						AForm1.StrEllipseThicknessPlus="Increase thickness cross-circle";
						AForm1.StrEllipseThicknessMin="Decrease thickness cross-circle";
						AForm1.StrResetDefault="Reset to default values ?";
						AForm1.StrAudiometrieImage="Audiometrie Bild";
						AForm1.StrConfiguration="Konfiguration";
						AForm1.StrDefault="Default";
						AForm1.StrFile="Bestand";
						AForm1.StrStart="Start";
						AForm1.StrImageFileName="Bestandsnahme";
						AForm1.StrType="Type";
						AForm1.StrLaunch="Start associated file viewer";
						AForm1.StrRefresh="Erfrischen";
						// Unlike the other languages, the German mean-loss labels hold only the
						// side name and the separator.
						AForm1.StrMeanDbRight="Rechts - ";
						AForm1.StrMeanDbLeft="Links - ";
						AForm1.StrSetupRecording="Konfiguration Aufnahme";
						AForm1.StrSetupAuto="Konfiguration automatische Aufnahme";
						AForm1.StrPrint="Drucken";
						AForm1.StrImage="Bild";
						AForm1.StrCancel="Afbrechen";
						AForm1.StrQuit="Stop";
						AForm1.StrSaveAndQuit="Speichern und stoppen";
						AForm1.StrQuitWithoutSaving="Stop ohne speichern";
						AForm1.StrEqualizer="Equalizer";
						AForm1.StrSettings="Settings";
						AForm1.StrReferenceColor="Reference Farbe";
						AForm1.StrReactions="Reaktionen";
						AForm1.StrInterface="Interface- Aud.exe starten in other program";
						AForm1.StrMinimal="Minimal dB";
						AForm1.StrMaximal="Maximal dB";
						AForm1.StrArbitrary="Arbitrary sequence";
						AForm1.StrFrequencyToExaminate="Frekwentie";
						AForm1.StrMeandB="Mean -dB";
						AForm1.StrEmitted="Emitted";
						AForm1.StrOk="Ok";
						AForm1.StrError="Fehler";
						AForm1.StrNoReaction="Kein reaktion";
						AForm1.StrTrialsTone="Trials / Tone";
						AForm1.StrRe="R";
						AForm1.StrLi="L";
						AForm1.StrReactionTime="Reaktion (sek)";
						AForm1.StrRecordingTime="Aufnahme Zeit";
						AForm1.StrRecordingDate="Aufnahme Datum";
						#endregion
						break;
				// English, the case comment marks it as UK. Its texts match most of the English
				// labels in the German and Spanish blocks.
				case 3://Uk
					#region English
						// Same setup hint as the Dutch one, again naming icon 6 counted from the
						// left.
						AForm1.StrNewInstallation="New installation. Please open setup (icon 6 counted from left)";
						AForm1.StrGridColor="Grid color";
						AForm1.StrIconColor="Icon color";
						AForm1.StrLaunchFile="Launch";
						AForm1.StrThicknessSignalPlus="Increase signal thickness";
						AForm1.StrThicknessSignalMin="Decrease signal thickness";
						AForm1.StrThicknessGridPlus="Increase grid thickness";
						AForm1.StrThicknessGridMin="Decrease grid thickness";
						AForm1.StrEllipsePlus="Increase size cross-circle";
						AForm1.StrEllipseMin="Decrease size cross-circle";
						AForm1.StrEllipseThicknessPlus="Increase thickness cross-circle";
						AForm1.StrEllipseThicknessMin="Decrease thickness cross-circle";
						AForm1.StrResetDefault="Reset to default values ?";
						AForm1.StrAudiometrieImage="Audiometrie image";
						AForm1.StrConfiguration="Setup";
						AForm1.StrDefault="Default";
						AForm1.StrFile="File";
						AForm1.StrStart="Start";
						AForm1.StrImageFileName="Filename";
						AForm1.StrType="Type";
						AForm1.StrLaunch="Launch associated file viewer";
						AForm1.StrRefresh="Refresh";
						// These labels keep the same trailing " - " separator as the Dutch and
						// Spanish ones.
						AForm1.StrMeanDbRight="Mean decibels at right - ";
						AForm1.StrMeanDbLeft="Mean decibels at left - ";
						AForm1.StrSetupRecording="Setup recording";
						AForm1.StrSetupAuto="Setup automatic recording";
						AForm1.StrPrint="Print";
						AForm1.StrImage="Image";
						AForm1.StrCancel="Cancel";
						AForm1.StrQuit="Quit";
						AForm1.StrSaveAndQuit="Save and quit";
						AForm1.StrQuitWithoutSaving="Quit without saving";
						AForm1.StrEqualizer="Equalizer";
						AForm1.StrSettings="Settings";
						AForm1.StrReferenceColor="Reference color";
						AForm1.StrReactions="Reactions";
						AForm1.StrInterface="Interface-launch Aud.exe from other program";
						AForm1.StrMinimal="Minimal intensity";
						AForm1.StrMaximal="Maximal intensity";
						AForm1.StrArbitrary="Arbitrary sequence";
						AForm1.StrFrequencyToExaminate="Frequencies for automatic examination";
						AForm1.StrMeandB="Mean -dB";
						AForm1.StrEmitted="Emitted";
						AForm1.StrOk="Reaction ok";
						AForm1.StrError="Error";
						AForm1.StrNoReaction="No reaction";
						AForm1.StrTrialsTone="Tests / Frequency";
						AForm1.StrRe="R";
						AForm1.StrLi="L";
						AForm1.StrReactionTime="Mean reaction (sec)";
						AForm1.StrRecordingTime="Recording time";
						AForm1.StrRecordingDate="Recording date";
						#endregion
						break;
				// French. The literals contain accented characters, so the source file has to keep
				// an encoding that stores them, or the labels will show corrupted letters.
				case 4://Fr
					#region French
						// The French hint names icon number 6 but leaves out the "counted from
						// left" wording that the other languages include.
						AForm1.StrNewInstallation="Nouvelle installation. Ouvrez d'abord la configuration (icône numéro 6 )";
						AForm1.StrGridColor="Couleur de la grille";
						AForm1.StrIconColor="Couleur des icônes";
						AForm1.StrLaunchFile="Démarrer la vue du fichier";
						AForm1.StrThicknessSignalPlus="Epaisseur du signal +";
						AForm1.StrThicknessSignalMin="Epaisseur du signal -";
						AForm1.StrThicknessGridPlus="Epaisseur de la grille +";
						AForm1.StrThicknessGridMin="Epaisseur de la grille -";
						AForm1.StrEllipsePlus="Enlarger cercles et crochets";
						AForm1.StrEllipseMin="Diminuer cercles et crochets";
						AForm1.StrEllipseThicknessPlus="Epaisseur cercles et crochets +";
						AForm1.StrEllipseThicknessMin="Epaisseur cercles et crochets -";
						// StrConfiguration is written again a few lines below with the same text,
						// so the value that sticks is "Configuration" either way.
						AForm1.StrConfiguration="Configuration";
						AForm1.StrResetDefault="Valeurs par défaut ?";
						AForm1.StrAudiometrieImage="Image d'audiomètrie";
						AForm1.StrConfiguration="Configuration";
						AForm1.StrDefault="Défaut";
						AForm1.StrFile="Fichier";
						AForm1.StrStart="Démarrer";
						AForm1.StrImageFileName="Nom du fichier";
						AForm1.StrType="Type";
						AForm1.StrLaunch="Démarrer la vue du fichier";
						AForm1.StrRefresh="Rafraîchir";
						// The French mean-loss labels end with a plain space instead of " - ".
						AForm1.StrMeanDbRight="Pertes moyennes à droite ";
						AForm1.StrMeanDbLeft="Pertes moyennes à gauche ";
						// In French, StrSetupRecording, StrSettings and StrConfiguration all hold
						// the same word "Configuration", so these labels look the same to the
						// user.
						AForm1.StrSetupRecording="Configuration";
						AForm1.StrSetupAuto="Configuration de l'enregistrement automatique";
						AForm1.StrPrint="Imprimer";
						AForm1.StrImage="Image";
						AForm1.StrCancel="Annuler";
						AForm1.StrQuit="Quitter";
						AForm1.StrSaveAndQuit="Enregistrer et quitter";
						AForm1.StrQuitWithoutSaving="Quitter sans sauvegarder l'enregistrement";
						AForm1.StrEqualizer="Egalisateur";
						AForm1.StrSettings="Configuration";
						AForm1.StrReferenceColor="Couleur référence";
						AForm1.StrReactions="Réactions";
						AForm1.StrInterface="Interface - lancer Aud.exe dans un autre logiciel";
						AForm1.StrMinimal="Intensité minimale";
						AForm1.StrMaximal="Intensité maximale";
						AForm1.StrArbitrary="Séquence arbitraire";
						AForm1.StrFrequencyToExaminate="Les fréquences que seront examinées automatique";
						AForm1.StrMeandB="dB pertes moyennes";
						AForm1.StrEmitted="Généré";
						AForm1.StrOk="Réaction ok";
						AForm1.StrError="Erreur";
						AForm1.StrNoReaction="Pas de réaction";
						AForm1.StrTrialsTone="Tests / fréquence";
						AForm1.StrRe="D";
						AForm1.StrLi="G";
						AForm1.StrReactionTime="Réaction moyenne(sec)";
						AForm1.StrRecordingTime="Durée de l'enregistrement";
						AForm1.StrRecordingDate="Date de l'enregistrement";
						#endregion
						break;
				// Spanish. Apart from StrCancel ("Anular") and the side markers D and Iz, this
				// block holds the English texts.
				case 5://Sp
					#region Spanish
						AForm1.StrNewInstallation="New installation. Please open setup (icon 6 counted from left)";
						AForm1.StrGridColor="Grid color";
						AForm1.StrIconColor="Icon color";
						AForm1.StrLaunchFile="Launch";
						AForm1.StrThicknessSignalPlus="Increase signal thickness";
						AForm1.StrThicknessSignalMin="Decrease signal thickness";
						AForm1.StrThicknessGridPlus="Increase grid thickness";
						AForm1.StrThicknessGridMin="Decrease grid thickness";
						AForm1.StrEllipsePlus="Increase size cross-circle";
						AForm1.StrEllipseMin="Decrease size cross-circle";
						AForm1.StrEllipseThicknessPlus="Increase thickness cross-circle";
						AForm1.StrEllipseThicknessMin="Decrease thickness cross-circle";
						AForm1.StrResetDefault="Reset to default values ?";
						AForm1.StrAudiometrieImage="Audiometrie image";
						AForm1.StrConfiguration="Setup";
						AForm1.StrDefault="Default";
						AForm1.StrFile="File";
						AForm1.StrStart="Start";
						AForm1.StrImageFileName="Filename";
						AForm1.StrType="Type";
						AForm1.StrLaunch="Launch associated file viewer";
						AForm1.StrRefresh="Refresh";
						AForm1.StrMeanDbRight="Mean at right - ";
						AForm1.StrMeanDbLeft="Mean at left - ";
						AForm1.StrSetupRecording="Setup recording";
						AForm1.StrSetupAuto="Setup automatic recording";
						AForm1.StrPrint="Print";
						AForm1.StrImage="Image";
						AForm1.StrCancel="Anular";
						AForm1.StrQuit="Quit";
						AForm1.StrSaveAndQuit="Save and quit";
						AForm1.StrQuitWithoutSaving="Quit without saving";
						AForm1.StrEqualizer="Equalizer";
						AForm1.StrSettings="Settings";
						AForm1.StrReferenceColor="Reference color";
						AForm1.StrReactions="Reactions";
						AForm1.StrInterface="Interface-launch Aud.exe from other program";
						// A second assignment of the same text to StrInterface; the result is the
						// same string as the line above.
						AForm1.StrInterface="Interface-launch Aud.exe from other program";
						AForm1.StrMinimal="Minimal intensity";
						AForm1.StrMaximal="Maximal intensity";
						AForm1.StrArbitrary="Arbitrairy sequence";
						AForm1.StrFrequencyToExaminate="Frequencies";
						AForm1.StrMeandB="Mean -dB";
						AForm1.StrEmitted="Emitted";
						AForm1.StrOk="Reaction ok";
						AForm1.StrError="Error";
						AForm1.StrNoReaction="No reaction";
						AForm1.StrTrialsTone="Tests / frequency";
						// D and Iz are the Spanish right and left markers. Iz is two characters,
						// so any layout that assumes a single-letter marker must allow for it.
						AForm1.StrRe="D";
						AForm1.StrLi="Iz";
						AForm1.StrReactionTime="Mean reaction (sec)";
						AForm1.StrRecordingTime="Recording time";
						AForm1.StrRecordingDate="Recording date";
						#endregion
						break;
				// Any other TAAL value, such as 0, a negative number or 6, assigns nothing. Every
				// label then keeps whatever it held before the call, which may be an earlier
				// language or the field's initial value.
				default:
					break;
			}
	}
}
}
