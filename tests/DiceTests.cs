/*
 * Builds a ClsDiceIQ over the test database and reads tbDiceIQ once into a map from file name to
 * its seven face values, s1 to s7. Every assertion checks the generated dice against that map
 * rather than against the class's own reasoning. The tests cover groups with one odd die, rising
 * and falling runs on each face, CheckAnswer in both directions, the wrong options from GetDapAn,
 * and which kinds DiceQuestion returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using Xunit;

namespace IQ_GT_Library.Tests
{
	public class DiceTests
	{
		private readonly ClsDiceIQ dice = new ClsDiceIQ(TestDb.Open());
		/// <summary>
		/// SQLite integers load into the DataTable as long, hence the (int)(long) cast.
		/// ToDictionary throws if a file name appears twice.
		/// </summary>
		private static readonly Dictionary<string, int[]> faces = TestDb.Open().mInfoCollection
			.GetAsDataTable("select * from tbDiceIQ").Rows.Cast<DataRow>()
			.ToDictionary(r => (string)r["Filename"], r => Enumerable.Range(1, 7).Select(k => (int)(long)r["s" + k]).ToArray());

		private static int Face(ClsDiceIQ.Dice d, int k)
		{
			// k counts faces from 1, while the array is indexed from 0.
			return faces[d.filename][k - 1];
		}

		private static byte Level(int k)
		{
			// Face 1 maps to level 1, faces 2 and 3 to level 2, and faces 4 to 7 to level 3. For
			// example, k = 3 gives 2.
			return (byte)(k == 1 ? 1 : k <= 3 ? 2 : 3);
		}

		[Fact]
		public void DiceGrFlagsOneDieAgainstAGroupSharingTheFaceValue()
		{
			for (int k = 1; k <= 7; k++)
			{
				byte lever = 0;
				ClsDiceIQ.Dice[] group = dice.DiceGr(k, ref lever);
				Assert.Equal(Level(k), lever);
				// A group holds 4 to 9 dice.
				Assert.InRange(group.Length, 4, 9);
				ClsDiceIQ.Dice odd = Assert.Single(group, d => d.Diffirences);
				// All dice but the flagged one must show one shared value on face k, and the
				// flagged die must show another.
				int[] values = group.Where(d => !d.Diffirences).Select(d => Face(d, k)).Distinct().ToArray();
				Assert.Single(values);
				Assert.NotEqual(values[0], Face(odd, k));
				Assert.Equal(group.Length, group.Select(d => d.filename).Distinct().Count());
			}
		}

		[Fact]
		public async Task DiceGrEndsWhenTheGroupHoldsTheTopValueAfterManyRetries()
		{
			// Twelve dice with s1 = 8 (e0..e11), each with a 1 on one other face, so any group of them
			// leaves a second answer and DiceGr retries; ten with s1 = 9 (n0..n9), the top value, pass.
			string sql = "delete from tbDiceIQ;";
			// Die j < 12 is named e{j}, has s1 = 8, and has a 1 on the other face at index j % 6.
			// For example, j = 7 gives 'e7.png', 8, 0, 1, 0, 0, 0, 0. Dice 12 to 21 are named n0
			// to n9, with s1 = 9 and zeros elsewhere.
			for (int j = 0; j < 22; j++)
				sql += "insert into tbDiceIQ values ('" + (j < 12 ? "e" + j : "n" + (j - 12)) + ".png', " + (j < 12 ? 8 : 9)
					+ string.Concat(Enumerable.Range(0, 6).Select(f => j < 12 && j % 6 == f ? ", 1" : ", 0")) + ");";
			ClsDiceIQ top = new ClsDiceIQ(TestDb.Open(sql));
			// The loop runs in a task so the test can stop waiting after 20 seconds, instead of
			// hanging if DiceGr keeps retrying.
			Task run = Task.Run(() =>
			{
				for (int i = 0; i < 30; i++)
				{
					byte lever = 0;
					ClsDiceIQ.Dice[] group = top.DiceGr(1, ref lever);
					Assert.StartsWith("e", Assert.Single(group, d => d.Diffirences).filename);
					Assert.All(group.Where(d => !d.Diffirences), d => Assert.StartsWith("n", d.filename));
				}
			});
			// WhenAny returns run only if it finished before the delay. Awaiting run afterwards
			// rethrows any assertion that failed inside it.
			Assert.Same(run, await Task.WhenAny(run, Task.Delay(TimeSpan.FromSeconds(20))));
			await run;
		}

		private void AssertRun(bool rising, ClsDiceIQ.Dice[] shown, ClsDiceIQ.Dice[] options, int k)
		{
			// A rising run steps by +1 and a falling run by -1.
			int step = rising ? 1 : -1;
			int[] run = shown.Select(d => Face(d, k)).ToArray();
			Assert.Equal(3, run.Length);
			Assert.True(run[1] == run[0] + step && run[2] == run[1] + step, "face " + k + ": " + string.Join(",", run));
			Assert.Equal(4, options.Select(d => d.filename).Distinct().Count());
			ClsDiceIQ.Dice answer = Assert.Single(options, d => d.Diffirences);
			Assert.Equal(run[2] + step, Face(answer, k));
			// For the right answer, CheckAnswer returns a two-character face name such as "S4".
			// For every other option it returns the fixed message.
			Assert.Equal(2, dice.CheckAnswer(shown[0].filename, shown[1].filename, shown[2].filename, answer.filename).Length);
			foreach (ClsDiceIQ.Dice wrong in options.Where(d => !d.Diffirences))
				Assert.Equal("Bạn chọn sai rồi!!!", dice.CheckAnswer(shown[0].filename, shown[1].filename, shown[2].filename, wrong.filename));
		}

		/// <summary>
		/// Runs DiceSeq for rising runs or DiceSeq2 for falling ones on each of the seven faces,
		/// and checks the level for that face.
		/// </summary>
		private void AssertRunsOnEveryFace(bool rising)
		{
			for (int k = 1; k <= 7; k++)
			{
				byte lever = 0;
				ClsDiceIQ.Dice[] shown = null, options = null;
				if (rising)
					dice.DiceSeq(k, ref lever, ref shown, ref options);
				else
					dice.DiceSeq2(k, ref lever, ref shown, ref options);
				Assert.Equal(Level(k), lever);
				AssertRun(rising, shown, options, k);
			}
		}

		[Fact]
		public void DiceSeqShowsARisingRunAndFlagsItsFourthDie()
		{
			AssertRunsOnEveryFace(true);
		}

		[Fact]
		public void DiceSeq2ShowsAFallingRunAndFlagsItsFourthDie()
		{
			AssertRunsOnEveryFace(false);
		}

		[Fact]
		public void CheckAnswerNamesTheFaceOfARunInEitherDirection()
		{
			// Four dice that step by one on s4, where the first two differ by other than one on
			// every other face, so no other face can hold a run.
			string[] run = new string[4];
			run[0] = faces.Keys.First(n => faces[n][3] == 2);
			run[1] = faces.Keys.First(n => faces[n][3] == 3 && Enumerable.Range(0, 7).All(f => f == 3 || System.Math.Abs(faces[n][f] - faces[run[0]][f]) != 1));
			run[2] = faces.Keys.First(n => faces[n][3] == 4);
			run[3] = faces.Keys.First(n => faces[n][3] == 5);
			Assert.Equal("S4", dice.CheckAnswer(run[0], run[1], run[2], run[3]));
			// Reversing the four dice gives a falling run on the same face, which must be named
			// the same way.
			Assert.Equal("S4", dice.CheckAnswer(run[3], run[2], run[1], run[0]));
			// Repeating the third die as the fourth breaks the run.
			Assert.Equal("Bạn chọn sai rồi!!!", dice.CheckAnswer(run[0], run[1], run[2], run[2]));
		}

		[Fact]
		public void GetDapAnGivesThreeDistinctDiceThatDoNotContinueTheRun()
		{
			for (int run = 0; run < 20; run++)
			{
				byte lever = 0;
				ClsDiceIQ.Dice[] shown = null, options = null;
				dice.DiceSeq101(ref lever, ref shown, ref options);
				string answer = options.Single(d => d.Diffirences).filename;
				// GetDapAn returns the wrong options joined by '-'.
				string[] wrong = dice.GetDapAn(answer, "s1", shown[0].filename, shown[1].filename, shown[2].filename).Split('-');
				Assert.Equal(3, wrong.Distinct().Count());
				foreach (string w in wrong)
				{
					// No face of a wrong die may hold the answer's s1 value.
					Assert.DoesNotContain(faces[answer][0], faces[w]);
					Assert.Equal("Bạn chọn sai rồi!!!", dice.CheckAnswer(shown[0].filename, shown[1].filename, shown[2].filename, w));
				}
			}
		}

		[Fact]
		public void DiceQuestionBuildsOneOfTheThreeKinds()
		{
			for (int run = 0; run < 10; run++)
			{
				byte lever = 0;
				ClsDiceIQ.Dice[] shown = null, options = null;
				dice.DiceQuestion(ref lever, ref shown, ref options);
				Assert.InRange(lever, 1, 3);
				// A null options array marks a group question with one odd die. Otherwise the
				// question shows a run of three dice.
				if (options == null)
					Assert.Single(shown, d => d.Diffirences);
				else
					Assert.Equal(3, shown.Length);
			}
		}
	}
}
