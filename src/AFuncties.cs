/*
 * Static helpers that turn an int colour into an opaque Color or a red-low packed int, take the
 * mean, minimum and maximum over index ranges of an int array, average AForm1.RL and AForm1.LL
 * into AForm1.MeanDecibelsRe and MeanDecibelsLi, and format milliseconds as text.
 */
namespace Aud
{
	 class AFuncties
	{
		 public static System.Drawing.Color kleur(int BasisColor)
		{
			 int Rood = System.Drawing.Color.FromArgb(BasisColor).R;
			 int Groen = System.Drawing.Color.FromArgb(BasisColor).G;
			 int Blauw = System.Drawing.Color.FromArgb(BasisColor).B;
			
			// Alpha is forced to 255, so any alpha in BasisColor is dropped.
			System.Drawing.Color MyColor  = System.Drawing.Color.FromArgb(255, Rood, Groen,Blauw);
			
			return MyColor ;
		}
		public 	static int intkleur(int BasisColor)
		{
			
			int Rood = System.Drawing.Color.FromArgb(BasisColor) .R;
			 int Groen = System.Drawing.Color.FromArgb(BasisColor).G;
			 int Blauw = System.Drawing.Color.FromArgb(BasisColor).B;
			
			// Red goes in the low byte and blue in bits 16 to 23: red 0x11, green 0x22, blue 0x33
			// give 0x332211.
			int MyColour = Rood + (Groen << 8) + (Blauw << 16);
			return MyColour;
		}
		public static int MeanBepalen(ref int[] A,int B,int C,int Stap)
		{
			
			int I = 0;
			
			int Res = 0;
			
			for (I = B;I < C;I = I + Stap)
				Res = Res + A[I];
			// Only every Stap-th element is summed, so multiplying by Stap scales the sum to the
			// range length: B 0, C 10, Stap 2 sums five values, then Res*2/10.
			Res = Res * Stap / (C - B);
			return Res;
		}
		public static int MinimumBepalen(int[] A,int B,int C)
		{
			int Res = 60000;
			// Indexes B up to C-1 are compared, and an empty range returns 60000.
			for (int I = B;I < C;I++)
				Res = (Res > A[I])?A[I]:Res;
			return Res;
		}
		public static int MaximumBepalen(int[] A,int B,int C)
		{
			// Starting at 0 means an empty range returns 0.
			int Res = 0;
			for (int I = B;I < C;I++)
				Res = (Res >= A[I])?Res:A[I];
			return Res;
		}
		public static void MeanDecibelsReLiBepalen()
		{
			int I = 0,Tel = 0;
			
			AForm1.MeanDecibelsRe = 0;
			for (I = 0;I < 14;I++)
				if ((AForm1.RL[I] < 1250) && (AForm1.RL[I]>0))
			{
				// Only entries 1 to 1249 count, each less 3; values 13 and 23 give (10+20)*5/2 =
				// 75.
				AForm1.MeanDecibelsRe = AForm1.MeanDecibelsRe + AForm1.RL[I] - 3;
				Tel++;
			}
			
			// With no qualifying entry the mean stays 0.
			if (Tel == 0)
				Tel = 1;
			AForm1.MeanDecibelsRe = AForm1.MeanDecibelsRe * 5;
			AForm1.MeanDecibelsRe = AForm1.MeanDecibelsRe / Tel;
			
			Tel = 0;
			AForm1.MeanDecibelsLi = 0;
			for (I = 0;I < 14;I++)
				if ((AForm1.LL[I] < 1250) && (AForm1.LL[I]>0))
			{
				AForm1.MeanDecibelsLi = AForm1.MeanDecibelsLi + AForm1.LL[I] - 3;
				Tel++;
			}
			if (Tel == 0)
				Tel = 1;
			AForm1.MeanDecibelsLi = AForm1.MeanDecibelsLi * 5;
			AForm1.MeanDecibelsLi = AForm1.MeanDecibelsLi / Tel;
			
		}
		
		/// <summary>
		/// A recording time in milliseconds as shown and printed: 754000 gives "12 min 34 sec",
		/// 3723000 "1 h 2 min 3 sec"; the hours only when there are any.
		/// </summary>
		public static string TimeText(int Milliseconds)
		{
			int Uren = Milliseconds / 3600000;
			int Minuten = (Milliseconds - Uren * 3600000) / 60000;
			int Seconden = (Milliseconds - (Uren * 3600000 + Minuten * 60000)) / 1000;
			return (Uren > 0 ? Uren + " h " : "") + Minuten + " min " + Seconden + " sec";
		}
		
		 public static int XmlLaden()
		{
			return 0;
		}
	}
}
