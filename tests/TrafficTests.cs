/*
 * Checks the random question builders of clsTrafficIQ against the sample database. Each test calls
 * a builder many times, because its output changes between calls, and compares the returned signs,
 * groups, names and answer index with rows read straight from tbBienGT and tbGroup. The static row
 * arrays and the per-test clsTrafficIQ all open the same database file, which TestDb builds once
 * per run. A sign is matched to its source row by its Images column.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Xunit;
using Sign = IQ_GT_Library.clsTrafficIQ.ObjTraffic;

namespace IQ_GT_Library.Tests
{
	public class TrafficTests
	{
		/// <summary>
		/// xUnit creates a new class instance for every test, so each test gets its own
		/// clsTrafficIQ.
		/// </summary>
		private readonly clsTrafficIQ traffic = new clsTrafficIQ(TestDb.Open());
		/// <summary>
		/// Read once per run and shared by all tests; Microsoft.Data.Sqlite returns INTEGER columns
		/// as long, which is why ID and Type are cast to long below.
		/// </summary>
		private static readonly DataRow[] signs = TestDb.Open().mInfoCollection.GetAsDataTable("select * from tbBienGT").Rows.Cast<DataRow>().ToArray();
		private static readonly DataRow[] groups = TestDb.Open().mInfoCollection.GetAsDataTable("select * from tbGroup").Rows.Cast<DataRow>().ToArray();

		/// <summary>
		/// Single fails the test if the image matches no row or more than one, so Images must be
		/// unique in the sample data.
		/// </summary>
		private static DataRow Row(Sign s)
		{
			return signs.Single(r => (string)r["Images"] == s.Image);
		}

		/// <summary>
		/// Passes only when no two choices share an image; for example, four choices with three
		/// distinct images fail because 4 is not 3.
		/// </summary>
		private static void AssertDistinct(Sign[] choices)
		{
			Assert.Equal(choices.Length, choices.Select(s => s.Image).Distinct().Count());
		}

		[Fact]
		public void PickImageAndTypeNamesPointsAtTheSignsType()
		{
			for (int run = 0; run < 20; run++)
			{
				string image;
				string[] names;
				int answer = traffic.PickImageAndTypeNames(out image, out names);
				// Looks up the shown image's row to learn its true type, independently of what the
				// builder returned.
				long type = (long)signs.Single(r => (string)r["Images"] == image)["Type"];
				Assert.Equal(6, names.Distinct().Count());
				// The answer index must point at the tblType name of the image's own type.
				Assert.Equal(traffic.tblType.Single(t => t.ID == type).Name, names[answer]);
			}
		}

		[Fact]
		public void BuildTypeChoicesGivesFourTypesAndTheAnswerSlotsTypeName()
		{
			for (int run = 0; run < 20; run++)
			{
				int answer;
				string typeName;
				Sign[] choices = traffic.BuildTypeChoices(out answer, out typeName);
				Assert.Equal(4, choices.Select(s => s.Type).Distinct().Count());
				Assert.Equal(traffic.tblType.Single(t => t.ID == choices[answer].Type).Name, typeName);
				// Each returned sign's Type must agree with its database row, not just with the
				// other choices.
				Assert.All(choices, s => Assert.Equal((long)Row(s)["Type"], (long)s.Type));
			}
		}

		[Fact]
		public void BuildObjChoicesOfOneTypeMarksTheOneSignOfAnotherType()
		{
			for (int run = 0; run < 20; run++)
			{
				int answer;
				Sign[] choices = traffic.BuildObjChoicesOfOneType(out answer);
				// Drops the answer slot; the remaining signs must share one type, and the answer
				// must have another.
				Sign[] rest = choices.Where((s, i) => i != answer).ToArray();
				Assert.Single(rest.Select(s => s.Type).Distinct());
				Assert.NotEqual(rest[0].Type, choices[answer].Type);
				AssertDistinct(choices);
			}
		}

		[Fact]
		public void PickObjChoicesFromTypeGroupAddsASignOfAnotherGroupWithIdZero()
		{
			for (int run = 0; run < 20; run++)
			{
				Sign[] choices = traffic.PickObjChoicesFromTypeGroup();
				Assert.Single(choices.Take(3).Select(s => s.Group).Distinct());
				// The fourth choice, taken from another group, is expected to carry ID zero.
				Assert.Equal(0, choices[3].ID);
				Assert.NotEqual(choices[0].Group, choices[3].Group);
				AssertDistinct(choices);
			}
		}

		[Fact]
		public void BuildGroupChoicesOffersFourGroupsWithTheSignsOwn()
		{
			for (int run = 0; run < 30; run++)
			{
				int answer;
				Sign sign;
				clsTrafficIQ.GroupTraffic[] choices = traffic.BuildGroupChoices(out answer, out sign);
				Assert.Equal(4, choices.Select(g => g.ID).Distinct().Count());
				// The answer slot must hold the group of the returned sign.
				Assert.Equal(sign.Group, choices[answer].ID);
				// Every offered group name must equal the Name column of the tbGroup row with that
				// ID.
				Assert.All(choices, g => Assert.Equal((string)groups.Single(r => (long)r["ID"] == g.ID)["Name"], g.Name));
			}
		}

		[Fact]
		public void BuildGroupAndObjChoicesAddsAnotherSignOfTheSameGroup()
		{
			for (int run = 0; run < 20; run++)
			{
				int answer;
				Sign[] pair;
				clsTrafficIQ.GroupTraffic[] choices = traffic.BuildGroupAndObjChoices(out answer, out pair);
				// The pair must be two different signs of one group, and the answer must name that
				// group.
				Assert.Equal(pair[0].Group, pair[1].Group);
				Assert.NotEqual(pair[0].ID, pair[1].ID);
				Assert.Equal(pair[0].Group, choices[answer].ID);
			}
		}

		[Fact]
		public void BuildObjChoicesPerGroupShowsOneSignOfEachGroup()
		{
			for (int run = 0; run < 20; run++)
			{
				int answer;
				clsTrafficIQ.GroupTraffic group;
				Sign[] choices = traffic.BuildObjChoicesPerGroup(out answer, out group);
				Assert.Equal(group.ID, choices[answer].Group);
				Assert.Equal(4, choices.Select(s => s.Group).Distinct().Count());
			}
		}

		[Fact]
		public void PickDistinctRandomObjsGivesFourSignsOfFourGroups()
		{
			for (int run = 0; run < 20; run++)
			{
				Sign[] choices = traffic.PickDistinctRandomObjs();
				Assert.Equal(4, choices.Select(s => s.Group).Distinct().Count());
				AssertDistinct(choices);
			}
		}

		[Fact]
		public void ND00WrappersKeepTheirGroupTypeNameAndDescriptionRules()
		{
			// Each tuple states which rules apply to a picker: all choices in one group, all of
			// one type, four distinct names, or four distinct non-blank descriptions.
			var wrappers = new (Func<Sign[]> pick, bool byGroup, bool byType, bool names, bool descriptions)[]
			{
				(traffic.PickGroupChoicesByDescription, true, false, false, true),
				(traffic.PickTypeChoicesNamedUnique, true, false, true, false),
				(traffic.PickTypeChoicesByDescription, true, false, false, true),
				(traffic.PickChoicesOfTypeByDescription, false, true, false, true),
				(traffic.PickGroupChoicesNamedUnique, false, true, true, false),
				(traffic.PickGroupChoicesDescribed, false, true, false, true),
				(traffic.PickGroupChoicesWithoutDescription, false, false, false, true),
			};
			foreach (var w in wrappers)
			{
				for (int run = 0; run < 30; run++)
				{
					Sign[] choices = w.pick();
					Assert.Equal(4, choices.Select(s => s.ID).Distinct().Count());
					// Names must come through unchanged from the database row.
					Assert.All(choices, s => Assert.Equal((string)Row(s)["Name"], s.Name));
					if (w.byGroup) Assert.Single(choices.Select(s => s.Group).Distinct());
					if (w.byType) Assert.Single(choices.Select(s => s.Type).Distinct());
					if (w.names) Assert.Equal(4, choices.Select(s => s.Name).Distinct().Count());
					if (w.descriptions)
					{
						Assert.All(choices, s => Assert.NotEqual("", s.Description.Trim()));
						Assert.Equal(4, choices.Select(s => s.Description).Distinct().Count());
					}
				}
			}
		}

		[Fact]
		public void HD00WrappersGiveFourSignsWithTheAction()
		{
			// A type of 0 means the picker may mix types, so only the chosen action text is
			// checked.
			var wrappers = new (Func<Sign[]> pick, int type, Func<Sign, string> action)[]
			{
				(traffic.PickBanActionChoices, 1, s => s.Ban_Action),
				(traffic.PickWarnActionChoices, 2, s => s.Warn_Action),
				(traffic.PickAllowActionChoices, 3, s => s.Allow_Action),
				(traffic.PickBanActionsAnyType, 0, s => s.Ban_Action),
				(traffic.PickWarnActionsAnyType, 0, s => s.Warn_Action),
				(traffic.PickAllowActionsAnyType, 0, s => s.Allow_Action),
			};
			foreach (var w in wrappers)
			{
				// Each picker is called once here, unlike the looped tests above.
				Sign[] choices = w.pick();
				AssertDistinct(choices);
				Assert.All(choices, s => Assert.NotEqual("", w.action(s).Trim()));
				if (w.type != 0) Assert.All(choices, s => Assert.Equal(w.type, s.Type));
			}
		}

		[Fact]
		public void PickRandomActionAndAnswerReportsBanAsZeroAndAllowAsOne()
		{
			HashSet<int> seen = new HashSet<int>();
			for (int run = 0; run < 60; run++)
			{
				int answer;
				string action;
				Sign sign = traffic.PickRandomActionAndAnswer(out answer, out action);
				// An answer of 0 must return the sign's Ban_Action text, and any other answer its
				// Allow_Action text.
				Assert.Equal(answer == 0 ? sign.Ban_Action : sign.Allow_Action, action);
				Assert.NotEqual("", action.Trim());
				seen.Add(answer);
			}
			// Over 60 runs both answers are expected to appear, and the set must be exactly 0 and
			// 1, so any other answer value fails.
			Assert.Equal(new[] { 0, 1 }, seen.OrderBy(a => a));
		}
	}
}
