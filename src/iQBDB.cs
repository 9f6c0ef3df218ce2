using System.Data;
using Microsoft.Data.Sqlite;

namespace RallaVel.iQBNet.DataController
{
	/// <summary>
	/// Lớp truy cập dữ liệu mà chương trình chính đưa vào các lớp câu hỏi: cả hai tập hợp
	/// đọc cùng một cơ sở dữ liệu SQLite.
	/// </summary>
	public class iQBDB
	{
		public Collection mInfoCollection;
		public Collection mMainQuestionCollection;

		public iQBDB(string connectionString)
		{
			mInfoCollection = new Collection(connectionString);
			mMainQuestionCollection = mInfoCollection;
		}

		public class Collection
		{
			private readonly string connectionString;

			public Collection(string connectionString)
			{
				this.connectionString = connectionString;
			}

			/// <summary>
			/// Chạy câu SQL và trả về các dòng của nó, với tên cột của chính bảng.
			/// </summary>
			public DataTable GetAsDataTable(string sql)
			{
				using (SqliteConnection connection = new SqliteConnection(connectionString))
				{
					connection.Open();
					using (SqliteCommand command = new SqliteCommand(sql, connection))
					using (SqliteDataReader reader = command.ExecuteReader())
					{
						DataTable table = new DataTable();
						table.Load(reader);
						return table;
					}
				}
			}
		}
	}
}
