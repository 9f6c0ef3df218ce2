using System;
using System.IO;
using Microsoft.Data.Sqlite;
using RallaVel.iQBNet.DataController;

namespace IQ_GT_Library.Tests
{
	/// <summary>
	/// Builds a SQLite database from db/schema.sql and db/sample.sql, once per test run, and hands
	/// an iQBDB on it to the classes, as the host program does. Open(sql) builds a database of its
	/// own with the script sql run after the sample content.
	/// </summary>
	public static class TestDb
	{
		private static readonly Lazy<string> connectionString = new Lazy<string>(() => Build(null));

		public static iQBDB Open()
		{
			return new iQBDB(connectionString.Value);
		}

		public static iQBDB Open(string sql)
		{
			return new iQBDB(Build(sql));
		}

		private static string Build(string sql)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "db");
			string file = Path.Combine(Path.GetTempPath(), "iqgt-test-" + Guid.NewGuid().ToString("N") + ".db");
			string cs = new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString();
			using (SqliteConnection connection = new SqliteConnection(cs))
			{
				connection.Open();
				foreach (string script in new[] { File.ReadAllText(Path.Combine(dir, "schema.sql")), File.ReadAllText(Path.Combine(dir, "sample.sql")), sql })
				{
					if (script == null)
						continue;
					using (SqliteCommand command = connection.CreateCommand())
					{
						command.CommandText = script;
						command.ExecuteNonQuery();
					}
				}
			}
			return cs;
		}
	}
}
