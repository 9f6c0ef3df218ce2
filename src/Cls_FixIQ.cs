#define TRACE
using System;
using System.Data;

using RallaVel.iQBNet.DataController;
namespace IQ_GT_Library
{
	/// <summary>
	/// Summary description for Cls_FixIQ.
	/// </summary>
	public class Cls_FixIQ
	{
		private RallaVel.iQBNet.DataController.iQBDB g_cnniqbDB;
		
		/// <summary>
		/// All four arrays are filled once, here, from tbFixIQ. Rows added to the table later are
		/// not seen until a new instance is built.
		/// </summary>
		public Cls_FixIQ(RallaVel.iQBNet.DataController.iQBDB g_cnniqbDB1)
		{
			//giá tiị khởi tạo
			g_cnniqbDB=g_cnniqbDB1;
			//lúc đầu tìm số câu hỏi làm số IQ kèm theo nó
			table =g_cnniqbDB.mMainQuestionCollection.GetAsDataTable("Select * from tbFixIQ");
			FixAll=new ObjFixIQ[table.Rows.Count];
			// The kind arrays start empty rather than null, so the resize calls and the Length
			// reads always have an array to work on.
			FixG=new ObjFixIQ[0];
			FixN=new ObjFixIQ[0];
			FixS=new ObjFixIQ[0];
			for(int i=0;i<table.Rows.Count;i++)
			{
				FixAll[i]=new ObjFixIQ();
				FixAll[i].Content=table.Rows[i]["Content"].ToString();
				FixAll[i].FileName=table.Rows[i]["FileName"].ToString();
				// Byte.Parse throws on a null, non-numeric or over-255 value in any numeric
				// column, and that stops the whole constructor.
				FixAll[i].NAnswers=Byte.Parse(table.Rows[i]["NAnswers"].ToString());
				FixAll[i].TypeQ=Byte.Parse(table.Rows[i]["TypeQ"].ToString());
				FixAll[i].TrueQ=Byte.Parse(table.Rows[i]["TrueQ"].ToString());
				FixAll[i].IQType=table.Rows[i]["IQType"].ToString();
				FixAll[i].IQLevel=Byte.Parse(table.Rows[i]["IQLevel"].ToString());
				FixAll[i].Hint=table.Rows[i]["Hint"].ToString();
				// The match ignores case, so "g" and "G" both go to FixG. A row whose IQType is
				// not G, N or S is kept only in FixAll.
				if(table.Rows[i]["IQType"].ToString().ToUpper().Equals("G"))
				{
					// The array grows by one per matching row. With 3 G rows, FixG goes through
					// lengths 1, 2 and 3, and each step copies the earlier entries.
					Array.Resize(ref FixG,FixG.Length+1);		
					FixG[FixG.Length-1]=new ObjFixIQ();
					FixG[FixG.Length-1].Content=table.Rows[i]["Content"].ToString();
					FixG[FixG.Length-1].FileName=table.Rows[i]["FileName"].ToString();
					FixG[FixG.Length-1].NAnswers=Byte.Parse(table.Rows[i]["NAnswers"].ToString());
					FixG[FixG.Length-1].TypeQ=Byte.Parse(table.Rows[i]["TypeQ"].ToString());
					FixG[FixG.Length-1].TrueQ=Byte.Parse(table.Rows[i]["TrueQ"].ToString());
					FixG[FixG.Length-1].IQType=table.Rows[i]["IQType"].ToString();
					FixG[FixG.Length-1].IQLevel=Byte.Parse(table.Rows[i]["IQLevel"].ToString());
					FixG[FixG.Length-1].Hint=table.Rows[i]["Hint"].ToString();
				}
				if(table.Rows[i]["IQType"].ToString().ToUpper().Equals("N"))
				{
					Array.Resize(ref FixN,FixN.Length+1);		
					FixN[FixN.Length-1]=new ObjFixIQ();
					FixN[FixN.Length-1].Content=table.Rows[i]["Content"].ToString();
					FixN[FixN.Length-1].FileName=table.Rows[i]["FileName"].ToString();
					FixN[FixN.Length-1].NAnswers=Byte.Parse(table.Rows[i]["NAnswers"].ToString());
					FixN[FixN.Length-1].TypeQ=Byte.Parse(table.Rows[i]["TypeQ"].ToString());
					FixN[FixN.Length-1].TrueQ=Byte.Parse(table.Rows[i]["TrueQ"].ToString());
					FixN[FixN.Length-1].IQType=table.Rows[i]["IQType"].ToString();
					FixN[FixN.Length-1].IQLevel=Byte.Parse(table.Rows[i]["IQLevel"].ToString());
					FixN[FixN.Length-1].Hint=table.Rows[i]["Hint"].ToString();
				}
				if(table.Rows[i]["IQType"].ToString().ToUpper().Equals("S"))
				{
					Array.Resize(ref FixS,FixS.Length+1);		
					FixS[FixS.Length-1]=new ObjFixIQ();
					FixS[FixS.Length-1].Content=table.Rows[i]["Content"].ToString();
					FixS[FixS.Length-1].FileName=table.Rows[i]["FileName"].ToString();
					FixS[FixS.Length-1].NAnswers=Byte.Parse(table.Rows[i]["NAnswers"].ToString());
					FixS[FixS.Length-1].TypeQ=Byte.Parse(table.Rows[i]["TypeQ"].ToString());
					FixS[FixS.Length-1].TrueQ=Byte.Parse(table.Rows[i]["TrueQ"].ToString());
					FixS[FixS.Length-1].IQType=table.Rows[i]["IQType"].ToString();
					FixS[FixS.Length-1].IQLevel=Byte.Parse(table.Rows[i]["IQLevel"].ToString());
					FixS[FixS.Length-1].Hint=table.Rows[i]["Hint"].ToString();
				}
			}
		}

		#region//khai báo biến

		DataTable table=new DataTable();
		
		//Biến sinh số ngẫu nhiên
		Random numberRandom=new Random();

		public ObjFixIQ[] FixAll;
		public ObjFixIQ[] FixG;
		public ObjFixIQ[] FixN;
		public ObjFixIQ[] FixS;
		//Ham Xoa mot vi tri
		private int[] deletemang(int[] mang,int i)
		{
			int[] mangmoi=new int[mang.Length-1];
			int j=0;
			for(int k=0;k<mang.Length;k++)
			{
				if(k!=i)
				{
					mangmoi[j]=mang[k];
					j++;
				}
			}
			return mangmoi;
		}
		#endregion  

		#region //Nhận các loại câu hỏi điều chỉnh IQ 
		#region//Điều chỉnh tổng quát
		/// <summary>
		/// Nhận câu hỏi cho mục tiêu điều chỉnh tổng quát
		/// </summary>
		private ObjFixIQ IQFix(int chiso)
		{
			ObjFixIQ Fix=new ObjFixIQ();
			int mangchiso=0;
			switch(chiso)
			{
				case 1:
					// Next(n) returns 0 to n-1, so every row has the same chance. On an empty
					// array Next(0) returns 0, and indexing element 0 then throws.
					mangchiso=numberRandom.Next(FixAll.Length);
					Fix=FixAll[mangchiso];
					break;
				case 2:
					mangchiso=numberRandom.Next(FixG.Length);
					Fix=FixG[mangchiso];
					break;
				case 3:
					mangchiso=numberRandom.Next(FixN.Length);
					Fix=FixN[mangchiso];
					break;
				case 4:
					mangchiso=numberRandom.Next(FixS.Length);
					Fix=FixS[mangchiso];
					break;
			}
			return Fix;
		}
       
		/// <summary>
		/// Nhận câu hỏi cho mục tiêu điều chỉnh tổng quát
		/// </summary>
		public ObjFixIQ IQFixQuestion()
		{
			return IQFix(1);
		}
		
		/// <summary>
		/// Nhận câu hỏi cho mục tiêu điều chỉnh câu Giải
		/// </summary>
		public ObjFixIQ IQFixG()
		{
			return IQFix(2);
		}

		/// <summary>
		/// Nhận câu hỏi cho mục tiêu điều chỉnh câu Nhận biết
		/// </summary>
		public ObjFixIQ IQFixN()
		{
			return IQFix(3);
		}
	
		/// <summary>
		/// Nhận câu hỏi cho mục tiêu điều chỉnh câu Sai
		/// </summary>
		public ObjFixIQ IQFixS()
		{
			return IQFix(4);
		}
		#endregion


		#endregion

		#region //Kiểu dữ liệu của hỗ trợ câu hỏi
		//Hỗ trợ dạng: SAI-GIẢI-NHẬN BIẾT
		//Hỗ trợ mốc câu hỏi: IQ
		//Các câu hỏi có Nội dung IQ
		/// <summary>
		/// Kiểu dữ liệu Hỗ trợ câu hỏi
		/// </summary>
		public struct ObjFixIQ
		{
			public string Content;
			public string FileName;
			public byte NAnswers;
			public byte TypeQ;
			public byte TrueQ;
			public string IQType;
			public byte IQLevel;
			public string Hint;
		}
		
		#endregion
	}
}
