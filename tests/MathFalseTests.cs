/*
 * Tests the clsMathFalse number puzzles. Each sequence generator, called by its code with a start
 * and a length, must give the expected length and keep a rule that FollowsRule checks
 * independently. getAnswerFalse must hide the expected positions and give four distinct options,
 * one of them the hidden values. Each pair generator must keep its rule, and getMathFalseII must
 * give four distinct options in which only the true answer keeps that rule. The rest checks
 * getLandList's in-place shuffle, the number predicates against known values, and that SPS06
 * reaches the last entry of its order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace IQ_GT_Library.Tests
{
	public class MathFalseTests
	{
		private readonly clsMathFalse math = new clsMathFalse();

		private static int[] Ints(ArrayList list)
		{
			// Convert.ToInt32 accepts whatever boxed number type the ArrayList holds.
			return list.Cast<object>().Select(Convert.ToInt32).ToArray();
		}

		private static bool Steps(int[] s, Func<int, int, bool> rule)
		{
			// Checks each adjacent pair. A sequence of zero or one item passes.
			for (int i = 1; i < s.Length; i++)
				if (!rule(s[i - 1], s[i])) return false;
			return true;
		}

		// The sequence generators, each with a start and length, and the rule its hint states.
		private Dictionary<string, Func<ArrayList>> Sequences()
		{
			// SLS05 is asked for 4 items and SPS06 for 4, and the rest for 6.
			return new Dictionary<string, Func<ArrayList>>
			{
				{ "FLS01", () => math.FLS01(20, 6) }, { "FLS02", () => math.FLS02(90, 6) },
				{ "FLS03", () => math.FLS03(6) }, { "FLS04", () => math.FLS04(6) },
				{ "FLS05", () => math.FLS05(3, 6) }, { "FLS06", () => math.FLS06(6) },
				{ "FLS07", () => math.FLS07(6) }, { "FLS08", () => math.FLS08(6) },
				{ "FLS09", () => math.FLS09(6) }, { "FLS10", () => math.FLS10(6) },
				{ "FLS11", () => math.FLS11(6) }, { "FLS12", () => math.FLS12(6) },
				{ "FLS13", () => math.FLS13(6) }, { "FLS14", () => math.FLS14(6) },
				{ "FLS15", () => math.FLS15(12, 6) },
				{ "FOS01", () => math.FOS01(7, 6) }, { "FOS02", () => math.FOS02(8, 6) },
				{ "FOS03", () => math.FOS03(10, 6) }, { "FOS04", () => math.FOS04(10, 6) },
				{ "FOS05", () => math.FOS05(11, 6) }, { "FOS06", () => math.FOS06(10, 6) },
				{ "FOS07", () => math.FOS07(10, 6) }, { "FOS08", () => math.FOS08(2, 6) },
				{ "FOS09", () => math.FOS09(2, 6) }, { "FOS10", () => math.FOS10(2, 6) },
				{ "FOS11", () => math.FOS11(3, 6) },
				{ "SLS01", () => math.SLS01(10, 6) }, { "SLS02", () => math.SLS02(10, 6) },
				{ "SLS03", () => math.SLS03(6) }, { "SLS04", () => math.SLS04(1, 6) },
				{ "SLS05", () => math.SLS05(1, 4) }, { "SLS06", () => math.SLS06(6) },
				{ "SLS07", () => math.SLS07(6) }, { "SLS08", () => math.SLS08(6) },
				{ "SPS03", () => math.SPS03(20, 6) }, { "SPS04", () => math.SPS04(20, 6) },
				{ "SPS05", () => math.SPS05(21, 6) }, { "SPS06", () => math.SPS06(4) },
			};
		}

		private bool FollowsRule(string code, int[] s)
		{
			// The square test reuses the class's own IsPerfectSquare.
			Func<int, bool> square = n => math.IsPerfectSquare(n);
			// Rounds the real cube root, then checks it exactly. For example, 27 gives r = 3, and
			// 3 * 3 * 3 = 27. For a negative n, Math.Pow returns NaN, so the check is false.
			Func<int, bool> cube = n => Math.Round(Math.Pow(n, 1.0 / 3)) is double r && r * r * r == n;
			switch (code)
			{
				case "FLS01": return Steps(s, (a, b) => b > a);
				case "FLS02": return Steps(s, (a, b) => b < a);
				case "FLS03": return s.All(n => n % 2 == 0);
				case "FLS04": return s.All(n => n % 2 != 0);
				// There must be a single common difference between neighbours.
				case "FLS05": return s.Zip(s.Skip(1), (a, b) => b - a).Distinct().Count() == 1;
				case "FLS06": return s.Zip(s.Skip(1), (a, b) => (double)b / a).Distinct().Count() == 1;
				case "FLS07": return s.All(n => n > 0);
				case "FLS08": return s.All(n => n < 0);
				case "FLS09": return s.All(n => math.IsPrime(n));
				case "FLS10": return s.All(square);
				case "FLS11": return s.All(n => n > 3 && !math.IsPrime(n));
				case "FLS12": return s.All(n => n % 10 == 0);
				case "FLS13": return s.All(n => n % 4 == 0);
				case "FLS14": return s.All(n => n % 5 == 0);
				// Every item must leave the same remainder as the first when divided by 5.
				case "FLS15": return s.All(n => (n - s[0]) % 5 == 0);
				case "FOS01": return s[0] % 2 == 0 && Steps(s, (a, b) => b == a + 2);
				case "FOS02": return s[0] % 2 != 0 && Steps(s, (a, b) => b == a + 2);
				// The square roots must rise by one, for example 16, 25, 36.
				case "FOS03": return s.All(square) && Steps(s, (a, b) => Math.Sqrt(b) == Math.Sqrt(a) + 1);
				case "FOS04": return s[0] % 3 == 0 && Steps(s, (a, b) => b == a + 3);
				case "FOS05": return s[0] % 5 == 0 && Steps(s, (a, b) => b == a + 5);
				case "FOS06": return s.All(n => square(n - 1)) && Steps(s, (a, b) => Math.Sqrt(b - 1) == Math.Sqrt(a - 1) + 1);
				case "FOS07": return s.All(n => square(n + 1)) && Steps(s, (a, b) => Math.Sqrt(b + 1) == Math.Sqrt(a + 1) + 1);
				case "FOS08": return s.All(cube);
				case "FOS09": return s.All(n => cube(n - 1));
				case "FOS10": return s.All(n => cube(n + 1));
				// q is the step and r is the first item minus 3q. For s = 23, 30, ..., q = 7 and r
				// = 2, which passes because 7 > 2 > 0 and 7 < 10.
				case "FOS11": int q = s[1] - s[0], r = s[0] - 3 * q; return q > r && r > 0 && q < 10 && Steps(s, (a, b) => b == a + q);
				// The range runs from s[0] up to s[5] - 1, so it holds exactly the five primes
				// s[0] to s[4] unless a prime was skipped.
				case "SLS01": return s.All(n => math.IsPrime(n)) && Enumerable.Range(s[0], s[5] - s[0]).Count(n => math.IsPrime(n)) == 5;
				// Only primes may lie between neighbours, so no number MakeCom accepts is skipped.
				case "SLS02": return s.All(n => math.MakeCom(n)) && Steps(s, (a, b) => Enumerable.Range(a + 1, b - a - 1).All(n => math.IsPrime(n)));
				// After two leading 1s, each item is the sum of the two before it. Index i of the
				// skipped sequence points at the first of those two.
				case "SLS03": return s.Take(2).All(n => n == 1) && s.Skip(2).Select((n, i) => n == s[i] + s[i + 1]).All(x => x);
				case "SLS04": return s.All(n => math.Make23(n));
				case "SLS05": return s.All(n => math.Make235(n));
				// Subtracts 1, 3, 6, 10, 15, 21 from the items in turn. The result must equal
				// items 2 to 7 of SLS03.
				case "SLS06": return s.Select((n, i) => n - (i + 1) * (i + 2) / 2).SequenceEqual(math.SLS03(7).Cast<int>().Skip(1).Take(6));
				// Items at even positions rise by 1 from two places earlier, and items at odd
				// positions fall by 1. For example: 5, 9, 6, 8, 7, 7.
				case "SLS07": return Enumerable.Range(2, 4).All(i => s[i] == s[i - 2] + (i % 2 == 0 ? 1 : -1));
				// Items 4 and 5 are each one more than the item four places earlier.
				case "SLS08": return Enumerable.Range(4, 2).All(i => s[i] == s[i - 4] + 1);
				case "SPS03": return Steps(s, (a, b) => b == a + 1);
				case "SPS04": return s[0] % 2 == 0 && Steps(s, (a, b) => b == a + 2);
				case "SPS05": return s[0] % 2 != 0 && Steps(s, (a, b) => b == a + 2);
				case "SPS06":
					int[] order = { 3, 7, 4, 9, 2, 0, 1, 10, 5, 6, 8 };
					// The sequence must be the slice of order that starts where s[0] sits. If s[0]
					// is absent, IndexOf gives -1 and Skip(-1) skips nothing.
					int start = Array.IndexOf(order, s[0]);
					return s.SequenceEqual(order.Skip(start).Take(s.Length));
			}
			// Any code without a rule here makes the test fail loudly.
			throw new ArgumentException(code);
		}

		[Fact]
		public void SequenceGeneratorsFollowTheirRuleAndLength()
		{
			foreach (KeyValuePair<string, Func<ArrayList>> generator in Sequences())
			{
				for (int run = 0; run < 20; run++)
				{
					int[] s = Ints(generator.Value());
					// Only lengths are checked here. SPS06 has no length check.
					Assert.True(generator.Key == "SPS06" || s.Length == (generator.Key == "SLS05" ? 4 : 6), generator.Key);
					Assert.True(FollowsRule(generator.Key, s), generator.Key + ": " + string.Join(",", s));
				}
			}
		}

		[Fact]
		public void GetAnswerFalseGivesFourDistinctOptionsWithTheHiddenValues()
		{
			foreach (KeyValuePair<string, Func<ArrayList>> generator in Sequences())
			{
				foreach (int quesType in new[] { 1, 2, 3 })
				{
					ArrayList dsTrue = generator.Value();
					if (dsTrue.Count < 3) continue;
					int[] vtDA = null;
					string hint = "";
					ArrayList options = math.getAnswerFalse(dsTrue, quesType, ref vtDA, generator.Key, ref hint);
					// Hidden values are joined with commas, so for types 2 and 3 one option must
					// read as that pair.
					string hidden = string.Join(",", vtDA.Select(i => dsTrue[i].ToString()));
					string[] texts = options.Cast<object>().Select(o => o.ToString()).ToArray();
					string where = generator.Key + " type " + quesType + ": " + string.Join(" | ", texts);
					// Type 1 hides only the last index. Types 2 and 3 hide two indices in rising
					// order.
					Assert.True(quesType == 1 ? vtDA.SequenceEqual(new[] { dsTrue.Count - 1 }) : vtDA.Length == 2 && vtDA[0] < vtDA[1], where);
					Assert.True(texts.Length == 4 && texts.Distinct().Count() == 4, where);
					Assert.Contains(hidden, texts);
					Assert.False(string.IsNullOrEmpty(hint), where);
				}
			}
		}

		[Fact]
		public void PairGeneratorsFollowTheirRuleAndGetMathFalseIIGivesFourDistinctOptions()
		{
			Dictionary<string, Func<ArrayList>> pairs = new Dictionary<string, Func<ArrayList>>
			{
				{ "FOR01", math.FOR01 }, { "FOR02", math.FOR02 }, { "FOR03", math.FOR03 }, { "FOR04", math.FOR04 },
				{ "FOR05", math.FOR05 }, { "FOR06", math.FOR06 }, { "FOR07", math.FOR07 }, { "FOR08", math.FOR08 },
				{ "FOR09", math.FOR09 }, { "FOR10", math.FOR10 }, { "FOR11", math.FOR11 }, { "FOR12", math.FOR12 },
				{ "PRR01", math.PRR01 }, { "PRR02", math.PRR02 }, { "PRR03", math.PRR03 }, { "PRR04", math.PRR04 },
				{ "PRR05", math.PRR05 }, { "PRR06", math.PRR06 }, { "PRR07", math.PRR07 }, { "PRR08", math.PRR08 },
				{ "PRR09", math.PRR09 }, { "PRR10", math.PRR10 },
			};
			Dictionary<string, Func<int, int, bool>> rules = new Dictionary<string, Func<int, int, bool>>
			{
				{ "FOR01", (x, y) => y == x - 1 }, { "FOR02", (x, y) => y == x + 1 },
				{ "FOR03", (x, y) => y < x }, { "FOR04", (x, y) => y > x },
				{ "FOR05", (x, y) => y == x - 10 }, { "FOR06", (x, y) => y == x + 10 },
				{ "FOR07", (x, y) => x != y && (x - y) % 10 == 0 }, { "FOR08", (x, y) => y == x - 2 },
				{ "FOR09", (x, y) => y == x + 2 }, { "FOR10", (x, y) => Math.Abs(x - y) == 1 },
				{ "FOR11", (x, y) => x != y && (x + y) % 10 == 0 }, { "FOR12", (x, y) => x != y && x % y == 0 },
				{ "PRR01", (x, y) => x % 2 == 0 && y % 2 == 0 }, { "PRR02", (x, y) => x % 2 != 0 && y % 2 != 0 },
				{ "PRR03", (x, y) => math.IsPrime(x) && math.IsPrime(y) }, { "PRR04", (x, y) => math.MakeCom(x) && math.MakeCom(y) },
				{ "PRR05", (x, y) => math.IsPerfectSquare(x) && math.IsPerfectSquare(y) },
				{ "PRR06", (x, y) => y < x && math.IsPrime(x - y) }, { "PRR07", (x, y) => y < x && math.MakeCom(x - y) },
				{ "PRR08", (x, y) => math.IsPrime(x + y) },
				{ "PRR09", (x, y) => x != y && Factors(x).SetEquals(new[] { 2, 3 }) && Factors(y).SetEquals(new[] { 2, 3 }) },
				{ "PRR10", (x, y) => x != y && x % 6 == 0 && y % 6 == 0 },
			};
			foreach (KeyValuePair<string, Func<ArrayList>> pair in pairs)
			{
				for (int run = 0; run < 20; run++)
				{
					// Each pair generator returns two items, x then y.
					ArrayList p = pair.Value();
					int[] xy = Ints(p);
					Assert.True(xy.Length == 2 && rules[pair.Key](xy[0], xy[1]), pair.Key + ": " + string.Join(",", xy));
					string hint = "";
					int[] options = Ints(math.getMathFalseII(p, 4, pair.Key, ref hint));
					string where = pair.Key + ": " + string.Join(",", options);
					Assert.True(options.Length == 4 && options.Distinct().Count() == 4, where);
					Assert.Contains(xy[1], options);
					// Only the true answer keeps the pair's rule.
					Assert.True(options.Count(o => rules[pair.Key](xy[0], o)) == 1, where);
					Assert.False(string.IsNullOrEmpty(hint), where);
				}
			}
		}

		/// <summary>
		/// Collects the distinct prime factors by trial division, for example 12 gives {2, 3}. An n
		/// of 1 or less gives an empty set.
		/// </summary>
		private static HashSet<int> Factors(int n)
		{
			HashSet<int> f = new HashSet<int>();
			for (int k = 2; n > 1; k++)
				while (n % k == 0) { f.Add(k); n /= k; }
			return f;
		}

		[Fact]
		public void GetLandListShufflesInPlaceKeepingTheItems()
		{
			ArrayList list = new ArrayList { 1, 2, 3, 4, 5, 6 };
			bool moved = false;
			for (int run = 0; run < 10; run++)
			{
				ArrayList shuffled = math.getLandList(list);
				// getLandList returns the same list it was given, shuffled in place, with the same
				// items.
				Assert.Same(list, shuffled);
				Assert.Equal(new[] { 1, 2, 3, 4, 5, 6 }, Ints(shuffled).OrderBy(n => n));
				moved |= !Ints(shuffled).SequenceEqual(new[] { 1, 2, 3, 4, 5, 6 });
			}
			// Out of ten shuffles, at least one must change the order.
			Assert.True(moved);
			ArrayList two = new ArrayList { 1, 2 };
			// A two-item list must come back as 1, 2 in that order.
			Assert.Equal(new[] { 1, 2 }, Ints(math.getLandList(two)));
		}

		[Fact]
		public void NumberTestsGiveKnownAnswers()
		{
			Assert.True(new long[] { 2, 3, 5, 23, 29, 97 }.All(math.IsPrime));
			Assert.DoesNotContain(new long[] { 0, 1, 4, 9, 25, 49, 91 }, n => math.IsPrime(n));
			Assert.True(math.MakePrinme(97) && !math.MakePrinme(1) && !math.MakePrinme(91));
			Assert.True(math.MakeCom(4) && math.MakeCom(91) && !math.MakeCom(1) && !math.MakeCom(97));
			Assert.True(math.IsPerfectSquare(49) && !math.IsPerfectSquare(50));
			Assert.True(math.ChiaHet(12, 3) && !math.ChiaHet(12, 5));
			// The last prime factor equal to the next trial divisor is recorded.
			Assert.True(new long[] { 6, 12, 18, 24, 36, 48, 54, 72 }.All(math.Make23));
			// Make23 accepts only numbers whose distinct prime factors are exactly 2 and 3. So 2
			// and 3 alone fail, and so does any number with a further factor, such as 30.
			Assert.DoesNotContain(new long[] { 2, 3, 10, 30, 42, 60 }, n => math.Make23(n));
			Assert.True(new long[] { 30, 60, 90, 120, 150 }.All(math.Make235));
			// Make235 needs 2, 3 and 5 together and no other prime. So 6 lacks 5, and 210 has 7.
			Assert.DoesNotContain(new long[] { 6, 10, 15, 210, 70 }, n => math.Make235(n));
			Assert.Equal(new[] { 6, 12, 18, 24, 36, 48 }, Ints(math.SLS04(1, 6)));
			Assert.Equal(new[] { 30, 60, 90, 120 }, Ints(math.SLS05(1, 4)));
		}

		[Fact]
		public void SPS06WalksTheVietnameseNameOrderToItsLastEntry()
		{
			bool sawEight = false;
			for (int run = 0; run < 200; run++)
			{
				int[] s = Ints(math.SPS06(5));
				Assert.Equal(5, s.Length);
				// 8 is the last entry of the order table that FollowsRule uses for SPS06. Across
				// 200 runs it must show up at least once.
				sawEight |= s.Contains(8);
			}
			Assert.True(sawEight);
		}
	}
}
