/*
 * Runs schema.sql and then sample.sql from the db folder into iq.db beside the executable, only
 * when that file does not exist yet. All question classes except clsMathFalse then share one iQBDB
 * built on that connection string. clsMathFalse needs no database. Each question comes back
 * through ref or out parameters or a returned object, and is printed before its answer.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using Microsoft.Data.Sqlite;
using RallaVel.iQBNet.DataController;

namespace IQ_GT_Library.Example
{
	/// <summary>
	/// Does the host program's part: makes the database when it is missing, hands an iQBDB on it
	/// to each class and prints one question of each kind with its answer.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			// UTF-8 output lets the Vietnamese labels and words print as written.
			Console.OutputEncoding = Encoding.UTF8;
			string dir = Path.Combine(AppContext.BaseDirectory, "db");
			string file = Path.Combine(AppContext.BaseDirectory, "iq.db");
			string connectionString = "Data Source=" + file;
			if (!File.Exists(file))
			{
				// Opening the connection creates iq.db, so from then on the File.Exists check
				// above sees the file, even if a script below throws.
				using (SqliteConnection connection = new SqliteConnection(connectionString))
				{
					connection.Open();
					// The schema script must run first, so the tables exist before the sample rows
					// are inserted.
					foreach (string script in new[] { "schema.sql", "sample.sql" })
					{
						using (SqliteCommand command = connection.CreateCommand())
						{
							// Each script goes in as one command text, and Microsoft.Data.Sqlite
							// runs every statement in it in turn.
							command.CommandText = File.ReadAllText(Path.Combine(dir, script));
							command.ExecuteNonQuery();
						}
					}
				}
			}
			iQBDB db = new iQBDB(connectionString);

			// Dãy số
			clsMathFalse math = new clsMathFalse();
			// FOS04 is given a random start from 1 to 49 and a length of 6.
			ArrayList sequence = math.FOS04(new Random().Next(1, 50), 6);
			int[] hidden = null;
			string hint = "";
			// Question type 1 hides only the last position, so hidden ends up holding
			// sequence.Count - 1. The hint comes back through the ref argument.
			ArrayList options = math.getAnswerFalse(sequence, 1, ref hidden, "FOS04", ref hint);
			// Prints every item but the last, which is the hidden one, followed by a question
			// mark.
			Console.WriteLine("Dãy số: " + string.Join(", ", sequence.Cast<object>().Take(sequence.Count - 1)) + ", ?");
			Console.WriteLine("  Phương án: " + string.Join(" | ", options.Cast<object>()));
			Console.WriteLine("  Đáp án: " + sequence[hidden[0]] + " (" + hint + ")");

			// Từ tiếng Việt
			clsIQName words = new clsIQName(db);
			clsIQName.ObjIQName[] question = null, answers = null;
			string letter = "";
			// An odd-one-out builder fills five words in question and returns one of A to E in
			// letter.
			words.BuildBeastOddOneOut(ref question, ref answers, ref letter);
			// First throws if no word in the question has Content.
			Console.WriteLine("Từ: " + question.First(w => w.Content != null).Content.Trim());
			Console.WriteLine("  " + string.Join(" | ", question.Select((w, i) => "ABCDE"[i] + ". " + w.Names)));
			Console.WriteLine("  Đáp án: " + letter + " (" + words.AN005_Hint + ")");

			// Xúc xắc
			ClsDiceIQ dice = new ClsDiceIQ(db);
			byte level = 0;
			ClsDiceIQ.Dice[] shown = null, choices = null;
			dice.DiceSeq101(ref level, ref shown, ref choices);
			// Single throws unless exactly one option is flagged as the answer.
			ClsDiceIQ.Dice right = choices.Single(d => d.Diffirences);
			Console.WriteLine("Xúc xắc (cấp " + level + "): " + string.Join(", ", shown.Select(d => d.filename)) + ", ?");
			Console.WriteLine("  Phương án: " + string.Join(" | ", choices.Select(d => d.filename)));
			// CheckAnswer returns the name of the face on which the three shown dice and the
			// answer form a run.
			Console.WriteLine("  Đáp án: " + right.filename + " (mặt " + dice.CheckAnswer(shown[0].filename, shown[1].filename, shown[2].filename, right.filename) + ")");

			// Biển báo giao thông
			clsTrafficIQ traffic = new clsTrafficIQ(db);
			string image;
			string[] types;
			// The return value is the index of the right type name within types.
			int answer = traffic.PickImageAndTypeNames(out image, out types);
			Console.WriteLine("Biển báo " + image + " thuộc loại nào?");
			Console.WriteLine("  Phương án: " + string.Join(" | ", types));
			Console.WriteLine("  Đáp án: " + types[answer]);

			// Hình hình học
			clsGeoID.ObjIQName geo = new clsGeoID(db).GeoQuestion();
			Console.WriteLine("Hình " + geo.FileName + ": " + geo.NoiDungCauHoi);
			Console.WriteLine("  Đáp án: " + geo.DapSo);

			// Câu hỏi điều chỉnh IQ
			Cls_FixIQ.ObjFixIQ fix = new Cls_FixIQ(db).IQFixQuestion();
			Console.WriteLine("Điều chỉnh IQ (" + fix.IQType + ", mức " + fix.IQLevel + "): " + fix.Content);
			Console.WriteLine("  Đáp án: phương án " + fix.TrueQ + " trong " + fix.NAnswers + " (" + fix.Hint + ")");
		}
	}
}
