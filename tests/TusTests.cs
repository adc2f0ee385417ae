/*
 * Tests that drive Tus only through Program.LoadScene and SendMessage, then compare the tab-joined
 * label texts that Program.Labels returns. Each case builds its own scene, so cases do not depend
 * on each other or on their order.
 */
using UnityEngine;
using Xunit;

// Each test loads a fresh scene as the example does and presses buttons on it. Press gives the
// texts of hafiza, birincisayi, islem, ikincisayi and the display after the last press.
public class TusTests
{
	/// <summary>
	/// A new scene is loaded on every call, and Find returns the newest object of a name, so labels
	/// from earlier calls are never read. Words must be separated by exactly one space.
	/// </summary>
	static string Press (string words)
	{
		GameObject ekran = Program.LoadScene ();
		foreach (string word in words.Split (' ')) {
			// The word is the assertion message, so a key with no receiver fails by name.
			Assert.True (ekran.SendMessage (word), word); }
		return Program.Labels (ekran);
	}

	[Fact]
	public void DigitsBuildANumber ()
	{
		Assert.Equal ("\t\t\t\t1234567890", Press ("Tus1 Tus2 Tus3 Tus4 Tus5 Tus6 Tus7 Tus8 Tus9 Tus0"));
		Assert.Equal ("\t\t\t\t7", Press ("Tus0 Tus0 Tus7"));
		// A digit pressed right after Esittir is expected to start a new number with empty labels,
		// giving 4 rather than 54.
		Assert.Equal ("\t\t\t\t4", Press ("Tus2 Topla Tus3 Esittir Tus4"));
	}

	[Fact]
	public void PointIsAddedOnce ()
	{
		Assert.Equal ("\t\t\t\t0.", Press ("Nokta"));
		Assert.Equal ("\t\t\t\t1.52", Press ("Tus1 Nokta Tus5 Nokta Tus2"));
		Assert.Equal ("\t1\t+\t\t0.5", Press ("Tus1 Topla Nokta Tus5"));
		Assert.Equal ("\t\t\t\t4", Press ("Tus2 Topla Tus3 Esittir Nokta Tus4"));
	}

	[Theory]
	[InlineData ("Topla", "+", "8", "10")]
	[InlineData ("Cikar", "-", "4", "2")]
	[InlineData ("Carp", "x", "12", "24")]
	[InlineData ("Bol", "÷", "3", "1.5")]
	public void OperatorsCalculateAndRepeat (string key, string sign, string once, string twice)
	{
		// With Bol, 6 ÷ 2 gives 3, and a second Esittir repeats ÷ 2 on 3 to give 1.5, with 3 now
		// shown as the first operand.
		Assert.Equal ("\t6\t" + sign + "\t2\t" + once, Press ("Tus6 " + key + " Tus2 Esittir"));
		Assert.Equal ("\t" + once + "\t" + sign + "\t2\t" + twice, Press ("Tus6 " + key + " Tus2 Esittir Esittir"));
	}

	[Fact]
	public void OperatorFinishesThePendingOne ()
	{
		Assert.Equal ("\t5\t+\t\t0", Press ("Tus2 Topla Tus3 Topla"));
	}

	[Fact]
	public void EqualsRepeatsTheLastOperation ()
	{
		// 2 + 3 gives 5, then 8, then 11, and 8 is the first operand of the last repeat.
		Assert.Equal ("\t8\t+\t3\t11", Press ("Tus2 Topla Tus3 Esittir Esittir Esittir"));
		Assert.Equal ("\t\t\t\t0", Press ("Esittir"));
	}

	[Theory]
	[InlineData ("Topla", "+%", "220")]
	[InlineData ("Cikar", "-%", "180")]
	[InlineData ("Carp", "X%", "20")]
	[InlineData ("Bol", "÷%", "2000")]
	public void PercentOfTheFirstOperand (string key, string sign, string result)
	{
		// The percent is taken of the first operand: 10% of 200 is 20, so 220, 180, 20, and 200 ÷
		// 0.1 = 2000.
		Assert.Equal ("\t200\t" + sign + "\t10\t" + result, Press ("Tus2 Tus0 Tus0 " + key + " Tus1 Tus0 Yuzde"));
	}

	[Fact]
	public void ClearKeepsMemory ()
	{
		Assert.Equal ("M\t\t\t\t0", Press ("Tus2 Topla Tus3 Marti Sifirla"));
		Assert.Equal ("M\t\t\t\t5", Press ("Tus2 Topla Tus3 Marti Sifirla MR"));
	}

	[Fact]
	public void BackspaceLeavesZero ()
	{
		Assert.Equal ("\t\t\t\t1", Press ("Tus1 Tus2 Sil"));
		Assert.Equal ("\t\t\t\t0", Press ("Tus1 Sil"));
	}

	[Fact]
	public void SignIsChanged ()
	{
		Assert.Equal ("\t\t\t\t-5", Press ("Tus5 Isaret"));
		Assert.Equal ("\t-5\t+\t3\t-2", Press ("Tus5 Isaret Topla Tus3 Esittir"));
	}

	[Fact]
	public void MemoryAddsTakesRecallsAndClears ()
	{
		Assert.Equal ("M\t2\t+\t3\t5", Press ("Tus2 Topla Tus3 Marti"));
		// Marti stores 5, Meksi takes 4 from it, and MR shows 1. hafiza shows M while memory holds
		// a value and is empty after MC.
		Assert.Equal ("M\t\t\t\t1", Press ("Tus2 Topla Tus3 Marti Tus4 Meksi MR"));
		Assert.Equal ("M\t\t\t\t7", Press ("Tus2 Topla Tus3 Marti MR Tus7"));
		Assert.Equal ("\t\t\t\t0", Press ("Tus2 Topla Tus3 Marti MC MR"));
	}

	[Fact]
	public void MemoryKeysWorkAsTheFirstOperation ()
	{
		Assert.Equal ("M\t\t\t\t5", Press ("Tus5 Marti MR"));
		Assert.Equal ("M\t\t\t\t-4", Press ("Tus4 Meksi MR"));
	}
}
