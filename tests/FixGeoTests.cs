/*
 * Checks Cls_FixIQ and clsGeoID against rows read straight from the test database. Each returned
 * question must match its table row. The per-kind IQFix methods must keep to one IQType whatever
 * its case. A geometry question must carry the line prompt when its Type is 1, and the circle
 * prompt for any other Type.
 */
using System.Data;
using System.Linq;
using Xunit;

namespace IQ_GT_Library.Tests
{
	public class FixGeoTests
	{
		private const string LinePrompt = "Bạn hãy quan sát các đường thẳng A,B,C,D xem đường thẳng nào thẳng hàng với đường có ký hiệu ???";
		private const string CirclePrompt = "Bạn hãy quan sát các vòng tròn A,B,C,D xem vòng tròn nào chính là vòng tròn có ký hiệu ???";

		/// <summary>
		/// Opens a fresh test database on each call.
		/// </summary>
		private static DataTable Rows(string sql)
		{
			return TestDb.Open().mInfoCollection.GetAsDataTable(sql);
		}

		[Fact]
		public void IQFixQuestionReturnsARowOfTheTable()
		{
			Cls_FixIQ fix = new Cls_FixIQ(TestDb.Open());
			Cls_FixIQ.ObjFixIQ q = fix.IQFixQuestion();
			// Single assumes Content is unique in tbFixIQ, and throws on no match or on several.
			DataRow row = Rows("select * from tbFixIQ").Rows.Cast<DataRow>().Single(r => (string)r["Content"] == q.Content);
			Assert.Equal(row["FileName"], q.FileName);
			// Both sides are cast to long, because SQLite integers load as long.
			Assert.Equal((long)row["TrueQ"], (long)q.TrueQ);
			Assert.Equal((long)row["IQLevel"], (long)q.IQLevel);
		}

		[Fact]
		public void IQFixByKindReturnsOnlyThatIQTypeInEitherCase()
		{
			Cls_FixIQ fix = new Cls_FixIQ(TestDb.Open());
			// Questions are drawn at random, so each kind is drawn 30 times.
			for (int i = 0; i < 30; i++)
			{
				Assert.Equal("G", fix.IQFixG().IQType.ToUpper());
				Assert.Equal("N", fix.IQFixN().IQType.ToUpper());
				Assert.Equal("S", fix.IQFixS().IQType.ToUpper());
			}
			// The lower-case rows are filed under their kind too.
			Assert.Contains(fix.FixG, f => f.IQType == "g");
			// FixN must hold every row whose IQType is n in either case.
			Assert.Equal(Rows("select * from tbFixIQ where upper(IQType) = 'N'").Rows.Count, fix.FixN.Length);
		}

		[Fact]
		public void GeoLineAndGeoCircleReturnRowsOfTheirTypeWithTheirPrompt()
		{
			clsGeoID geo = new clsGeoID(TestDb.Open());
			for (int i = 0; i < 20; i++)
			{
				clsGeoID.ObjIQName line = geo.GeoLine();
				Assert.Equal(1, line.Type);
				Assert.Equal(LinePrompt, line.NoiDungCauHoi);
				clsGeoID.ObjIQName circle = geo.GeoCircle();
				Assert.NotEqual(1, circle.Type);
				Assert.Equal(CirclePrompt, circle.NoiDungCauHoi);
			}
		}

		[Fact]
		public void GeoQuestionGivesThePromptOfTheRowsOwnType()
		{
			clsGeoID geo = new clsGeoID(TestDb.Open());
			DataTable table = Rows("select * from tbGeoID");
			bool sawLine = false, sawCircle = false;
			// Sixty draws make it likely that both types come up, and the final assert requires
			// that they did.
			for (int i = 0; i < 60; i++)
			{
				clsGeoID.ObjIQName q = geo.GeoQuestion();
				DataRow row = table.Rows.Cast<DataRow>().Single(r => (long)r["ID"] == q.ID);
				Assert.Equal(row["FileName"], q.FileName);
				Assert.Equal(row["DapSo"], q.DapSo);
				Assert.Equal(q.Type == 1 ? LinePrompt : CirclePrompt, q.NoiDungCauHoi);
				sawLine |= q.Type == 1;
				sawCircle |= q.Type != 1;
			}
			Assert.True(sawLine && sawCircle);
		}
	}
}
