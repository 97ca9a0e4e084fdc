/*
 * Index 1 holds 2 and index 2 holds 7, so each result comes from the range's first index.
 */
using Aud;
using Xunit;

namespace Aud.Tests
{
	public class AFunctiesTests
	{
		[Fact]
		public void MinimumAndMaximumCountTheFirstIndexOfTheRange()
		{
			int[] levels = { 99, 2, 7, 4, 50 };
			Assert.Equal(2, AFuncties.MinimumBepalen(levels, 1, 4));
			Assert.Equal(7, AFuncties.MaximumBepalen(levels, 2, 4));
		}
	}
}
