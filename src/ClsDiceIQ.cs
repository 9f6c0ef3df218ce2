/*
 * Generates dice quiz items from the rows of tbDiceIQ, where each row is a filename with seven
 * small values s1 to s7, and checks answers against those rows. The odd-one-out path (DiceGr)
 * re-reads and sorts the table on each call. It picks dice that share one value in column k, swaps
 * in one die with another value, shuffles, and retries until CheckSk finds no rival odd one. The
 * sequence path (DiceSeq, DiceSeq2) uses DiceTable, loaded once by the constructor. It picks four
 * dice that step by one in a column, shows three, and offers the fourth among three distractors.
 * One Random instance serves every draw.
 */
using System;
using System.Data;
using RallaVel.iQBNet.DataController;

namespace IQ_GT_Library
{
	public class ClsDiceIQ
	{
		/// <summary>
		/// Connection given to the constructor; every query in this class goes through its
		/// mInfoCollection.GetAsDataTable.
		/// </summary>
		private iQBDB g_cnniqbDB;
		/// <summary>
		/// One entry per tbDiceIQ row, filled once by CountAllData in the constructor and read by
		/// GetS, CheckAnswer, Getname and GetDapAn. Rows added to the table later are seen only by
		/// the DiceGr path, which queries afresh.
		/// </summary>
		private NameDice[] DiceTable;
		//struct biến Dice
		[Serializable]
		public struct Dice
		{
			/// <summary>
			/// Filename of the die; the sequence methods set only this field and Diffirences, so
			/// Skills stays null there.
			/// </summary>
			public string filename;
			/// <summary>
			/// Seven values where index 0 to 6 holds columns s1 to s7, so column k is read as
			/// Skills[k - 1].
			/// </summary>
			internal byte[] Skills;
			/// <summary>
			/// Marks the one odd die in a DiceGr group, and the correct choice in a DiceSeq or
			/// DiceSeq2 answer list.
			/// </summary>
			public bool Diffirences;
		}
		//struct biến NameDice
		private struct NameDice
		{
			public string filename;
			/// <summary>
			/// s1 to s7 copy columns S1 to S7 of one row; GetS picks one of them by name.
			/// </summary>
			public byte Skill, s1, s2, s3, s4, s5, s6, s7;
		}
		//Random các ngẫu nhiên
		private readonly Random numberRandom = new Random();
		/// <summary>
		/// Holds the last result loaded by CountAllData.
		/// </summary>
		private DataTable table = new DataTable();

		#region "Khai Bao Ham"
		//Khoi tao lop ClsDiceIQ
		public ClsDiceIQ(iQBDB g_cnniqbDB1)
		{
			// Must be set before CountAllData runs, since that call queries through this
			// connection.
			g_cnniqbDB = g_cnniqbDB1;
			CountAllData("Select * from tbDiceIQ");
		}
		//Lấy bảng các quân sắt và sắp xếp chúng theo số chấm tăng dần
		private Dice[] GetTable1(int k)//lấy bảng theo SK
		{
			// Queried on every call rather than taken from DiceTable, so each DiceGr call reads
			// the current rows.
			System.Data.DataTable Table = g_cnniqbDB.mInfoCollection.GetAsDataTable("select * from tbDiceIQ");
			Dice[] TableSK1 = new Dice[Table.Rows.Count];
			for (int i = 0; i < Table.Rows.Count; i++)
			{
				TableSK1[i] = new Dice();
				TableSK1[i].filename = Table.Rows[i]["Filename"].ToString();
				// byte.Parse throws on an empty, non-numeric or above-255 value, so one bad row
				// stops the whole load.
				TableSK1[i].Skills = new byte[7];
				TableSK1[i].Skills[0] = byte.Parse(Table.Rows[i]["s1"].ToString());
				TableSK1[i].Skills[1] = byte.Parse(Table.Rows[i]["s2"].ToString());
				TableSK1[i].Skills[2] = byte.Parse(Table.Rows[i]["s3"].ToString());
				TableSK1[i].Skills[3] = byte.Parse(Table.Rows[i]["s4"].ToString());
				TableSK1[i].Skills[4] = byte.Parse(Table.Rows[i]["s5"].ToString());
				TableSK1[i].Skills[5] = byte.Parse(Table.Rows[i]["s6"].ToString());
				TableSK1[i].Skills[6] = byte.Parse(Table.Rows[i]["s7"].ToString());
				// Every die starts unflagged; DiceGr flags only its own copies in the result
				// array.
				TableSK1[i].Diffirences = false;
			}
			// sap xep bang theo SK1
			for (int i = 0; i < TableSK1.Length - 1; i++)
			{
				// Exchange sort, ascending by column k. k must lie in 1 to 7 or Skills[k - 1] is
				// out of range. Dice with equal values may change their relative order.
				for (int j = i + 1; j < TableSK1.Length; j++)
				{
					if ((TableSK1[i].Skills[k - 1] > TableSK1[j].Skills[k - 1]))
					{
						Dice temp = TableSK1[i];
						TableSK1[i] = TableSK1[j];
						TableSK1[j] = temp;
					}
				}
			}
			return TableSK1;
		}

		/// <summary>
		/// Linear filter that keeps input order, growing the result one slot per match with
		/// Array.Resize. It returns an empty array when no die has ItemSk in column k.
		/// </summary>
		private Dice[] getDiceGrEquare(int k, Dice[] diceConlection, int ItemSk)
		{
			Dice[] dice = new Dice[0];
			//trả ra mảng cùng số sắc
			for (int i = 0; i < diceConlection.Length; i++)
			{
				if (diceConlection[i].Skills[k - 1] == ItemSk)
				{
					Array.Resize(ref dice, dice.Length + 1);
					dice[dice.Length - 1] = diceConlection[i];
				}
			}
			return dice;
		}
		/// <summary>
		/// Returns SoPT consecutive indices whose start is drawn from 0 to N - SoPT, so the last
		/// index is at most N - 1. Example: SoPT 5 and N 8 give a start in 0 to 3; start 2 yields
		/// 2, 3, 4, 5, 6. N must be at least SoPT, or Next gets a lower bound above its upper bound
		/// and throws.
		/// </summary>
		private System.Collections.ArrayList getDaySo(int SoPT, int N)
		{
			System.Collections.ArrayList DaySo = new System.Collections.ArrayList();
			int item = numberRandom.Next(0, N - SoPT + 1);
			for (int i = 0; i < SoPT; i++)
			{
				DaySo.Add(item);
				item = item + 1;
			}
			return DaySo;
		}

		#endregion
		#region "Hàm xử lí dãy số"

		private Dice[] GetDiceGr(int k, Dice[] diceConlection, out int ItemSk)
		{
			Dice[] dsdz;
			//ngau nhien so phuong an
			int SoPT = numberRandom.Next(4, 10);
			Dice[] TableCungSK;
			//tạo ra 1 mảng, trả ra mảng trong mảng đó chứa quân x
			do
			{
				//ngau nhien so sac
				ItemSk = numberRandom.Next(0, 10);
				// Values are drawn from 0 to 9, and only a value held by more than SoPT dice ends
				// the loop, so the table needs such a value for this to finish. The strict "more
				// than" also keeps the range given to getDaySo valid.
				TableCungSK = getDiceGrEquare(k, diceConlection, ItemSk);

			} while (!(TableCungSK.Length > SoPT));//nếu số lượng trả ra lớn hơn số chấm đã ngẫu nhiên thì dừng

			// A window of SoPT adjacent entries from the equal-value list, all unflagged and all
			// with the same column-k value.
			System.Collections.ArrayList DaySo = getDaySo(SoPT, TableCungSK.Length);

			dsdz = new Dice[DaySo.Count];
			for (int i = 0; i < DaySo.Count; i++)
			{
				dsdz[i] = TableCungSK[int.Parse(DaySo[i].ToString())];
			}
			return dsdz;
		}

		/// <summary>
		/// Returns false when some die other than the flagged one could also be read as the odd
		/// one. For each column where the whole group does not already fit a CheckSk1 pattern, it
		/// drops each unflagged die in turn and asks whether the rest fit. Example: column 3 reads
		/// 1, 2, 9, 3 with the flag at position 0; dropping the 9 leaves 1, 2, 3, a run, so the
		/// group is rejected.
		/// </summary>
		private bool CheckSk(Dice[] dsNameDice, int k, int indexPTDiff)
		{
			// Scratch buffer one shorter than the group, reused for every removal.
			Dice[] dsnew = new Dice[dsNameDice.Length - 1];
			for (int i = 1; i <= 7; i++)
			{
				if (!CheckSk1(dsNameDice, i))
				{
					for (int j = 0; j < dsNameDice.Length; j++)
					{
						if (j != indexPTDiff)
						{
							int sl = 0;
							// Copies every die except position j, keeping their order, because
							// CheckSk1 compares neighbours in array order.
							for (int k1 = 0; k1 < dsNameDice.Length; k1++)
							{
								if (k1 != j)
								{
									dsnew[sl] = dsNameDice[k1];
									sl = sl + 1;
								}
							}
							if (CheckSk1(dsnew, i))
							{
								return false;
							}
						}
					}
				}
			}
			return true;
		}
		/// <summary>
		/// True when column k1, read in array order, is constant, rises by exactly one each step,
		/// or falls by exactly one each step; arrays of zero or one die pass. Example: 4, 5, 6
		/// passes the second test and 6, 5, 4 the third. Byte values widen to int, so subtracting 1
		/// from 0 gives -1 rather than wrapping.
		/// </summary>
		private bool CheckSk1(Dice[] dsNameDice, int k1)
		{
			bool ok = true;
			for (int i = 0; i < dsNameDice.Length - 1; i++)
			{
				if (dsNameDice[i].Skills[k1 - 1] != dsNameDice[i + 1].Skills[k1 - 1])
				{
					ok = false;
					break;

				}
			}
			if (ok) return true;
			ok = true;
			for (int i = 0; i < dsNameDice.Length - 1; i++)
			{
				// Rising test: each value must be one less than the next.
				if (dsNameDice[i].Skills[k1 - 1] != dsNameDice[i + 1].Skills[k1 - 1] - 1)
				{
					ok = false;
					break;

				}
			}
			if (ok) return true;
			ok = true;
			for (int i = 0; i < dsNameDice.Length - 1; i++)
			{
				// Falling test: each value must be one more than the next.
				if (dsNameDice[i].Skills[k1 - 1] != dsNameDice[i + 1].Skills[k1 - 1] + 1)
				{
					ok = false;
					break;

				}
			}
			if (ok) return true;
			return false;

		}

		/// <summary>
		/// Returns a value other than ItemSk by the rule CaseSelect names: 1 is +1, 2 is -1, 3 is
		/// +2, 4 is -2, 5 is random. A rule that would leave 0 to 9 falls through to the next, and
		/// CaseSelect is advanced so the caller resumes from it. Example: ItemSk 9 with CaseSelect
		/// 1 moves to 2 and returns 8, leaving CaseSelect at 2. A CaseSelect outside 1 to 5 returns
		/// ItemSk + 1 and stays unchanged.
		/// </summary>
		private int getItemSkDif(int ItemSk, ref int CaseSelect)
		{
			int diff = ItemSk + 1;
			if (CaseSelect < 1 || CaseSelect > 5)
				return diff;
			if (CaseSelect == 1)
			{
				if ((ItemSk < 9))
				{
					diff = ItemSk + 1;
					return diff;
				}
				CaseSelect = 2;
			}
			if (CaseSelect == 2)
			{
				if ((ItemSk > 0))
				{
					diff = ItemSk - 1;
					return diff;
				}
				CaseSelect = 3;
			}
			if (CaseSelect == 3)
			{
				if ((ItemSk < 8))
				{
					diff = ItemSk + 2;
					return diff;
				}
				CaseSelect = 4;
			}
			if (CaseSelect == 4)
			{
				if ((ItemSk > 1))
				{
					diff = ItemSk - 2;
					return diff;
				}
				CaseSelect = 5;
			}
			// Reached for case 5 or by falling through: draws 0 to 9 until the value differs from
			// ItemSk.
			do
			{
				diff = numberRandom.Next(0, 10);
			} while (!(diff != ItemSk));
			return diff;
		}

		#endregion

		#region <Sinh dãy số>

		/// <param name="k">Cấp</param>
		/// <param name="Lever">Cấp độ khó dễ (1: Dễ 2: Trung Bình 3:Khó)</param>
		public Dice[] DiceGr(int k, ref byte Lever)//k=số sắc máy chọn(sk)
		{
			// Lever depends only on the column: 1 for k 1, 2 for k 2 or 3, and 3 for k 4 to 7.
			Lever = ouputLever(k);
			int ItemSK, itemSKDiff;
			Dice[] dsChiDanPhuongAn;

			//lấy bảng tương ứng với STT được chọn
			Dice[] TableSK1 = GetTable1(k);//sap xep bang theo so cham     
			// Position of the flagged die after shuffling; CheckSk skips this position when
			// removing dice.
			int indexPTDiff = 0;
			int caseSelect = 0;//vị trí bắt đầu để tăng sự lộn xộn
			// Builds groups until CheckSk accepts one. caseSelect is never reset inside this loop,
			// so each retry starts one rule further on, and after case 5 it wraps back to case 1.
			do
			{
				//lấy danh sách các cone có số SK1 nào đó
				dsChiDanPhuongAn = GetDiceGr(k, TableSK1, out ItemSK);
				// Dice holding the other value in column k; the loop below repeats until at least
				// one exists.
				Dice[] diceContionSKDiff;
				do
				{
					// Starting from 0 this yields 1; a value that getItemSkDif advanced on the
					// previous pass is where the next step continues.
					caseSelect = caseSelect % 5 + 1;

					//lấy SK1 khác
					itemSKDiff = getItemSkDif(ItemSK, ref caseSelect);
					//lấy danh sách các con có SK1 trên
					diceContionSKDiff = getDiceGrEquare(k, TableSK1, itemSKDiff);

				} while (!(diceContionSKDiff.Length >= 1));

				// Set when the fresh group already holds a flagged die.
				bool diffOK = false;
				//nếu chưa có vị trí đặc biệt thì tạo ra
				//chọn ngẫu nhiên vị trí đặc biệt
				for (int i = 0; i < dsChiDanPhuongAn.Length; i++)
				{
					if (dsChiDanPhuongAn[i].Diffirences)
					{
						diffOK = true;
						//chọn ngẫu nhiên phương án đặc biệt
						dsChiDanPhuongAn[i] = diceContionSKDiff[numberRandom.Next(0, diceContionSKDiff.Length)];
						dsChiDanPhuongAn[i].Diffirences = true;
						break;
					}
				}
				// With no flag found, the last slot of the group is overwritten by a random die of
				// the other value. Dice is a struct, so flagging the array element leaves TableSK1
				// unmarked for the next retry.
				if (!diffOK)
				{
					//chọn ngẫu nhiên phương án đặc biệt
					dsChiDanPhuongAn[dsChiDanPhuongAn.Length - 1] = diceContionSKDiff[numberRandom.Next(0, diceContionSKDiff.Length)];
					dsChiDanPhuongAn[dsChiDanPhuongAn.Length - 1].Diffirences = true;
				}

				//sắp xếp ngẫu nhiên
				for (int i = 0; i < dsChiDanPhuongAn.Length; i++)
				{
					// Performs Length swaps of two distinct random positions. The inner loop needs
					// at least two dice, which the group size of 4 or more ensures.
					int j1 = numberRandom.Next(0, dsChiDanPhuongAn.Length);
					int k1;
					do
					{
						k1 = numberRandom.Next(0, dsChiDanPhuongAn.Length);
					} while (!(k1 != j1));
					Dice d = dsChiDanPhuongAn[j1];
					dsChiDanPhuongAn[j1] = dsChiDanPhuongAn[k1];
					dsChiDanPhuongAn[k1] = d;
				}

				//tìm vị trí tồn tại kiều
				for (int i = 0; i < dsChiDanPhuongAn.Length; i++)
				{
					if (dsChiDanPhuongAn[i].Diffirences)
					{
						// Only one die carries the flag, so this index is unique.
						indexPTDiff = i;
					}
				}
				//kiểm tra SK1
			} while (!CheckSk(dsChiDanPhuongAn, k, indexPTDiff));
			// SoPT dice, of which SoPT - 1 share a column-k value and the one flagged die differs
			// from it.
			return dsChiDanPhuongAn;
		}
		/// <summary>
		/// Fixed-column wrappers: DiceGr01 to DiceGr07 pass k as 1 to 7.
		/// </summary>
		public Dice[] DiceGr01(ref byte Lever)
		{
			return DiceGr(1, ref Lever);
		}
		public Dice[] DiceGr02(ref byte Lever)
		{
			return DiceGr(2, ref Lever);
		}
		public Dice[] DiceGr03(ref byte Lever)
		{
			return DiceGr(3, ref Lever);
		}
		public Dice[] DiceGr04(ref byte Lever)
		{
			return DiceGr(4, ref Lever);
		}
		public Dice[] DiceGr05(ref byte Lever)
		{
			return DiceGr(5, ref Lever);
		}
		public Dice[] DiceGr06(ref byte Lever)
		{
			return DiceGr(6, ref Lever);
		}
		public Dice[] DiceGr07(ref byte Lever)
		{
			return DiceGr(7, ref Lever);
		}
		public Dice[] DiceGrR1(ref byte Lever)
		{
			// Column 1 to 7, since the upper bound of Next is exclusive; Lever then follows the
			// drawn column.
			int SK = numberRandom.Next(1, 8);
			return DiceGr(SK, ref Lever);
		}

		public Dice[] DiceGrR2(ref byte Lever)
		{
			// Column 1 to 3, so Lever is 1 or 2.
			int SK = numberRandom.Next(1, 4);
			return DiceGr(SK, ref Lever);
		}
		public Dice[] DiceGrR3(ref byte Lever)
		{
			// Column 4 to 7, so Lever is always 3.
			int SK = numberRandom.Next(4, 8);
			return DiceGr(SK, ref Lever);
		}
		#endregion

		#region <Sinh chuỗi>

		/// <summary>
		/// Replaces table and DiceTable in row order. As in GetTable1, a value that byte.Parse
		/// rejects throws midway and leaves DiceTable only partly filled.
		/// </summary>
		private void CountAllData(string sql)
		{
			table = g_cnniqbDB.mInfoCollection.GetAsDataTable(sql);
			DiceTable = new NameDice[table.Rows.Count];
			for (int i = 0; i < table.Rows.Count; i++)
			{
				DiceTable[i] = new NameDice();
				DiceTable[i].filename = table.Rows[i]["Filename"].ToString();
				DiceTable[i].s1 = byte.Parse(table.Rows[i]["S1"].ToString());
				DiceTable[i].s2 = byte.Parse(table.Rows[i]["S2"].ToString());
				DiceTable[i].s3 = byte.Parse(table.Rows[i]["S3"].ToString());
				DiceTable[i].s4 = byte.Parse(table.Rows[i]["S4"].ToString());
				DiceTable[i].s5 = byte.Parse(table.Rows[i]["S5"].ToString());
				DiceTable[i].s6 = byte.Parse(table.Rows[i]["S6"].ToString());
				DiceTable[i].s7 = byte.Parse(table.Rows[i]["S7"].ToString());
			}
		}

		private byte GetS(int index, string name)
		{
			// Lookup is case-insensitive through ToLower, so "S3" and "s3" read the same field.
			switch (name.ToLower())
			{
				case "s1":
					return DiceTable[index].s1;
				case "s2":
					return DiceTable[index].s2;
				case "s3":
					return DiceTable[index].s3;
				case "s4":
					return DiceTable[index].s4;
				case "s5":
					return DiceTable[index].s5;
				case "s6":
					return DiceTable[index].s6;
				case "s7":
					return DiceTable[index].s7;
			}
			// Any other name gives 0, which cannot be told apart from a stored 0.
			return 0;
		}

		/// <summary>
		/// Finds the first entries named name1, name2 and name3, then tries name11, name12 and
		/// name13 in turn as a fourth die. It returns a column name such as "S2" for the first
		/// column where the four step by exactly one, rising or falling. It returns "" when no
		/// candidate completes a run or one of the first three names is absent. Example: s2 values
		/// 1, 2, 3 and a candidate with s2 4 give "S2".
		/// </summary>
		private string KiemTraPhuongAn(string name1, string name2, string name3, string name11, string name12, string name13)
		{
			string outts = "";
			for (int i = 0; i < DiceTable.Length; i++)
			{
				// Stored names are trimmed before comparing but the arguments are not, and the
				// comparison is case-sensitive.
				if ((DiceTable[i].filename.Trim().Equals(name1)) == true)
				{
					for (int j = 0; j < DiceTable.Length; j++)
					{
						if ((DiceTable[j].filename.Trim().Equals(name2)) == true)
						{
							for (int k = 0; k < DiceTable.Length; k++)
							{
								if ((DiceTable[k].filename.Trim().Equals(name3)) == true)
								{
									for (int l = 0; l < DiceTable.Length; l++)
									{
										if ((DiceTable[l].filename.Trim().Equals(name11)) == true)
										{
											// All seven rising tests come before the falling ones,
											// so a die fitting both reports its first rising
											// column.
											if (DiceTable[i].s1 == DiceTable[j].s1 - 1 && DiceTable[j].s1 == DiceTable[k].s1 - 1 && DiceTable[k].s1 == DiceTable[l].s1 - 1) return "S1";
											if (DiceTable[i].s2 == DiceTable[j].s2 - 1 && DiceTable[j].s2 == DiceTable[k].s2 - 1 && DiceTable[k].s2 == DiceTable[l].s2 - 1) return "S2";
											if (DiceTable[i].s3 == DiceTable[j].s3 - 1 && DiceTable[j].s3 == DiceTable[k].s3 - 1 && DiceTable[k].s3 == DiceTable[l].s3 - 1) return "S3";
											if (DiceTable[i].s4 == DiceTable[j].s4 - 1 && DiceTable[j].s4 == DiceTable[k].s4 - 1 && DiceTable[k].s4 == DiceTable[l].s4 - 1) return "S4";
											if (DiceTable[i].s5 == DiceTable[j].s5 - 1 && DiceTable[j].s5 == DiceTable[k].s5 - 1 && DiceTable[k].s5 == DiceTable[l].s5 - 1) return "S5";
											if (DiceTable[i].s6 == DiceTable[j].s6 - 1 && DiceTable[j].s6 == DiceTable[k].s6 - 1 && DiceTable[k].s6 == DiceTable[l].s6 - 1) return "S6";
											if (DiceTable[i].s7 == DiceTable[j].s7 - 1 && DiceTable[j].s7 == DiceTable[k].s7 - 1 && DiceTable[k].s7 == DiceTable[l].s7 - 1) return "S7";
											if (DiceTable[i].s1 == DiceTable[j].s1 + 1 && DiceTable[j].s1 == DiceTable[k].s1 + 1 && DiceTable[k].s1 == DiceTable[l].s1 + 1) return "S1";
											if (DiceTable[i].s2 == DiceTable[j].s2 + 1 && DiceTable[j].s2 == DiceTable[k].s2 + 1 && DiceTable[k].s2 == DiceTable[l].s2 + 1) return "S2";
											if (DiceTable[i].s3 == DiceTable[j].s3 + 1 && DiceTable[j].s3 == DiceTable[k].s3 + 1 && DiceTable[k].s3 == DiceTable[l].s3 + 1) return "S3";
											if (DiceTable[i].s4 == DiceTable[j].s4 + 1 && DiceTable[j].s4 == DiceTable[k].s4 + 1 && DiceTable[k].s4 == DiceTable[l].s4 + 1) return "S4";
											if (DiceTable[i].s5 == DiceTable[j].s5 + 1 && DiceTable[j].s5 == DiceTable[k].s5 + 1 && DiceTable[k].s5 == DiceTable[l].s5 + 1) return "S5";
											if (DiceTable[i].s6 == DiceTable[j].s6 + 1 && DiceTable[j].s6 == DiceTable[k].s6 + 1 && DiceTable[k].s6 == DiceTable[l].s6 + 1) return "S6";
											if (DiceTable[i].s7 == DiceTable[j].s7 + 1 && DiceTable[j].s7 == DiceTable[k].s7 + 1 && DiceTable[k].s7 == DiceTable[l].s7 + 1) return "S7";
											// Only the first entry with this name is tested.
											break;

										}
									}
									for (int l = 0; l < DiceTable.Length; l++)
									{
										if ((DiceTable[l].filename.Trim().Equals(name12)) == true)
										{
											if (DiceTable[i].s1 == DiceTable[j].s1 - 1 && DiceTable[j].s1 == DiceTable[k].s1 - 1 && DiceTable[k].s1 == DiceTable[l].s1 - 1) return "S1";
											if (DiceTable[i].s2 == DiceTable[j].s2 - 1 && DiceTable[j].s2 == DiceTable[k].s2 - 1 && DiceTable[k].s2 == DiceTable[l].s2 - 1) return "S2";
											if (DiceTable[i].s3 == DiceTable[j].s3 - 1 && DiceTable[j].s3 == DiceTable[k].s3 - 1 && DiceTable[k].s3 == DiceTable[l].s3 - 1) return "S3";
											if (DiceTable[i].s4 == DiceTable[j].s4 - 1 && DiceTable[j].s4 == DiceTable[k].s4 - 1 && DiceTable[k].s4 == DiceTable[l].s4 - 1) return "S4";
											if (DiceTable[i].s5 == DiceTable[j].s5 - 1 && DiceTable[j].s5 == DiceTable[k].s5 - 1 && DiceTable[k].s5 == DiceTable[l].s5 - 1) return "S5";
											if (DiceTable[i].s6 == DiceTable[j].s6 - 1 && DiceTable[j].s6 == DiceTable[k].s6 - 1 && DiceTable[k].s6 == DiceTable[l].s6 - 1) return "S6";
											if (DiceTable[i].s7 == DiceTable[j].s7 - 1 && DiceTable[j].s7 == DiceTable[k].s7 - 1 && DiceTable[k].s7 == DiceTable[l].s7 - 1) return "S7";
											if (DiceTable[i].s1 == DiceTable[j].s1 + 1 && DiceTable[j].s1 == DiceTable[k].s1 + 1 && DiceTable[k].s1 == DiceTable[l].s1 + 1) return "S1";
											if (DiceTable[i].s2 == DiceTable[j].s2 + 1 && DiceTable[j].s2 == DiceTable[k].s2 + 1 && DiceTable[k].s2 == DiceTable[l].s2 + 1) return "S2";
											if (DiceTable[i].s3 == DiceTable[j].s3 + 1 && DiceTable[j].s3 == DiceTable[k].s3 + 1 && DiceTable[k].s3 == DiceTable[l].s3 + 1) return "S3";
											if (DiceTable[i].s4 == DiceTable[j].s4 + 1 && DiceTable[j].s4 == DiceTable[k].s4 + 1 && DiceTable[k].s4 == DiceTable[l].s4 + 1) return "S4";
											if (DiceTable[i].s5 == DiceTable[j].s5 + 1 && DiceTable[j].s5 == DiceTable[k].s5 + 1 && DiceTable[k].s5 == DiceTable[l].s5 + 1) return "S5";
											if (DiceTable[i].s6 == DiceTable[j].s6 + 1 && DiceTable[j].s6 == DiceTable[k].s6 + 1 && DiceTable[k].s6 == DiceTable[l].s6 + 1) return "S6";
											if (DiceTable[i].s7 == DiceTable[j].s7 + 1 && DiceTable[j].s7 == DiceTable[k].s7 + 1 && DiceTable[k].s7 == DiceTable[l].s7 + 1) return "S7";
											break;

										}
									}
									for (int l = 0; l < DiceTable.Length; l++)
									{
										if ((DiceTable[l].filename.Trim().Equals(name13)) == true)
										{
											if (DiceTable[i].s1 == DiceTable[j].s1 - 1 && DiceTable[j].s1 == DiceTable[k].s1 - 1 && DiceTable[k].s1 == DiceTable[l].s1 - 1) return "S1";
											if (DiceTable[i].s2 == DiceTable[j].s2 - 1 && DiceTable[j].s2 == DiceTable[k].s2 - 1 && DiceTable[k].s2 == DiceTable[l].s2 - 1) return "S2";
											if (DiceTable[i].s3 == DiceTable[j].s3 - 1 && DiceTable[j].s3 == DiceTable[k].s3 - 1 && DiceTable[k].s3 == DiceTable[l].s3 - 1) return "S3";
											if (DiceTable[i].s4 == DiceTable[j].s4 - 1 && DiceTable[j].s4 == DiceTable[k].s4 - 1 && DiceTable[k].s4 == DiceTable[l].s4 - 1) return "S4";
											if (DiceTable[i].s5 == DiceTable[j].s5 - 1 && DiceTable[j].s5 == DiceTable[k].s5 - 1 && DiceTable[k].s5 == DiceTable[l].s5 - 1) return "S5";
											if (DiceTable[i].s6 == DiceTable[j].s6 - 1 && DiceTable[j].s6 == DiceTable[k].s6 - 1 && DiceTable[k].s6 == DiceTable[l].s6 - 1) return "S6";
											if (DiceTable[i].s7 == DiceTable[j].s7 - 1 && DiceTable[j].s7 == DiceTable[k].s7 - 1 && DiceTable[k].s7 == DiceTable[l].s7 - 1) return "S7";
											if (DiceTable[i].s1 == DiceTable[j].s1 + 1 && DiceTable[j].s1 == DiceTable[k].s1 + 1 && DiceTable[k].s1 == DiceTable[l].s1 + 1) return "S1";
											if (DiceTable[i].s2 == DiceTable[j].s2 + 1 && DiceTable[j].s2 == DiceTable[k].s2 + 1 && DiceTable[k].s2 == DiceTable[l].s2 + 1) return "S2";
											if (DiceTable[i].s3 == DiceTable[j].s3 + 1 && DiceTable[j].s3 == DiceTable[k].s3 + 1 && DiceTable[k].s3 == DiceTable[l].s3 + 1) return "S3";
											if (DiceTable[i].s4 == DiceTable[j].s4 + 1 && DiceTable[j].s4 == DiceTable[k].s4 + 1 && DiceTable[k].s4 == DiceTable[l].s4 + 1) return "S4";
											if (DiceTable[i].s5 == DiceTable[j].s5 + 1 && DiceTable[j].s5 == DiceTable[k].s5 + 1 && DiceTable[k].s5 == DiceTable[l].s5 + 1) return "S5";
											if (DiceTable[i].s6 == DiceTable[j].s6 + 1 && DiceTable[j].s6 == DiceTable[k].s6 + 1 && DiceTable[k].s6 == DiceTable[l].s6 + 1) return "S6";
											if (DiceTable[i].s7 == DiceTable[j].s7 + 1 && DiceTable[j].s7 == DiceTable[k].s7 + 1 && DiceTable[k].s7 == DiceTable[l].s7 + 1) return "S7";
											break;

										}
									}
									// Reached once name3 is found, so later duplicates of name1 to
									// name3 are never tried.
									return outts;

								}

							}
						}
					}
				}

			}
			return outts;
		}

		/// <summary>
		/// Applies the same run test as KiemTraPhuongAn to a single fourth die. It returns "S1" to
		/// "S7" for the first column where name1, name2, name3 and name11 step by one in order,
		/// rising or falling. Otherwise it returns the fixed message in outts, which also covers a
		/// missing name.
		/// </summary>
		public string CheckAnswer(string name1, string name2, string name3, string name11)
		{
			string outts = "Bạn chọn sai rồi!!!";
			for (int i = 0; i < DiceTable.Length; i++)
			{
				if ((DiceTable[i].filename.Trim().Equals(name1)) == true)
				{
					for (int j = 0; j < DiceTable.Length; j++)
					{
						if ((DiceTable[j].filename.Trim().Equals(name2)) == true)
						{
							for (int k = 0; k < DiceTable.Length; k++)
							{
								if ((DiceTable[k].filename.Trim().Equals(name3)) == true)
								{
									for (int l = 0; l < DiceTable.Length; l++)
									{
										if ((DiceTable[l].filename.Trim().Equals(name11)) == true)
										{
											if (DiceTable[i].s1 == DiceTable[j].s1 - 1 && DiceTable[j].s1 == DiceTable[k].s1 - 1 && DiceTable[k].s1 == DiceTable[l].s1 - 1) return "S1";
											if (DiceTable[i].s2 == DiceTable[j].s2 - 1 && DiceTable[j].s2 == DiceTable[k].s2 - 1 && DiceTable[k].s2 == DiceTable[l].s2 - 1) return "S2";
											if (DiceTable[i].s3 == DiceTable[j].s3 - 1 && DiceTable[j].s3 == DiceTable[k].s3 - 1 && DiceTable[k].s3 == DiceTable[l].s3 - 1) return "S3";
											if (DiceTable[i].s4 == DiceTable[j].s4 - 1 && DiceTable[j].s4 == DiceTable[k].s4 - 1 && DiceTable[k].s4 == DiceTable[l].s4 - 1) return "S4";
											if (DiceTable[i].s5 == DiceTable[j].s5 - 1 && DiceTable[j].s5 == DiceTable[k].s5 - 1 && DiceTable[k].s5 == DiceTable[l].s5 - 1) return "S5";
											if (DiceTable[i].s6 == DiceTable[j].s6 - 1 && DiceTable[j].s6 == DiceTable[k].s6 - 1 && DiceTable[k].s6 == DiceTable[l].s6 - 1) return "S6";
											if (DiceTable[i].s7 == DiceTable[j].s7 - 1 && DiceTable[j].s7 == DiceTable[k].s7 - 1 && DiceTable[k].s7 == DiceTable[l].s7 - 1) return "S7";
											if (DiceTable[i].s1 == DiceTable[j].s1 + 1 && DiceTable[j].s1 == DiceTable[k].s1 + 1 && DiceTable[k].s1 == DiceTable[l].s1 + 1) return "S1";
											if (DiceTable[i].s2 == DiceTable[j].s2 + 1 && DiceTable[j].s2 == DiceTable[k].s2 + 1 && DiceTable[k].s2 == DiceTable[l].s2 + 1) return "S2";
											if (DiceTable[i].s3 == DiceTable[j].s3 + 1 && DiceTable[j].s3 == DiceTable[k].s3 + 1 && DiceTable[k].s3 == DiceTable[l].s3 + 1) return "S3";
											if (DiceTable[i].s4 == DiceTable[j].s4 + 1 && DiceTable[j].s4 == DiceTable[k].s4 + 1 && DiceTable[k].s4 == DiceTable[l].s4 + 1) return "S4";
											if (DiceTable[i].s5 == DiceTable[j].s5 + 1 && DiceTable[j].s5 == DiceTable[k].s5 + 1 && DiceTable[k].s5 == DiceTable[l].s5 + 1) return "S5";
											if (DiceTable[i].s6 == DiceTable[j].s6 + 1 && DiceTable[j].s6 == DiceTable[k].s6 + 1 && DiceTable[k].s6 == DiceTable[l].s6 + 1) return "S6";
											if (DiceTable[i].s7 == DiceTable[j].s7 + 1 && DiceTable[j].s7 == DiceTable[k].s7 + 1 && DiceTable[k].s7 == DiceTable[l].s7 + 1) return "S7";
											break;

										}
									}
									return outts;

								}

							}
						}
					}
				}

			}
			return outts;
		}

		/// <summary>
		/// Collects the filenames whose column value is number, number + 1, number + 2 and number +
		/// 3, takes one at random from each list, and joins them with '-'. The result is a rising
		/// run of four dice. Example: number 2 in S3 yields dice with s3 values 2, 3, 4, 5. An
		/// empty list makes Next return 0, and the index then throws.
		/// </summary>
		private string Getname(int number, string name)
		{
			string outts = "";
			string[] list1 = new string[0];
			string[] list2 = new string[0];
			string[] list3 = new string[0];
			string[] list4 = new string[0];

			for (int i = 0; i < DiceTable.Length; i++)
			{
				if (GetS(i, name) == number)
				{
					Array.Resize(ref list1, list1.Length + 1);
					list1[list1.Length - 1] = DiceTable[i].filename;
				}
				if (GetS(i, name) == number + 1)
				{
					Array.Resize(ref list2, list2.Length + 1);
					list2[list2.Length - 1] = DiceTable[i].filename;
				}
				if (GetS(i, name) == number + 2)
				{
					Array.Resize(ref list3, list3.Length + 1);
					list3[list3.Length - 1] = DiceTable[i].filename;
				}
				if (GetS(i, name) == number + 3)
				{
					Array.Resize(ref list4, list4.Length + 1);
					list4[list4.Length - 1] = DiceTable[i].filename;
				}
			}
			// number is reused as a random index from here on.
			number = numberRandom.Next(list1.Length);
			outts += list1[number] + "-";
			number = numberRandom.Next(list2.Length);
			outts += list2[number] + "-";
			number = numberRandom.Next(list3.Length);
			outts += list3[number] + "-";
			number = numberRandom.Next(list4.Length);
			outts += list4[number];
			return outts;
		}

		/// <summary>
		/// Reads zi, the column-sk value of the answer die name, which stays 0 if the name is not
		/// found. It then builds three distractors: random dice none of whose seven values equals
		/// zi, all distinct, and none of which would complete a run with name1, name2 and name3.
		/// Returns them as "a-b-c".
		/// </summary>
		public string GetDapAn(string name, string sk, string name1, string name2, string name3)
		{
			string outts = "";
			int i;
			byte zi = 0;
			i = 0;
			while ((i != DiceTable.Length))
			{
				if (((DiceTable[i].filename.Trim() == name) == true))
				{
					zi = GetS(i, sk);
					break;

				}
				i++;
			}

			i = 0;
			do
			{
				//ngau nhien 1 tro
				int id = numberRandom.Next(512);
				if (!(DiceTable[id].s1 == zi || DiceTable[id].s2 == zi || DiceTable[id].s3 == zi || DiceTable[id].s4 == zi || DiceTable[id].s5 == zi || DiceTable[id].s6 == zi || DiceTable[id].s7 == zi))
				{
					outts += DiceTable[id].filename.Trim() + "-";
					i++;

				}
				// The check runs only once three candidates are gathered; on any rejection both
				// the counter and the string reset and three fresh dice are drawn.
				if (i == 3)
				{
					//substrin 1 ky tu cuoi cung
					outts = outts.Substring(0, outts.Length - 1);
					string[] temp1 = outts.Split('-');
					if (temp1[0].Equals(temp1[1]) || temp1[0].Equals(temp1[2]) || temp1[1].Equals(temp1[2]))
					{
						i = 0;
						outts = "";
					}
					else
					{
						string t1 = KiemTraPhuongAn(name1, name2, name3, temp1[0], temp1[1], temp1[2]);
						// A two-character result is a column name from KiemTraPhuongAn, meaning
						// one candidate also fits the run.
						if (t1.Trim().Length == 2)
						{
							i = 0;
							outts = "";
						}
					}


				}

			} while (!(i == 3));
			return outts;
		}

		/// <summary>
		/// Start values per column: S1 to S3 draw 0 to 6, S4 draws 0 to 5, and S5 to S7 draw 0 to
		/// 3. The run's top value is start + 3, so at most 9, 8 and 6 in turn.
		/// </summary>
		private string SK1()
		{
			int ZSK = numberRandom.Next(0, 7);
			return Getname(ZSK, "S1");
		}
		private string SK2()
		{
			int ZSK = numberRandom.Next(0, 7);
			return Getname(ZSK, "S2");
		}
		private string SK3()
		{
			int ZSK = numberRandom.Next(0, 7);
			return Getname(ZSK, "S3");
		}
		private string SK4()
		{
			int ZSK = numberRandom.Next(0, 6);
			return Getname(ZSK, "S4");
		}
		private string SK5()
		{
			int ZSK = numberRandom.Next(0, 4);
			return Getname(ZSK, "S5");
		}
		private string SK6()
		{
			int ZSK = numberRandom.Next(0, 4);
			return Getname(ZSK, "S6");
		}
		private string SK7()
		{
			int ZSK = numberRandom.Next(0, 4);
			return Getname(ZSK, "S7");
		}
		/// <summary>
		/// Copy of mang without position i, one shorter, keeping the order of the rest.
		/// </summary>
		private byte[] deletemang(byte[] mang, int i)
		{
			byte[] outts = new byte[mang.Length - 1];
			int j = 0;
			for (int k = 0; k < mang.Length; k++)
			{
				if ((k != i))
				{
					outts[j] = mang[k];
					j++;
				}
			}
			return outts;
		}
		/// <summary>
		/// Returns the first four entries of MangInput in random order, joined by '-'. Mangt lists
		/// the unused indices, and each pass picks one and removes it, so each entry appears once.
		/// Example: a, b, c, d with j 2 first takes c and leaves indices 0, 1, 3.
		/// </summary>
		private string DaoDapAn(string[] MangInput)
		{
			byte[] Mangt = { 0, 1, 2, 3 };
			string outts = "";
			for (int i = 0; i < MangInput.Length; i++)
			{
				byte j = (byte)numberRandom.Next(Mangt.Length);
				outts += MangInput[Mangt[j]] + "-";
				Mangt = deletemang(Mangt, j);
			}
			return outts.Substring(0, outts.Length - 1);
		}

		/// <summary>
		/// Maps column 1 to level 1, columns 2 and 3 to level 2, and columns 4 to 7 to level 3; any
		/// other k gives 0.
		/// </summary>
		private byte ouputLever(int k)
		{
			byte lever = 0;
			switch (k)
			{
				case 1:
					{
						lever = 1;
						break;
					}
				case 2:
					{
						lever = 2;
						break;
					}
				case 3:
					{
						lever = 2;
						break;
					}
				case 4:
					{
						lever = 3;
						break;
					}
				case 5:
					{
						lever = 3;
						break;
					}
				case 6:
					{
						lever = 3;
						break;
					}
				case 7:
					{
						lever = 3;
						break;
					}
			}
			return lever;
		}
		#endregion


		#region "SK1"

		/// <summary>
		/// Builds a rising run of four dice in column k and returns the first three in dsSucSac.
		/// dsSucSacDapAn gets four shuffled choices, with Diffirences set on the true fourth die.
		/// Only filenames are filled. A k outside 1 to 7 leaves s empty, and indexing temp[3]
		/// throws.
		/// </summary>
		public void DiceSeq(int k, ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)//k=số sắc máy chọn
        {
			string s = "";
			string zdapan = "";
			// Lower-case column name passed to GetDapAn, which reads it through GetS.
			string zxkdalam = "s" + k;
			switch (k)
			{
				case 1:
					{
						s = SK1();
						break;
					}
				case 2:
					{
						s = SK2();
						break;
					}
				case 3:
					{
						s = SK3();
						break;
					}
				case 4:
					{
						s = SK4();
						break;
					}
				case 5:
					{
						s = SK5();
						break;
					}
				case 6:
					{
						s = SK6();
						break;
					}
				case 7:
					{
						s = SK7();
						break;
					}
			}
			lever = ouputLever(k);
			string[] temp = s.Split('-');
			// Three distractors for the answer temp[3], plus that answer: four names in all.
			zdapan = GetDapAn(temp[3], zxkdalam, temp[0], temp[1], temp[2]) + "-" + temp[3];
			string[] temp1 = zdapan.Split('-');
			zdapan = DaoDapAn(temp1);
			// s now has the form "a-b-c-d;w-x-y-z": the run, then the shuffled choices.
			s = s + ";" + zdapan;
			Dice[] Array1 = new Dice[3];
			Dice[] Array2 = new Dice[4];
			string[] a = s.Split(';');
			// Splitting again gives the same four run names, so temp[3] is still the answer used
			// below.
			temp = a[0].Split('-');
			temp1 = a[1].Split('-');
			for (int i = 0; i < Array1.Length; i++)
			{
				Array1[i] = new Dice();
				Array1[i].filename = temp[i];
			}
			dsSucSac = Array1;
			for (int i = 0; i < Array2.Length; i++)
			{
				Array2[i] = new Dice();
				Array2[i].filename = temp1[i];
				// Trimmed comparison flags the choice that matches the answer.
				if ((temp1[i].Trim().Equals(temp[3].Trim())))
					Array2[i].Diffirences = true;
				else
					Array2[i].Diffirences = false;

			}
			dsSucSacDapAn = Array2;
		}

		/// <summary>
		/// Fixed-column wrappers: DiceSeq101 to DiceSeq107 pass columns 1 to 7.
		/// </summary>
		public void DiceSeq101(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq(1, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}

		public void DiceSeq102(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq(2, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq103(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq(3, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq104(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq(4, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq105(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq(5, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq106(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq(6, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq107(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq(7, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq1R1(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			// Column drawn from 1 to 7; DiceSeq1R2 draws 1 to 3 and DiceSeq1R3 draws 4 to 7.
			int SK = numberRandom.Next(1, 8);
			DiceSeq(SK, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}

		public void DiceSeq1R2(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			int SK = numberRandom.Next(1, 4);
			DiceSeq(SK, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq1R3(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			int SK = numberRandom.Next(4, 8);
			DiceSeq(SK, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}


		#endregion

		#region "SK2"
		/// <summary>
		/// Same as DiceSeq but read falling: the run is shown from its top as temp[3], temp[2],
		/// temp[1], and the lowest die, temp[0], is the answer. Example: values 2, 3, 4, 5 show 5,
		/// 4, 3 and expect the die with 2.
		/// </summary>
		public void DiceSeq2(int k, ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)//k=số sắc máy chọn
        {
			string s = "";
			string zdapan = "";
			string zxkdalam = "s" + k;
			switch (k)
			{
				case 1:
					{
						s = SK1();
						break;
					}
				case 2:
					{
						s = SK2();
						break;
					}
				case 3:
					{
						s = SK3();
						break;
					}
				case 4:
					{
						s = SK4();
						break;
					}
				case 5:
					{
						s = SK5();
						break;
					}
				case 6:
					{
						s = SK6();
						break;
					}
				case 7:
					{
						s = SK7();
						break;
					}
			}
			lever = ouputLever(k);
			string[] temp = s.Split('-');
			// Passing the shown names in falling order lets KiemTraPhuongAn reject distractors
			// that would continue the falling run.
			zdapan = GetDapAn(temp[0], zxkdalam, temp[3], temp[2], temp[1]) + "-" + temp[0];
			string[] temp1 = zdapan.Split('-');
			zdapan = DaoDapAn(temp1);
			// Rebuilt in reverse, so after the split below temp[3] holds the answer, the original
			// temp[0].
			s = temp[3] + "-" + temp[2] + "-" + temp[1] + "-" + temp[0] + ";" + zdapan;
			Dice[] Array1 = new Dice[3];
			Dice[] Array2 = new Dice[4];
			temp = s.Split(';')[0].Split('-');
			temp1 = s.Split(';')[1].Split('-');
			for (int i = 0; i < Array1.Length; i++)
			{
				Array1[i] = new Dice();
				Array1[i].filename = temp[i];
			}
			dsSucSac = Array1;
			for (int i = 0; i < Array2.Length; i++)
			{
				Array2[i] = new Dice();
				Array2[i].filename = temp1[i];
				if (temp1[i].Trim().Equals(temp[3].Trim()))
					Array2[i].Diffirences = true;
				else
					Array2[i].Diffirences = false;
			}
			dsSucSacDapAn = Array2;
		}

		/// <summary>
		/// Fixed-column wrappers: DiceSeq201 to DiceSeq207 pass columns 1 to 7.
		/// </summary>
		public void DiceSeq201(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq2(1, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}

		public void DiceSeq202(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq2(2, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq203(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq2(3, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq204(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq2(4, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq205(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq2(5, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq206(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq2(6, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq207(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			DiceSeq2(7, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq2R1(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			// Columns 1 to 7 here, 1 to 3 in DiceSeq2R2, and 4 to 7 in DiceSeq2R3.
			int SK = numberRandom.Next(1, 8);
			DiceSeq2(SK, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}

		public void DiceSeq2R2(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			int SK = numberRandom.Next(1, 4);
			DiceSeq2(SK, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		public void DiceSeq2R3(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			int SK = numberRandom.Next(4, 8);
			DiceSeq2(SK, ref lever, ref dsSucSac, ref dsSucSacDapAn);
		}
		#endregion
		#region "Random together"
		/// <summary>
		/// Picks one of three forms with equal odds: a rising sequence, a falling sequence, or an
		/// odd-one-out group, each over a random column 1 to 7.
		/// </summary>
		public void DiceQuestion(ref byte lever, ref Dice[] dsSucSac, ref Dice[] dsSucSacDapAn)
        {
			var SKLoai = numberRandom.Next(1, 4);
			switch (SKLoai)
			{
				case 1:
					{
						DiceSeq1R1(ref lever, ref dsSucSac, ref dsSucSacDapAn);
						break;
					}
				case 2:
					{
						DiceSeq2R1(ref lever, ref dsSucSac, ref dsSucSacDapAn);
						break;
					}
				case 3:
					{
						// This form sets only dsSucSac; dsSucSacDapAn keeps whatever the caller
						// passed, and the flagged die in the group marks the answer.
						dsSucSac = DiceGrR1(ref lever);
						break;
					}
			}
		}
		#endregion
	}
}
