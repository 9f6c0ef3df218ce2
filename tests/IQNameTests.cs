/*
 * Tests the clsIQName builders against tbNameIQ, read once and keyed by the word in Names. Code
 * turns a word's column into a number: F2 becomes the letter's position in Alphabet, and other
 * columns are their stored integers. Series builders must offer the series' last word among four
 * distinct answers. Odd-one-out builders must give five words, exactly one of which differs.
 * Category builders are found by name through reflection and checked against the two-column group
 * rules.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using Word = IQ_GT_Library.clsIQName.ObjIQName;

namespace IQ_GT_Library.Tests
{
	public class IQNameTests
	{
		/// <summary>
		/// Has the same signature as every builder, so their method groups can be listed in tables.
		/// </summary>
		private delegate void Builder(ref Word[] question, ref Word[] answers, ref string letter);

		/// <summary>
		/// Code uses positions in this string, for example A is 0, Ă is 1 and Đ is 6. A letter that
		/// is not here gets -1.
		/// </summary>
		private const string Alphabet = "AĂÂBCDĐEÊFGHIJKLMNOÔƠPQRSTUƯVXYZ";
		private readonly clsIQName iq = new clsIQName(TestDb.Open());
		/// <summary>
		/// ToDictionary throws if a word appears twice.
		/// </summary>
		private static readonly Dictionary<string, DataRow> words = TestDb.Open().mInfoCollection
			.GetAsDataTable("select * from tbNameIQ").Rows.Cast<DataRow>().ToDictionary(r => (string)r["Names"]);

		private static long Code(string name, string column)
		{
			return column == "F2" ? Alphabet.IndexOf((string)words[name]["F2"]) : (long)words[name][column];
		}

		// The distinct values of a column, in order.
		private static long[] Values(string column)
		{
			// Sorting the distinct values turns a value into a rank, so steps are measured in
			// ranks rather than raw codes.
			return words.Keys.Select(n => Code(n, column)).Distinct().OrderBy(v => v).ToArray();
		}

		[Fact]
		public void SeriesSetsOfferTheSeriesLastWordAmongFourDistinctChoices()
		{
			// The kind "step" means ranks move by exactly one. "monotonic" means they move 1 to 3
			// ranks in one direction. A digit is the F1 code that every question word must have.
			var builders = new (Builder build, string column, string kind)[]
			{
				(iq.BuildConsecutiveSeriesSet, "F2", "step"), (iq.BuildMonotonicSeriesSet, "F2", "monotonic"),
				(iq.BuildLengthSeriesSet, "F3", "step"), (iq.BuildSyllableSeriesSet, "F4", "step"),
				(iq.BuildNounSeriesSet, "F1", "1"), (iq.BuildAdjectiveSeriesSet, "F1", "2"), (iq.BuildVerbSeriesSet, "F1", "3"),
				(iq.BuildAdverbSeriesSet, "F1", "4"), (iq.BuildPronounSeriesSet, "F1", "5"),
			};
			foreach (var b in builders)
			{
				long[] values = Values(b.column);
				// Builders pick at random, so each runs 150 times.
				for (int run = 0; run < 150; run++)
				{
					Word[] question = null, answers = null;
					string letter = "";
					b.build(ref question, ref answers, ref letter);
					long[] series = question.Select(w => Code(w.Names, b.column)).ToArray();
					string last = question[question.Length - 1].Names;
					string where = b.column + " " + b.kind + ": " + string.Join(", ", question.Select(w => w.Names)) + " / " + string.Join(", ", answers.Select(w => w.Names));
					Assert.True(answers.Length == 4 && answers.Select(w => w.Names).Distinct().Count() == 4, where);
					// The letter A to D must point at the last question word.
					Assert.Equal(last, answers["ABCD".IndexOf(letter)].Names);
					// Only one answer may share the last word's value, so no second answer is also
					// right.
					Assert.True(answers.Count(w => Code(w.Names, b.column) == series[series.Length - 1]) == 1, where);
					if (b.kind == "step" || b.kind == "monotonic")
					{
						Assert.InRange(series.Length, 5, 6);
						// Worked example: ranks 3, 5, 6, 8, 9 give steps 2, 1, 2, 1, which passes
						// as a rising monotonic series but would fail as a step series.
						int[] at = series.Select(v => Array.IndexOf(values, v)).ToArray();
						int[] steps = at.Zip(at.Skip(1), (x, y) => y - x).ToArray();
						bool rising = steps[0] > 0;
						Assert.True(steps.All(s => b.kind == "step" ? s == (rising ? 1 : -1) : (rising ? s >= 1 && s <= 3 : s <= -1 && s >= -3)), where);
						if (b.kind == "monotonic")
						{
							// The wrong letters lie on the near side of the second-to-last one.
							long limit = series[series.Length - 2];
							Assert.True(answers.Where(w => w.Names != last).All(w => rising ? Code(w.Names, "F2") <= limit : Code(w.Names, "F2") >= limit), where);
						}
					}
					else
						Assert.True(series.Length == 5 && series.All(v => v == long.Parse(b.kind)), where);
				}
			}
		}

		[Fact]
		public void MonotonicSeriesTakesAFirstLetterOutsideTheAlphabet()
		{
			// The words of Đ written with the look-alike Ð (U+00D0), which strAlpha does not hold.
			clsIQName eth = new clsIQName(TestDb.Open("update tbNameIQ set F2 = 'Ð' where F2 = 'Đ';"));
			// Runs many more times than the other tests, so that series which touch the changed
			// words are likely to be drawn.
			for (int run = 0; run < 600; run++)
			{
				Word[] question = null, answers = null;
				string letter = "";
				eth.BuildMonotonicSeriesSet(ref question, ref answers, ref letter);
				Assert.Equal(question[question.Length - 1].Names, answers["ABCD".IndexOf(letter)].Names);
			}
		}

		[Fact]
		public void OddOneOutPointsAtTheOneWordThatDiffers()
		{
			var builders = new (Builder build, string column)[]
			{
				(iq.BuildFirstLetterOddOneOut, "F2"), (iq.BuildSameLengthOddOneOut, "F3"), (iq.BuildSameSyllableOddOneOut, "F4"),
				(iq.BuildNounOddOneOut, "F1"), (iq.BuildAdjectiveOddOneOut, "F1"), (iq.BuildVerbOddOneOut, "F1"),
				(iq.BuildAdverbOddOneOut, "F1"), (iq.BuildPronounOddOneOut, "F1"),
			};
			foreach (var b in builders)
			{
				for (int run = 0; run < 150; run++)
				{
					// answers starts out non-null, so Assert.Null shows that the builder sets it
					// to null.
					Word[] question = null, answers = new Word[0];
					string letter = "";
					b.build(ref question, ref answers, ref letter);
					Assert.Null(answers);
					string where = b.column + ": " + string.Join(", ", question.Select(w => w.Names)) + " -> " + letter;
					Assert.True(question.Length == 5 && question.Select(w => w.Names).Distinct().Count() == 5, where);
					int odd = "ABCDE".IndexOf(letter);
					// Removing the odd word must leave a single shared value, and the odd word
					// must differ from it.
					long[] rest = question.Where((w, i) => i != odd).Select(w => Code(w.Names, b.column)).Distinct().ToArray();
					Assert.True(rest.Length == 1 && Code(question[odd].Names, b.column) != rest[0], where);
				}
			}
		}

		// Wrappers of each filter rule: the group (column1 = code1 and column2 = code2), and whether a
		// word of the group could also stand outside it.
		private static readonly (string name, string column1, long code1, string column2, long code2)[] categories =
		{
			("Place", "F1", 1, "F7", 1), ("Person", "F1", 1, "F7", 2), ("Beast", "F7", 3, "F8", 1), ("Fish", "F7", 3, "F8", 3),
			("Province", "F7", 1, "F9", 6), ("NorthernPlace", "F7", 1, "F11", 1), ("DeltaPlace", "F7", 1, "F13", 3),
			("Tool", "F7", 4, "F15", 1), ("FemaleNoun", "F7", 2, "F17", 2), ("ReduplicatedWord", "F1", 2, "F19", 1),
			("AngryAdjective", "F1", 2, "F23", 3), ("WorkWord", "F1", 3, "F26", 1),
		};

		private static bool InGroup(string name, (string name, string column1, long code1, string column2, long code2) c)
		{
			// A word is in the group only when both columns match their codes.
			return Code(name, c.column1) == c.code1 && Code(name, c.column2) == c.code2;
		}

		private Builder Wrapper(string name)
		{
			// Binds the instance method named "Build" plus name. CreateDelegate throws if no
			// method with the Builder signature has that name.
			return (Builder)Delegate.CreateDelegate(typeof(Builder), iq, "Build" + name);
		}

		[Fact]
		public void AnswerSetsGiveSixGroupWordsAndThreeWordsOutsideTheGroup()
		{
			foreach (var c in categories)
			{
				// For WorkWord, the answer-set method is named after WorkVerb, while its
				// odd-one-out method keeps the WorkWord name.
				Builder build = Wrapper((c.name == "WorkWord" ? "WorkVerb" : c.name) + "AnswerSet");
				for (int run = 0; run < 10; run++)
				{
					Word[] question = null, answers = null;
					string letter = "";
					build(ref question, ref answers, ref letter);
					string where = c.name + ": " + string.Join(", ", question.Select(w => w.Names)) + " / " + string.Join(", ", answers.Select(w => w.Names));
					Assert.True(question.Length == 6 && question.Select(w => w.Names).Distinct().Count() == 6, where);
					Assert.True(question.All(w => InGroup(w.Names, c)), where);
					Assert.Equal(4, answers.Select(w => w.Names).Distinct().Count());
					Word answer = answers["ABCD".IndexOf(letter)];
					// The right answer is the sixth question word.
					Assert.Equal(question[5].Names, answer.Names);
					// Exactly one of the four answers is in the group, so the other three are
					// outside it.
					Assert.True(answers.Count(w => InGroup(w.Names, c)) == 1, where);
				}
			}
		}

		[Fact]
		public void CategoryOddOneOutPointsAtTheWordOutsideTheGroup()
		{
			foreach (var c in categories)
			{
				Builder build = Wrapper(c.name + "OddOneOut");
				for (int run = 0; run < 10; run++)
				{
					Word[] question = null, answers = new Word[0];
					string letter = "";
					build(ref question, ref answers, ref letter);
					string where = c.name + ": " + string.Join(", ", question.Select(w => w.Names)) + " -> " + letter;
					Assert.True(question.Length == 5 && question.Select(w => w.Names).Distinct().Count() == 5, where);
					int odd = "ABCDE".IndexOf(letter);
					// Every word but the one the letter points at must be in the group, and that
					// word must be outside it.
					Assert.True(question.Where((w, i) => i != odd).All(w => InGroup(w.Names, c)), where);
					Assert.False(InGroup(question[odd].Names, c), where);
				}
			}
		}
	}
}
