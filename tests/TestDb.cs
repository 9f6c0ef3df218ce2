using System;
using System.IO;
using Microsoft.Data.Sqlite;
using RallaVel.iQBNet.DataController;

namespace IQ_GT_Library.Tests
{
	/// <summary>
	/// Builds a SQLite database from db/schema.sql and db/sample.sql, once per test run, and hands
	/// an iQBDB on it to the classes, as the host program does.
	/// </summary>
	public static class TestDb
	{
		private static readonly Lazy<string> connectionString = new Lazy<string>(Build);

		public static iQBDB Open()
		{
			return new iQBDB(connectionString.Value);
		}

		private static string Build()
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "db");
			string file = Path.Combine(Path.GetTempPath(), "iqgt-test-" + Guid.NewGuid().ToString("N") + ".db");
			string cs = new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString();
			using (SqliteConnection connection = new SqliteConnection(cs))
			{
				connection.Open();
				foreach (string script in new[] { "schema.sql", "sample.sql" })
				{
					using (SqliteCommand command = connection.CreateCommand())
					{
						command.CommandText = File.ReadAllText(Path.Combine(dir, script));
						command.ExecuteNonQuery();
					}
				}
			}
			return cs;
		}
	}
}
