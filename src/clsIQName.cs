/*
 * Builds Vietnamese word puzzles from the rows of the tbNameIQ table. There are two kinds: series
 * puzzles, where the player picks the next word, and odd-one-out puzzles, where one word breaks
 * the rule the others share. The constructor loads every row into dt once, and each builder
 * filters those rows by code columns, draws words with the shared Random, shuffles the choices and
 * records the correct one as a letter. Series and GN builders run through GS00, which fills the
 * fields tblIQNameQues, tblIQNameAnswer and AnswerTrue before the public method copies them out
 * through its ref parameters. AS00 and AN00 write into their ref parameters directly. Each build
 * overwrites the shared fields, including ds and DesAes, so results must be copied out before the
 * next call on the same instance.
 */
using System;
using System.Data;
using RallaVel.iQBNet.DataController;

namespace IQ_GT_Library
{
  public class clsIQName
  {

     #region Biến khai báo dùng trong IQ_Name
      /// <summary>
      /// One word record: its ID, the word in Names, the prompt text in Content, and the code
      /// columns F1 to F4 and F7 to F26 read from the table. Content is never read from the table;
      /// only the builders set it.
      /// </summary>
      public struct ObjIQName
      {
        /// <summary>
        /// Row key; getIQNameAnswer compares IDs so that a distractor already chosen for an earlier
        /// slot is not chosen again.
        /// </summary>
        public int ID;
        /// <summary>
        /// The displayed word; answer letters are found by comparing this field, sometimes after
        /// Trim and ToLower.
        /// </summary>
        public string Names;
        public string Content;
        public byte F1;    /// <summary>loại từ</summary>
        /// <summary>
        /// Held as text, unlike the other F columns; GS00 looks it up in strAlpha and getDSofF
        /// compares it with string CompareTo when sorting descending.
        /// </summary>
        public string F2;
        public byte F3;
        public byte F4;
        public byte F7;
        public byte F8;
        public byte F9;
        public byte F10;
        public byte F11;
        public byte F12;
        public byte F13;
        public byte F14;
        public byte F15;
        public byte F16;
        public byte F17;
        public byte F18;
        public byte F19;
        public byte F20;
        public byte F21;
        public byte F22;
        public byte F23;
        public byte F24;
        public byte F25;
        public byte F26;
        public string Comments;
      }
      /// <summary>
      /// Filled by the constructor with one record per row of dt, in table order.
      /// </summary>
      private ObjIQName[] tblIQNameAll;
      /// <summary>
      /// Question words of the current build. GS00 sizes it, getIQNameQuestion fills it and funType
      /// 2 grows it by one; AS00 and AN00 reuse it as the pool of matching rows they draw from.
      /// </summary>
      private ObjIQName[] tblIQNameQues;
      /// <summary>
      /// Choices of the current build; after a funType 2 build it refers to the same array as
      /// tblIQNameQues.
      /// </summary>
      private ObjIQName[] tblIQNameAnswer;
      /// <summary>
      /// Distractor names that AS00 draws from; AN00 also assigns it and sets it to null at the
      /// end.
      /// </summary>
      private string[] tblNameAnswer;
      /// <summary>
      /// Letter of the correct choice, taken from strDA by getIQNameAnswer; GS00 resets it to an
      /// empty string before each build.
      /// </summary>
      string AnswerTrue;
      /// <summary>
      /// Every row of tbNameIQ, loaded once in the constructor; all filtering and random picks read
      /// these rows again.
      /// </summary>
      System.Data.DataTable dt;
      /// <summary>
      /// Number of series words for the current build, drawn as 5 or 6 by the series builders.
      /// </summary>
      int TblIQNameQuesCount;

      private iQBDB g_cnniqbDB;
      /// <summary>
      /// The single Random used for every draw and shuffle in this class.
      /// </summary>
      Random numRandom = new Random();
      /// <summary>
      /// Distinct values of one column, sorted by getDSofF and then read by getListDS, which calls
      /// getDSofF itself just before reading.
      /// </summary>
      private object[] ds;
      /// <summary>
      /// Letter order for the GS002 filter in GS00. Positions come from IndexOf on this string, so
      /// C is at index 4 because A, Ă and Â come before B.
      /// </summary>
      string strAlpha = "AĂÂBCDĐEÊFGHIJKLMNOÔƠPQRSTUƯVXYZ";
      /// <summary>
      /// Choice letters for getIQNameAnswer: position i of the shuffled choices maps to strDA[i],
      /// so 0 is A and 3 is D. Eight letters cover the four or five choices built here.
      /// </summary>
      string strDA = "ABCDEFGH";
      /// <summary>
      /// Direction of the current series, 0 for ascending and 1 for descending. The series builders
      /// set it, and GS00 reads it again to pick the side of the GS002 letter filter.
      /// </summary>
      int DesAes;

      /// <summary>
      /// Hint texts for the series puzzles, one per GS code; GS002 is also the funName that
      /// BuildMonotonicSeriesSet passes to GS00.
      /// </summary>
      public string GS001_Hint = "Chữ cái đầu tiên của các từ này tạo thành một dãy liên tục trong bảng chữ cái.";
      public string GS002_Hint = "Chữ cái đầu tiên của các từ này tạo thành 1 dãy theo chiều tăng (hoặc giảm) trong bảng chữ cái.";
      public string GS003_Hint = "Số lượng ký tự của các từ này (không kể dấu cách) là tăng dần đều (hoặc giảm dần đều).";
      public string GS004_Hint = "Số lượng các từ đơn (âm tiết) của từ này là tăng dần đều hoặc giảm dần đều.";
      public string GS005_Hint = "Đều là danh từ.";
      public string GS006_Hint = "Đều là tính từ.";
      public string GS007_Hint = "Đều là động từ.";
      public string GS008_Hint = "Đều là trạng từ.";
      public string GS009_Hint = "Đều là đại từ.";

      /// <summary>
      /// Hint texts for the first group of odd-one-out puzzles, one per GN code.
      /// </summary>
      public string GN001_Hint = "Chú ý chữ cái đầu tiên.";
      public string GN002_Hint = "Có cùng số lượng ký tự.";
      public string GN003_Hint = "Có cùng số lượng từ đơn (âm tiết).";
      public string GN004_Hint = "Đều là danh từ.";
      public string GN005_Hint = "Đều là tính từ.";
      public string GN006_Hint = "Đều là động từ.";
      public string GN007_Hint = "Đều là trạng từ.";
      public string GN008_Hint = "Đều là đại từ.";

      /// <summary>
      /// Hint texts for the category series puzzles, one per AS code.
      /// </summary>
      public string AS001_Hint = "Dãy từ theo địa danh";
      public string AS002_Hint = "Dãy từ chỉ người";
      public string AS003_Hint = "Dãy từ chỉ động vật, thực vật";
      public string AS004_Hint = "Dãy từ chỉ đồ vật";
      public string AS005_Hint = "Dãy từ chỉ thú vật";
      public string AS006_Hint = "Dãy từ chỉ các loài chim";
      public string AS007_Hint = "Dãy từ chỉ các loài cá";
      public string AS008_Hint = "Dãy từ chỉ thực vật";
      public string AS009_Hint = "Dãy từ chỉ tên quốc gia";
      public string AS010_Hint = "Dãy các từ chỉ tên tỉnh Việt Nam";
      public string AS011_Hint = "Dãy các từ chỉ tên thủ đô các nước";
      public string AS012_Hint = "Dãy tên các địa danh miền Bắc";
      public string AS013_Hint = "Dãy tên các địa danh miền Trung";
      public string AS014_Hint = "Dãy tên các địa danh miền Nam";
      public string AS015_Hint = "Dãy tên địa danh miền núi";
      public string AS016_Hint = "Dãy tên dịa danh của trung du ";
      public string AS017_Hint = "Dãy tên địa danh của đồng bằng";
      public string AS018_Hint = "Dãy tên đồ vật dùng trong gia đình";
      public string AS019_Hint = "Dãy tên đồ vật dùng tại cơ quan công sở";
      public string AS020_Hint = "Dãy tên đồ vật có trong thiên nhiên";
      public string AS021_Hint = "Dãy đồ vật là công cụ lao động";
      public string AS022_Hint = "Dãy đồ vật dùng để giải trí, ăn uống";
      public string AS023_Hint = "Dãy các danh từ là người lớn";
      public string AS024_Hint = "Dãy các danh từ là trẻ em";
      public string AS025_Hint = "Dãy các danh từ là Nam";
      public string AS026_Hint = "Dãy các danh từ là Nữ";
      public string AS027_Hint = "Dãy các từ láy";
      public string AS028_Hint = "Dãy các tình từ chỉ chuyển động";
      public string AS029_Hint = "Dãy các tình từ tĩnh, không chuyển động";
      public string AS030_Hint = "Dãy các tình từ chỉ màu sắc";
      public string AS031_Hint = "Dãy các tính từ chỉ cảm xúc";
      public string AS032_Hint = "Dãy các tính từ chỉ cảm súc vui";
      public string AS033_Hint = "Dãy các tính từ chỉ cảm súc buồn";
      public string AS034_Hint = "Dãy các tính từ chỉ cảm súc giận hờn";
      public string AS035_Hint = "Dãy các động từ có liên qua đến chuyển động";
      public string AS036_Hint = "Dãy các động từ không liên quan đến chuyển động";
      public string AS037_Hint = "Dãy các động từ liên quan đến tiếng động";
      public string AS038_Hint = "Dãy các động từ không liên qua đến tiếng động";
      public string AS039_Hint = "Dãy các động từ liên quan đến sự làm việc, lao động";
      public string AS040_Hint = "Dãy các động từ liên quan đến tư duy, suy nghĩ";
      public string AS041_Hint = "Dãy các động từ liên quan đến vui chơi, giải trí";


      /// <summary>
      /// Hint texts for the category odd-one-out puzzles, one per AN code.
      /// </summary>
      public string AN001_Hint = "Nhóm các danh từ theo địa danh";
      public string AN002_Hint = "Nhóm các danh từ chỉ người";
      public string AN003_Hint = "Nhóm các từ chỉ động vật, thực vật";
      public string AN004_Hint = "Nhóm các từ chỉ đồ vật";
      public string AN005_Hint = "Nhóm các từ chỉ thú vật";
      public string AN006_Hint = "Nhóm các từ chỉ các loài chim";
      public string AN007_Hint = "Nhóm các từ chỉ các loài cá";
      public string AN008_Hint = "Nhóm các từ chỉ thực vật";
      public string AN009_Hint = "Nhóm các từ chỉ tên các quốc gia";
      public string AN010_Hint = "Nhóm các từ chỉ tên tỉnh Việt Nam";
      public string AN011_Hint = "Nhóm các từ chỉ tên thủ đô các nước";
      public string AN012_Hint = "Nhóm tên các địa danh miền Bắc";
      public string AN013_Hint = "Nhóm các tên địa danh miền Nam";
      public string AN014_Hint = "Nhóm các tên các địa danh miền núi";
      public string AN015_Hint = "Nhóm các tên địa danh của miền núi";
      public string AN016_Hint = "Nhóm các tên địa danh của trung du";
      public string AN017_Hint = "Nhóm các tên địa danh của đồng bằng";
      public string AN018_Hint = "Nhóm các tên vật dùng trong gia đình";
      public string AN019_Hint = "Nhóm các tên đồ vật dùng tại cơ quan, công sở";
      public string AN020_Hint = "Nhóm các tên đồ vật có trong thiên nhiên";
      public string AN021_Hint = "Nhóm các đồ vật là công cụ lao động";
      public string AN022_Hint = "Nhóm các đồ vật dùng để giải trí, ăn uống";
      public string AN023_Hint = "Nhóm các danh từ chỉ người là người lớn";
      public string AN024_Hint = "Nhóm các danh từ chỉ người là trẻ con";
      public string AN025_Hint = "Nhóm các danh từ chỉ người là Nam";
      public string AN026_Hint = "Nhóm các danh từ chỉ người là Nữ";
      public string AN027_Hint = "Nhóm các các từ láy";
      public string AN028_Hint = "Nhóm các các tính từ chỉ chuyển động";
      public string AN029_Hint = "Nhóm các các tính từ tĩnh, không chuyển động";
      public string AN030_Hint = "Nhóm các các tính từ chỉ màu sắc";
      public string AN031_Hint = "Nhóm các các t ínhtừ chỉ cảm xúc";
      public string AN032_Hint = "Nhóm các các tính từ chỉ cảm xúc vui buồn";
      public string AN033_Hint = "Nhóm các các tính từ chỉ cảm xúc buồn";
      public string AN034_Hint = "Nhóm các các tính từ chỉ cảm xúc giận hờn";
      public string AN035_Hint = "Nhóm các các động từ có liên quan đến chuyển động";
      public string AN036_Hint = "Nhóm các các động từ không liên quan đến chuyển động";
      public string AN037_Hint = "Nhóm các các từ liên quan đến tiếng động";
      public string AN038_Hint = "Nhóm các các từ không liên quan đến tiếng động";
      public string AN039_Hint = "Nhóm các các từ liên quan đến sự làm việc, lao động";
      public string AN040_Hint = "Nhóm các các từ liên quan đến tư duy, suy nghĩ";
      public string AN041_Hint = "Nhóm các các từ liên quan đến vui chơi, giải trí";
      #endregion

     #region khởi tạo ban đầu
      /// khởi tạo, gán giá trị cho biến dt
     public clsIQName(iQBDB g_cnniqbDB1)
      {
          // Keeps the connection object, then loads the whole table once; later builds filter
          // these in-memory rows instead of querying again.
          g_cnniqbDB = g_cnniqbDB1;
          // Every row goes through ConvertDatarowToObject below, so a null or out-of-byte-range
          // value in a code column makes Convert throw and construction fails.
          dt = g_cnniqbDB.mInfoCollection.GetAsDataTable("select * from tbNameIQ");
          // Sized to the row count and filled in table order by the loop below.
          tblIQNameAll = new ObjIQName[dt.Rows.Count];
          int rows = 0;
          foreach (DataRow dr in dt.Rows)
          {
              tblIQNameAll[rows] = ConvertDatarowToObject(dr);
              rows++;
          }
      }
     /// hàm chuyển datarow thành ObjIQName
      private ObjIQName ConvertDatarowToObject(DataRow dr)
      {
          // Maps columns by name. F2, Names and Comments go through Convert.ToString, ID through
          // Convert.ToInt32, and the rest through Convert.ToByte, which accepts only 0 to 255.
          // Content stays null here and is filled by the builders.
          return new ObjIQName { ID = Convert.ToInt32(dr["ID"]), Names = Convert.ToString(dr["Names"]), F1 = Convert.ToByte(dr["F1"]), F2 = Convert.ToString(dr["F2"]), F3 = Convert.ToByte(dr["F3"]), F4 = Convert.ToByte(dr["F4"]), F7 = Convert.ToByte(dr["F7"]), F8 = Convert.ToByte(dr["F8"]), F9 = Convert.ToByte(dr["F9"]), F10 = Convert.ToByte(dr["F10"]), F11 = Convert.ToByte(dr["F11"]), F12 = Convert.ToByte(dr["F12"]), F13 = Convert.ToByte(dr["F13"]), F14 = Convert.ToByte(dr["F14"]), F15 = Convert.ToByte(dr["F15"]), F16 = Convert.ToByte(dr["F16"]), F17 = Convert.ToByte(dr["F17"]), F18 = Convert.ToByte(dr["F18"]), F19 = Convert.ToByte(dr["F19"]), F20 = Convert.ToByte(dr["F20"]), F21 = Convert.ToByte(dr["F21"]), F22 = Convert.ToByte(dr["F22"]), F23 = Convert.ToByte(dr["F23"]), F24 = Convert.ToByte(dr["F24"]), F25 = Convert.ToByte(dr["F25"]), F26 = Convert.ToByte(dr["F26"]), Comments = Convert.ToString(dr["Comments"]) };
      }
      #endregion

     #region Tìm và lấy ngẫu nhiên từ trong dt
      /// <summary>
     /// tìm và  lấy ngẫu nhiên từ thỏa điều kiện đc truyên vào
     /// </summary>
     private int getRandom(int begin, int end, int diff)
      {
          // Draws from begin up to but not including end, and repeats until the value differs from
          // diff. For begin 0, end 4 and diff 2 the result is 0, 1 or 3. The range must hold some
          // value other than diff for the loop to finish.
          int number;
          do
          {
              number = numRandom.Next(begin, end);
          } while (number == diff);
          return number;
      }
     /// <summary>
     /// Tìm và  lấy ngẫu nhiên từ trong DS
     /// </summary>
     private ObjIQName getIQName(ref ObjIQName[] listIQName)
      {
          int vt;
          ObjIQName insN;
          // The list must not be empty: Next(0) returns 0, and the read below then has no element.
          vt = numRandom.Next(listIQName.Length);
          insN = listIQName[vt];
          // Removes the pick by shifting the tail left one place and trimming the last slot, so
          // repeated calls never return the same entry twice. For [a,b,c,d] with vt 1 the result
          // is b and the list becomes [a,c,d].
          for (int i = vt; i < listIQName.Length - 1; i++)
          {
              listIQName[i] = listIQName[i + 1];
          }
          // Because the parameter is ref, the shortened array replaces the caller's variable.
          Array.Resize<ObjIQName>(ref listIQName, listIQName.Length - 1);
          return insN;
      }
     /// <summary>
     /// hàm tìm các giá trị trong đsách chọn các giá trị có điều kiện 
     /// </summary>
     private void getObjIQNameListIf(bool kt, string name, bool ktSel, ref string gt, ref ObjIQName[] listIQName, string strAlphaSub)
      {
          int rows;
          // Collects the rows of dt that pass the filter into listIQName. With kt true, the column
          // named name must equal gt as text. With kt false, it must differ from gt and, when
          // strAlphaSub is non-empty, also occur inside strAlphaSub.
          while (true)
          {
              rows = 0;
              // Sized for every row, then trimmed to the match count after the scan.
              listIQName = new ObjIQName[dt.Rows.Count];
              foreach (DataRow dr in dt.Rows)
              {
                  if (kt)
                  {
                      // An empty name matches no row, so the list ends empty.
                      if (name != "" && dr[name].ToString() == gt)
                      {
                          listIQName[rows] = ConvertDatarowToObject(dr);
                          rows++;
                      }
                  }
                  else
                  {
                      if (strAlphaSub == "")
                      { if (name != "" && dr[name].ToString() != gt) { listIQName[rows] = ConvertDatarowToObject(dr); rows++; } }
                      else
                      {
                          // Contains is a substring test on strAlphaSub, so a one-letter value
                          // such as C passes when C lies inside the allowed run of letters.
                          if (name != "" && dr[name].ToString() != gt && strAlphaSub.Contains(dr[name].ToString())) { listIQName[rows] = ConvertDatarowToObject(dr); rows++; }
                      }
                  }

              }
              Array.Resize<ObjIQName>(ref listIQName, rows);
              // With ktSel true, one pass is taken whatever the count. Otherwise fewer than five
              // matches sends the loop round again with a new target value.
              if (rows >= 5 || ktSel)
                  break;
              // The new target is the column value of a random row. Since gt is a ref parameter,
              // the caller sees the replacement; getIQNameQuestion passes gt[0], so that array
              // element itself changes and GS00 later uses the new value for its distractors.
              gt = dt.Rows[numRandom.Next(dt.Rows.Count)][name].ToString();
          }
      }
     /// <summary>
     /// lấy DS từ trong dt
     /// </summary>
     private void getIQNameQuestion(string name, string[] gt,string GN_GS)
      {
          // Works in two modes: one target value fills every question slot from the same set of
          // matching rows, while several values give one word per value, in order.
          ObjIQName[] listThem = new ObjIQName[0];

          // tạo mảng name auestion
          if (gt.Length == 1)
          {
              // Single-value mode retries until at least five rows share the value, then draws
              // distinct rows for every slot. The builders ask for four or five slots here, so
              // five matches cover them.
              getObjIQNameListIf(true, name, false, ref gt[0], ref listThem, "");
              for (int i = 0; i < tblIQNameQues.Length; i++)
              {
                  tblIQNameQues[i] = getIQName(ref listThem);
                  // The prompt is stored on every question word: GS asks for the next word in the
                  // series, anything else asks for the word that breaks the rule.
                  if (GN_GS == "GS") { tblIQNameQues[i].Content = "Hãy tìm từ tiếp theo của dãy từ sau sao cho hợp lý nhất?" + "\r\n"; }
                  else { tblIQNameQues[i].Content = "Trong dãy từ sau, hãy chỉ ra một từ không cùng qui luật với các từ còn lại. " + "\r\n"; }
              }
          }
          else
          {
              // Series mode: gt holds the column values from getListDS, one per slot, so
              // tblIQNameQues must be exactly as long as gt. Each slot gets a random row with that
              // value; no retry is needed because every value was read from dt, so at least one
              // row matches.
              for (int i = 0; i < gt.Length; i++)
              {
                  getObjIQNameListIf(true, name, true, ref gt[i], ref listThem, "");
                  tblIQNameQues[i] = getIQName(ref listThem);
                  if (GN_GS == "GS") { tblIQNameQues[i].Content = "Hãy tìm từ tiếp theo của dãy từ sau sao cho hợp lý nhất?" + "\r\n"; }
                  else { tblIQNameQues[i].Content = "Trong dãy từ sau, hãy chỉ ra một từ không cùng qui luật với các từ còn lại. " + "\r\n"; }
              }
          }


      }
     /// <summary>
     /// xáo trộn vị trí các phần tử đồng thời
     /// </summary>
     private void shuffleList(ref ObjIQName[] list)
      {
          // Performs list.Length swaps of two different random positions. The list needs at least
          // two entries, because the inner draw repeats until the positions differ.
          int randomID_1, randomID_2;
          int count = 0;
          do
          {
              randomID_1 = numRandom.Next(0, list.Length);
              do
              {
                  randomID_2 = numRandom.Next(0, list.Length);
              } while (randomID_1 == randomID_2);
              ObjIQName ins_t = list[randomID_1];
              list[randomID_1] = list[randomID_2];
              list[randomID_2] = ins_t;
              count++;
          } while (count < list.Length);
      }
     /// <summary>
     /// Hàm tìm kiếm giá trị ngẫu nhiên trong DT
     /// </summary>
     private string getGTRandom(string name)
      {
          // Column value of a uniformly chosen row, so values shared by many rows are picked more
          // often than rare ones.
          int number = numRandom.Next(dt.Rows.Count);
          return dt.Rows[number][name].ToString();
      }
     /// <summary>
     /// lây tất cả các câu trả lời bảng đáp an
     /// </summary>
     private void getIQNameAnswer(string name, string gt, ObjIQName TrueAnswer, int funType, string strAlphaSub)
      {
          // Fills every answer slot but the last with distractors whose column value differs from
          // gt. It then completes the set according to funType, shuffles it and records the
          // correct letter in AnswerTrue.
          ObjIQName[] listThem = new ObjIQName[0];
          for (int i = 0; i < tblIQNameAnswer.Length - 1; i++)
          {
              // Rebuilt from dt for each slot with ktSel true, so no retry happens. strAlphaSub,
              // when set, narrows the distractors to the allowed letters.
              getObjIQNameListIf(false, name, true, ref gt, ref listThem, strAlphaSub);
              // Removes from the fresh list any row already chosen for an earlier slot, matched by
              // ID, so no distractor repeats. Only the first match per earlier slot is removed.
              for (int j = 0; j < i; j++)
              {
                  for (int k = 0; k < listThem.Length; k++)
                      if (listThem[k].ID == tblIQNameAnswer[j].ID)
                      {
                          for (int temp = k; temp < listThem.Length - 1; temp++)
                          {
                              listThem[temp] = listThem[temp + 1];
                          }
                          Array.Resize<ObjIQName>(ref listThem, listThem.Length - 1);
                          break;
                      }

              }
              // The list must still hold a row here, or getIQName has nothing to draw.
              tblIQNameAnswer[i] = getIQName(ref listThem);
          }

          // funType 1: the last slot receives TrueAnswer, which GS00 passes as the final question
          // word. Four slots therefore hold three distractors plus the answer.
          if (funType == 1)
              tblIQNameAnswer[tblIQNameAnswer.Length - 1] = TrueAnswer;
          if (funType == 2)
          {
              // funType 2: the first distractor is appended to the question words, and the answers
              // array then becomes that same enlarged array. With four questions and two answer
              // slots only slot 0 is filled, so the result is five words of which one breaks the
              // rule. The appended word keeps a null Content.
              Array.Resize<ObjIQName>(ref tblIQNameQues, tblIQNameQues.Length + 1);
              tblIQNameQues[tblIQNameQues.Length - 1] = tblIQNameAnswer[0];
              // TrueAnswer is a local struct copy, so reassigning it changes only the value
              // matched below.
              TrueAnswer = tblIQNameQues[tblIQNameQues.Length - 1];
              tblIQNameAnswer = tblIQNameQues;

          }
          // Shuffling after the merge places the correct or odd word at a random position. For
          // funType 2 this also reorders tblIQNameQues, since both fields refer to one array.
          shuffleList(ref tblIQNameAnswer);
          // Matches by Names only: if two choices share a word, the later position wins, and if
          // none matches, AnswerTrue keeps the empty value GS00 set. Position 2 gives C.
          for (int i = 0; i < tblIQNameAnswer.Length; i++)
          {
              if (tblIQNameAnswer[i].Names == TrueAnswer.Names)
              {
                  AnswerTrue = strDA[i].ToString();
              }
          }
      }
     /// <summary>
     /// hàm khởi tạo bai to án Giống sâu
     /// </summary>;
     private void GS00(string name, string[] gt,int countQue, int countAns, int funType, string funName, string GN_GS)
      {
          // Fresh arrays for one build. The order of steps matters: the letter filter and the
          // answer step both read the finished question words.
          tblIQNameQues = new ObjIQName[countQue];
          tblIQNameAnswer = new ObjIQName[countAns];
          AnswerTrue = "";
          // In single-value mode this may replace gt[0], and the value used for the answers below
          // is read after this call.
          getIQNameQuestion(name, gt, GN_GS);
          string strAlphaSub = "";
          // GS002 limits distractors to letters that cannot continue the series. Ascending keeps
          // strAlpha from its start through the letter of the second-to-last word; descending
          // keeps it from its end back to that letter. For C at index 4, ascending gives AĂÂBC,
          // and descending gives the run from Z down to C.
          if (funName == "GS002")
          {
              // IndexOf gives -1 for a value not in strAlpha. Ascending then builds an empty
              // filter, which getObjIQNameListIf treats as no filter, and descending builds the
              // whole string in reverse.
              int index = strAlpha.IndexOf(tblIQNameQues[tblIQNameQues.Length - 2].F2);

              if (DesAes == 0)
              {
                  for (int i = 0; i <= index; i++)
                      strAlphaSub += strAlpha[i];
              }
              else
              {
                  for (int i = strAlpha.Length - 1; i >= index && i >= 0; i--)
                      strAlphaSub += strAlpha[i];
              }
          }

          // Distractors must differ from the last value of gt, the value of the final question
          // word, which is also the word passed as TrueAnswer.
          getIQNameAnswer(name, gt[gt.Length - 1], tblIQNameQues[tblIQNameQues.Length - 1], funType, strAlphaSub);

      }
     /// <summary>
     /// hàm sắp xếp tăng giảm theo trường được truyền vào
     /// </summary>
     /// <param name="name">trường : VD: F1</param>
     /// <param name="ktTangGiam">kiểm tra tăng giảm 0|1</param>
     private void getDSofF(string name,int ktTangGiam)
      {
          // Collects each distinct column value once, comparing as text. It keeps the raw column
          // objects so that Array.Sort orders them by their own type.
          ds = new object[0];
          //có bao nhiêu từ khóa ở trường này
          for (int i = 0; i < dt.Rows.Count; i++)
          {
              bool check = false;
              for (int j = 0; j < ds.Length; j++)
              {
                  // Linear search over the values kept so far, so this step grows with rows times
                  // distinct values.
                  if (dt.Rows[i][name].ToString() == ds[j].ToString())
                  { check = true; break; }
              }
              if (!check)
              { Array.Resize<object>(ref ds, ds.Length + 1); ds[ds.Length - 1] = dt.Rows[i][name]; }

          }
          // sap xep chon
          // tang
          if (ktTangGiam == 0)
          {
              // Ascending order uses Array.Sort on the raw values: numbers sort numerically and
              // strings by the default string comparer.
              Array.Sort(ds);
          }
          else
              // giam
          {

              // Descending: each position takes any later value that is larger, leaving the
              // largest remaining value there. F2 compares as strings, other columns as integers.
              // Values 2, 5, 3 become 5, 2, 3 after the first position and 5, 3, 2 after the
              // second.
              for (int i = 0; i < ds.Length - 1; i++)
              {
                  for (int j = i + 1; j < ds.Length; j++)
                  {
                      if (name == "F2")
                      {
                          if (ds[i].ToString().CompareTo(ds[j].ToString()) < 0)
                          {
                              object key = ds[i];
                              ds[i] = ds[j];
                              ds[j] = key;
                          }
                      }
                      else
                      {
                          if (Convert.ToInt32(ds[i]) < Convert.ToInt32(ds[j]))
                          {
                              object key = ds[i];
                              ds[i] = ds[j];
                              ds[j] = key;
                          }
                      }
                  }
              }
          }
      }
     /// <summary>
     /// hàm lấy danh sách được sắp xế tăng giảm liên tục
     /// </summary>
     private string[] getListDS(string name,int ktTangGiam, int jump, int spt)
      {
          // Returns spt values read from the freshly sorted ds. These are consecutive entries, or,
          // for F2 with a jump other than 1, entries separated by random steps of 1 to 3.
          int cs;
          string[] arr = new string[spt];
          getDSofF(name, ktTangGiam);
          if (name == "F2")
          {
              int tpDB = jump;
              // The start bounds keep reads inside ds. With random steps, six values read at most
              // cs plus 5 × 3, and Next(ds.Length - 15) keeps cs at or below ds.Length - 16. With
              // steps of 1, the last read is cs + spt - 1 with cs below ds.Length - spt. Next
              // throws on a negative bound, so ds needs at least 15 values for random steps and
              // spt for steps of 1.
              if (jump != 1) cs = numRandom.Next(ds.Length - 15); else cs = numRandom.Next(ds.Length - spt);
              for (int i = 0; i < arr.Length; i++)
              {
                  arr[i] = ds[cs].ToString();
                  // A fresh step is drawn after each read: steps 2 then 1 read positions cs, cs+2
                  // and cs+3. A step is also added after the last read, but that position is never
                  // read.
                  if (jump != 1) tpDB = numRandom.Next(1, 4);
                  cs += tpDB;
              }
          }
          // Other columns always use steps of 1, whatever jump was passed.
          if (name != "F2")
          {
              cs = numRandom.Next(ds.Length - spt);
              jump = 1;
              for (int i = 0; i < arr.Length; i++)
              {
                  arr[i] = ds[cs].ToString();
                  cs += jump;
              }
          }

          return arr;
      }
      #endregion

     #region bai toan Giong sau
      /// <summary>
     /// các ký tự đàu tiên là giống sâu
     /// </summary>
     public void BuildConsecutiveSeriesSet(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          /// số lượng câu hỏi
          TblIQNameQuesCount = numRandom.Next(5, 7);
          // tăng hay giảm?
          DesAes = numRandom.Next(2);
          // A series of 5 or 6 consecutive distinct F2 values in a random direction, with four
          // choices. With funType 1 the last series word is the correct choice, and the three
          // distractors have an F2 other than that word's.
          GS00("F2", getListDS("F2", DesAes, 1, TblIQNameQuesCount), TblIQNameQuesCount, 4, 1,null,"GS");
          // GS00 leaves its results in the shared fields; these copies hand them to the caller,
          // and the question array still ends with the correct word.
          tblIQNameQues = this.tblIQNameQues;
          tblIQNameAnswer = this.tblIQNameAnswer;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// hàm khởi tạo bai to án giống sâu
     /// </summary>
     public void BuildMonotonicSeriesSet(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          /// số lượng câu hỏi
          TblIQNameQuesCount = numRandom.Next(5, 7);
          // tăng hay giảm?
          DesAes = numRandom.Next(2);
          // Same as the consecutive series but with random steps of 1 to 3 between letters and the
          // GS002 filter, so distractor letters lie at or before the second-to-last word's letter
          // in the series direction.
          GS00("F2", getListDS("F2", DesAes, 2, TblIQNameQuesCount), TblIQNameQuesCount, 4, 1, "GS002", "GS");
          tblIQNameQues = this.tblIQNameQues;
          tblIQNameAnswer = this.tblIQNameAnswer;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// hàm khởi tạo bai to án giống sâu
     /// </summary>
     public void BuildLengthSeriesSet(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          /// số lượng câu hỏi
          TblIQNameQuesCount = numRandom.Next(5, 7);
          // tăng hay giảm?
          DesAes = numRandom.Next(2);
          // Consecutive distinct F3 values in a random direction, with the same four-choice answer
          // step.
          GS00("F3", getListDS("F3", DesAes, 1, TblIQNameQuesCount), TblIQNameQuesCount, 4, 1, null, "GS");
          tblIQNameQues = this.tblIQNameQues;
          tblIQNameAnswer = this.tblIQNameAnswer;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// hàm khởi tạo bai to án giống sâu
     /// </summary>
     public void BuildSyllableSeriesSet(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          /// số lượng câu hỏi
          TblIQNameQuesCount = numRandom.Next(5, 7);
          // tăng hay giảm?
          DesAes = numRandom.Next(2);
          // Consecutive distinct F4 values in a random direction, with the same four-choice answer
          // step.
          GS00("F4", getListDS("F4", DesAes, 1, TblIQNameQuesCount), TblIQNameQuesCount, 4, 1, null, "GS");
          tblIQNameQues = this.tblIQNameQues;
          tblIQNameAnswer = this.tblIQNameAnswer;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// hàm khởi tạo bai to án GS
     /// </summary>
     public void BuildNounSeriesSet(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Five words sharing F1 value 1, drawn from one matching set. If fewer than five rows
          // have that value, getObjIQNameListIf switches to a random row's F1 and writes it into
          // this array element, so the set may be built on another value.
          GS00("F1",new string[]{"1"}, 5, 4, 1, null,"GS");
          tblIQNameQues = this.tblIQNameQues;
          tblIQNameAnswer = this.tblIQNameAnswer;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// hàm khởi tạo bai to án GS
     /// </summary>
     public void BuildAdjectiveSeriesSet(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Same as the builder above with F1 value 2.
          GS00("F1", new string[] { "2" }, 5, 4, 1, null, "GS");
          tblIQNameQues = this.tblIQNameQues;
          tblIQNameAnswer = this.tblIQNameAnswer;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// hàm khởi tạo bai to án GS
     /// </summary>
     public void BuildVerbSeriesSet(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {

          // Same with F1 value 3.
          GS00("F1", new string[] { "3" }, 5, 4, 1, null, "GS");
          tblIQNameQues = this.tblIQNameQues;
          tblIQNameAnswer = this.tblIQNameAnswer;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// hàm khởi tạo bai to án GS
     /// </summary>
     public void BuildAdverbSeriesSet(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {

          // Same with F1 value 4.
          GS00("F1", new string[] { "4" }, 5, 4, 1, null, "GS");
          tblIQNameQues = this.tblIQNameQues;
          tblIQNameAnswer = this.tblIQNameAnswer;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// hàm khởi tạo bai to án GS
     /// </summary>
     public void BuildPronounSeriesSet(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {

          // Same with F1 value 5.
          GS00("F1", new string[] { "5" }, 5, 4, 1, null, "GS");
          tblIQNameQues = this.tblIQNameQues;
          tblIQNameAnswer = this.tblIQNameAnswer;
          AnswerTrue = this.AnswerTrue;
      }
      #endregion

     #region bài toán giống như
      /// <summary>
     /// khởi tạo bài toán gống như
     /// </summary>
     public void BuildFirstLetterOddOneOut(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Picks one random F2 value, four words sharing it, and one word with a different F2.
          // funType 2 appends that word and shuffles it in; countAns 2 leaves exactly one
          // distractor.
          GS00("F2",new string[]{getGTRandom("F2")}, 4, 2, 2, null, "GN");
          // After funType 2 the five-word set sits in tblIQNameAnswer, so it is returned as the
          // questions and the caller gets null for answers.
          tblIQNameQues = this.tblIQNameAnswer;
          tblIQNameAnswer =null;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// khởi tạo bài toán gống như
     /// </summary>
     public void BuildSameLengthOddOneOut(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Same shape built on a random F3 value.
          GS00("F3", new string[] { getGTRandom("F3") }, 4, 2 , 2, null, "GN");
          tblIQNameQues = this.tblIQNameAnswer;
          tblIQNameAnswer =null;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// khởi tạo bài toán gống như
     /// </summary>
     public void BuildSameSyllableOddOneOut(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Same shape built on a random F4 value.
          GS00("F4", new string[] { getGTRandom("F4") }, 4, 2, 2, null, "GN");
          tblIQNameQues = this.tblIQNameAnswer;
          tblIQNameAnswer = null;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// khởi tạo bài toán gống như
     /// </summary>
     public void BuildNounOddOneOut(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Four words with F1 value 1 plus one word whose F1 differs, five in all.
          GS00("F1", new string[] { "1" }, 4, 2, 2, null, "GN");
          tblIQNameQues = this.tblIQNameAnswer;
          tblIQNameAnswer =null;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// khởi tạo bài toán gống như
     /// </summary>
     public void BuildAdjectiveOddOneOut(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Same with F1 value 2.
          GS00("F1", new string[] { "2" }, 4, 2, 2, null, "GN");
          tblIQNameQues = this.tblIQNameAnswer;
           tblIQNameAnswer =null;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// khởi tạo bài toán gống như
     /// </summary>
     public void BuildVerbOddOneOut(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Same with F1 value 3.
          GS00("F1", new string[] { "3" }, 4, 2, 2, null, "GN");
          tblIQNameQues = this.tblIQNameAnswer;
           tblIQNameAnswer =null;
          AnswerTrue = this.AnswerTrue;
      }
      /// <summary>
     /// khởi tạo bài toán gống như
     /// </summary>
     public void BuildAdverbOddOneOut(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Same with F1 value 4.
          GS00("F1", new string[] { "4" }, 4, 2, 2, null, "GN");
          tblIQNameQues = this.tblIQNameAnswer;
           tblIQNameAnswer =null;
          AnswerTrue = this.AnswerTrue;
      }
     public void BuildPronounOddOneOut(ref clsIQName.ObjIQName[] tblIQNameQues, ref clsIQName.ObjIQName[] tblIQNameAnswer, ref string AnswerTrue)
      {
          // Same with F1 value 5.
          GS00("F1", new string[] { "5" }, 4, 2, 2, null, "GN");
          tblIQNameQues = this.tblIQNameAnswer;
           tblIQNameAnswer =null;
          AnswerTrue = this.AnswerTrue;
      }
      #endregion

     #region Bài toán Ai sao

      // Tìm một danh từ có trường F1 =c1 và F2= c2
     private clsIQName.ObjIQName[] Name(string name1, string name2, byte ch1, byte ch2)
      {
          // khai báo biến mảng cấu trúc  mảng động
          clsIQName.ObjIQName[] names = new clsIQName.ObjIQName[0];
          // danh sách danh từ có theo F1=c1 và F2=c2
          for (int i = 0; i < dt.Rows.Count; i++)
          {
              // Both columns are parsed from their text with byte.Parse, so every row must hold
              // numeric text from 0 to 255 in them. A row is kept only when both codes match.
              if ((byte.Parse(dt.Rows[i][name1].ToString()) == ch1) && (byte.Parse(dt.Rows[i][name2].ToString()) == ch2))
              {
                  // Builds the record field by field from the row's text, reading the same columns
                  // as ConvertDatarowToObject and leaving Content unset.
                  clsIQName.ObjIQName name = new clsIQName.ObjIQName { 
                      ID =  Convert.ToInt32( dt.Rows[i]["ID"].ToString()),
                      Names = dt.Rows[i]["Names"].ToString(),
		               F1 = Convert.ToByte(dt.Rows[i]["F1"].ToString()),
                      F2 = dt.Rows[i]["F2"].ToString(),
                      F3 = Convert.ToByte(dt.Rows[i]["F3"].ToString()),
                      F4 = Convert.ToByte(dt.Rows[i]["F4"].ToString()),
                      F7 = Convert.ToByte(dt.Rows[i]["F7"].ToString()),
                      F8 = Convert.ToByte(dt.Rows[i]["F8"].ToString()),
                      F9 = Convert.ToByte(dt.Rows[i]["F9"].ToString()),
                      F10 = Convert.ToByte(dt.Rows[i]["F10"].ToString()),
                      F11 = Convert.ToByte(dt.Rows[i]["F11"].ToString()),
                      F12 = Convert.ToByte(dt.Rows[i]["F12"].ToString()),
                      F13 = Convert.ToByte(dt.Rows[i]["F13"].ToString()),
                      F14 = Convert.ToByte(dt.Rows[i]["F14"].ToString()),
                      F15 = Convert.ToByte(dt.Rows[i]["F15"].ToString()),
                      F16 = Convert.ToByte(dt.Rows[i]["F16"].ToString()),
                      F17 = Convert.ToByte(dt.Rows[i]["F17"].ToString()),
                      F18 = Convert.ToByte(dt.Rows[i]["F18"].ToString()),
                      F19 = Convert.ToByte(dt.Rows[i]["F19"].ToString()),
                      F20 = Convert.ToByte(dt.Rows[i]["F20"].ToString()),
                      F21 = Convert.ToByte(dt.Rows[i]["F21"].ToString()),
                      F22 = Convert.ToByte(dt.Rows[i]["F22"].ToString()),
                      F23 = Convert.ToByte(dt.Rows[i]["F23"].ToString()),
                      F24 = Convert.ToByte(dt.Rows[i]["F24"].ToString()),
                      F25 = Convert.ToByte(dt.Rows[i]["F25"].ToString()),
                      F26 = Convert.ToByte(dt.Rows[i]["F26"].ToString()),
                      Comments = dt.Rows[i]["Comments"].ToString()
                  };

                  // Grows the result by one per match, so its length equals the number of matching
                  // rows.
                  Array.Resize<clsIQName.ObjIQName>(ref names, names.Length + 1);
                  names[names.Length - 1] = name;
              }

          }
          return names;
      }
      // Xóa danh từ
     private clsIQName.ObjIQName[] deleteName(clsIQName.ObjIQName[] IQNameQues, int index)
      {
          // Khai báo biến và khởi tạo mảng mới với kích thước nhỏ hơn một so với IQname ban đầu
          clsIQName.ObjIQName[] IQNameQues2 = new clsIQName.ObjIQName[IQNameQues.Length - 1];
          // Viết vòng lặp qua cá phần tử IQname ban đầu
          int con = 0;
          // Copies every entry except the one at index into a new array one shorter, keeping
          // order, and leaves the input array untouched. For [a,b,c] with index 1 the result is
          // [a,c].
          for (int i = 0; i < IQNameQues.Length; i++)
          {
              // Kiểm tra nếu không phải là vị trí của IQNameQues cần xóa thì gán nó sang IQNameQues mới
              if (i != index)
              {
                  IQNameQues2[con] = IQNameQues[i];
                  con++;
              }
          }
          return IQNameQues2;
      }
      // Xóa câu trả lời
     private string[] deleteAnswer(string[] IQAnswer, int index)
      {
          // Khai báo mảng và khởi tạo kích thước mới 
          string[] IQAnswer2 = new string[IQAnswer.Length - 1];
          // Vòng lặp qua các phần tử của mảng ban đầu
          int con = 0;
          // Same removal for strings: [x,y,z] with index 0 gives [y,z].
          for (int i = 0; i < IQAnswer.Length; i++)
          {
              // Kiểm tra vị trí của mảng nếu khác index là vị trí cần xóa thì sẽ gán sang mảng mới
              if (i != index)
              {
                  IQAnswer2[con] = IQAnswer[i];
                  con++;
              }
          }
          return IQAnswer2;
      }
     /// <summary>
     /// Returns a copy of the byte array without the entry at position i, order kept; DaoDapAn and
     /// DaoDapAnCauHoi use it to take an index out of their pool.
     /// </summary>
     private byte[] deletemang(byte[] mang, int i)
      {
          byte[] mang1 = new byte[mang.Length - 1];
          // tạo vòng lặp qua mảng ban đầu
          int n = 0;
          for (int j = 0; j < mang.Length; j++)
          {
              if (j != i)
              {
                  mang1[n] = mang[j];
                  n++;
              }
          }
          return mang1;
      }
      // đảo đáp án
     private string[] DaoDapAn(string[] Answe)
      {
          // Tạo 1 mảng mới có kích thước bằng độ dài đại số chọn
          string[] Answers = new string[Answe.Length];
          // Tạo 1 mảng chứa giá trị từ 0 đến giá trị bằng độ dài đại số chọn
          byte[] mang = new byte[Answe.Length];
          // Viết vòng lặp tạo mảng mang
          for (int i = 0; i < Answe.Length; i++)
          {
              // The pool of source positions 0 to Length - 1 is stored as bytes, which covers the
              // four- and five-entry arrays shuffled here.
              mang[i] = (byte)i;
          }
          // Tạo vòng lặp đảo đáp án và xóa dần độ dài theo mảng random truyề vào cho đến khi tương đương
          byte random;
          // Each step draws a position from the remaining pool and removes it, so every source
          // entry appears exactly once. For four entries and draws 2, 0, 1, 0, the pool goes from
          // [0,1,2,3] to [0,1,3], [1,3] and [1], and the output order is 2, 0, 3, 1.
          for (int i = 0; i < Answe.Length; i++)
          {
              // Biến random chọn giá trị trong mảng mang
              random = (byte)numRandom.Next(mang.Length);
              // giá trị ngẫu nhiên đó gán ngược lại cho mảng mới
              Answers[i] = Answe[mang[random]];
              // Xóa ngẫu nhiên vị trí random trong mảng
              mang = deletemang(mang, random);
          }


          return Answers;
      }
      // Tìm một danh sách từ trong  dt có trường F1= name1= c và Name2= không=ch
     private string[] AnswerAS(string name1, string name2, byte ch, byte da2, byte da3, byte da4, byte F)
      {
          // khai báo biến mảng cấu trúc  mảng động
          string[] answers = new string[0];
          // Collects names of rows whose name1 column equals ch, then filters on name2 by mode F.
          // Mode 1 keeps values other than da2, mode 2 keeps da2 or da3, mode 3 keeps da2, da3 or
          // da4, and mode 4 keeps values other than da2 and da3. AS00 passes its da1, da2, da3
          // into da2, da3, da4.
          for (int i = 0; i < dt.Rows.Count; i++)
          {

              // Mode 1: BuildPlaceAnswerSet keeps rows with F1 = 1 and F7 other than 1, while its
              // questions have F7 = 1.
              if ((F == 1) && (byte.Parse(dt.Rows[i][name1].ToString()) == ch) && (byte.Parse(dt.Rows[i][name2].ToString()) != da2))
              {
                  Array.Resize<string>(ref answers, answers.Length + 1);
                  answers[answers.Length - 1] = dt.Rows[i]["Names"].ToString();
              }
              // Mode 2: BuildNorthernPlaceAnswerSet keeps rows with F7 = 1 and F11 equal to 2 or
              // 3, the values other than its question value 1.
              if ((F == 2) && (byte.Parse(dt.Rows[i][name1].ToString()) == ch))
                  if ((byte.Parse(dt.Rows[i][name2].ToString()) == da2) || (byte.Parse(dt.Rows[i][name2].ToString()) == da3))
                  {
                      Array.Resize<string>(ref answers, answers.Length + 1);
                      answers[answers.Length - 1] = dt.Rows[i]["Names"].ToString();
                  }
              // Mode 3: BuildBeastAnswerSet keeps rows with F7 = 3 and F8 equal to 2, 3 or 4,
              // while its questions have F8 = 1.
              if ((F == 3) && (byte.Parse(dt.Rows[i][name1].ToString()) == ch))
                  if ((byte.Parse(dt.Rows[i][name2].ToString()) == da2) || (byte.Parse(dt.Rows[i][name2].ToString()) == da3) || (byte.Parse(dt.Rows[i][name2].ToString()) == da4))
                  {
                      Array.Resize<string>(ref answers, answers.Length + 1);
                      answers[answers.Length - 1] = dt.Rows[i]["Names"].ToString();
                  }
              // Mode 4: BuildCountryAnswerSet keeps rows with F7 = 1 and F9 neither 1 nor 0.
              if ((F == 4) && (byte.Parse(dt.Rows[i][name1].ToString()) == ch) && (byte.Parse(dt.Rows[i][name2].ToString()) != da2) && (byte.Parse(dt.Rows[i][name2].ToString()) != da3))
              {
                  Array.Resize<string>(ref answers, answers.Length + 1);
                  answers[answers.Length - 1] = dt.Rows[i]["Names"].ToString();
              }

          }
          return answers;
      }

      /// <summary>
      /// Builds a six-word series whose words all have name1 = ch1 and name2 = ch2, plus four
      /// choices. The choices are three distractor names from AnswerAS and the sixth series word's
      /// name, shuffled, with the correct letter in DapAnDung. At least six rows must match, and
      /// the distractors must include at least three names other than the sixth word's.
      /// </summary>
      public void AS00(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung, string name1, string name2, byte ch1, byte ch2, byte da1,byte da2,byte da3,byte F)
      {
          // Khai báo mảng lưu câu hỏi
          tblIQName = new ObjIQName[6];
          // Khai báo mảng lưu câu trả lời
          tblIQAnswer = new ObjIQName[4];
          // Đưa câu trả lời cho các chữ in hoa ABCD
          string[] strse = new string[4];
          // Khai báo mảng câu hỏi
          tblIQNameQues = Name(name1, name2, ch1, ch2);
          // Tạo ngẫu nhiên các phần tử
          int vt;
          // Draws six distinct rows by removing each pick from the pool. The pool is the shared
          // tblIQNameQues field, so any earlier build's questions held there are replaced.
          for (int i = 0; i < tblIQName.Length; i++)
          {
              // vt là vị trí tương ứng của mảng IQName ban đầu
              vt = numRandom.Next(0, tblIQNameQues.Length);
              // Gán giá trị tương ứng của mảng IQName ban đầu vào mảng IQName quest
              tblIQName[i] = tblIQNameQues[vt];
              // Setting Content changes the struct copy in tblIQName, not the entry in the pool.
              tblIQName[i].Content = "Hãy tìm từ tiếp theo của dãy từ sau sao cho hợp lý nhất?" + "\r\n";
              // Xóa đi trường IQname ban đầu 
              tblIQNameQues = deleteName(tblIQNameQues, vt);
          }
          // Mode F and the three da values decide which names count as wrong choices.
          tblNameAnswer = AnswerAS(name1, name2, ch1, da1,da2,da3,F);
          //Tạo danh sách các câu trả lời 
          int x = 0;
          // Draws three distractors. A name equal to the sixth word's name, ignoring case and
          // surrounding spaces, is skipped and drawn again, and each accepted name leaves the pool
          // so it is not offered twice.
          while (x < strse.Length - 1)
          {
              int ij = numRandom.Next(0, tblNameAnswer.Length);
              if (tblNameAnswer[ij].Trim().ToLower() == tblIQName[tblIQName.Length - 1].Names.Trim().ToLower())
                  continue;
              strse[x] = tblNameAnswer[ij];
              tblNameAnswer = deleteAnswer(tblNameAnswer, ij);
              x++;
          }
          // The last choice slot holds the correct word before the shuffle.
          strse[strse.Length - 1] = tblIQName[tblIQName.Length - 1].Names;
          // Gọi hàm đảo đáp án
          strse = DaoDapAn(strse);
          // The letter comes from dapan at the shuffled position, matched by exact Equals on the
          // name; dapan is declared in the region below.
          for (int i = 0; i < strse.Length; i++)
          {
              if (strse[i].Equals(tblIQName[tblIQName.Length - 1].Names)) { DapAnDung = dapan[i].ToString(); }
              // tblIQAnswer holds structs, so this writes Names straight into each array element.
              tblIQAnswer[i].Names = strse[i];
          }
      }

      public void BuildPlaceAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F1 = 1 and F7 = 1; distractors with F1 = 1 and F7 other than 1.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F7", 1, 1, 1, 0, 0, 1);
      }
      public void BuildPersonAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F1 = 1 and F7 = 2; distractors with F1 = 1 and F7 other than 2.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F7", 1, 2, 2, 0, 0, 1);
      }
      public void BuildPlantAnimalAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F7", 1, 3, 3, 0, 0, 1);
      }
      public void BuildObjectAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F7", 1, 4, 4, 0, 0, 1);
      }
      public void BuildBeastAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F7 = 3 and F8 = 1; distractors with F7 = 3 and F8 of 2, 3 or 4.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F8", 3, 1, 2, 3, 4, 3);
      }
      public void BuildBirdAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F8", 3, 2, 1,3,4, 3);
      }
      public void BuildFishAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F8", 3, 3, 1,2,4, 3);
      }
      public void BuildPlantAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F7 = 3 and F8 = 4; distractors with F8 of 1, 2 or 3.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F8", 3, 4, 1, 2,3,3);
      }
      public void BuildCountryAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F9", 1, 1, 1, 0, 0, 4);
      }
      public void BuildProvinceAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F7 = 1 and F9 = 6; distractors with F7 = 1 and F9 neither 6 nor 0.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F9", 1, 6, 6, 0, 0, 4);
      }
      public void BuildCapitalAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F9", 1, 7, 7, 0, 0, 4);
      }
      public void BuildNorthernPlaceAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F7 = 1 and F11 = 1; distractors with F7 = 1 and F11 of 2 or 3.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F11", 1, 1, 2, 3, 0, 2);
      }
      public void BuildCentralPlaceAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F11", 1, 2, 1, 3, 0, 2);
      }
      public void BuildSouthernPlaceAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F11", 1, 3, 1, 2, 0, 2);
      }
      public void BuildMountainPlaceAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F13", 1, 1, 2, 3, 0, 2);
      }
      public void BuildMidlandPlaceAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F13", 1, 2, 1, 3, 0, 2);
      }
      public void BuildDeltaPlaceAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F13", 1, 3, 1, 2, 0, 2);
      }
      public void BuildHouseholdItemAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F7 = 4 and F14 = 1; distractors with F7 = 4 and F14 of 2 or 3.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F14", 4, 1, 2, 3, 0, 2);
      }
      public void BuildOfficeItemAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F14", 4, 2, 1, 3, 0, 2);
      }
      public void BuildNaturalItemAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F14", 4, 3, 1, 2, 0, 2);
      }
      public void BuildToolAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F15", 4, 1, 1, 0, 0, 4);
      }
      public void BuildLeisureItemAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F15", 4, 2, 2, 0, 0, 4);
      }
      public void BuildAdultNounAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F7 = 2 and F16 = 1; distractors with F7 = 2 and F16 neither 1 nor 0.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F16", 2, 1, 1, 0, 0, 4);
      }
      public void BuildChildNounAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F16", 2, 2, 2, 0, 0, 4);
      }
      public void BuildMaleNounAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F17", 2, 1, 1, 0, 0, 4);
      }
      public void BuildFemaleNounAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F17", 2, 2, 2, 0, 0, 4);
      }
      public void BuildReduplicatedWordAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F1 = 2 and F19 = 1; distractors with F1 = 2 and F19 other than 1.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F19", 2, 1, 1, 0, 0, 1);
      }
      public void BuildMotionAdjectiveAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F20", 2, 1, 1, 0, 0, 4);
      }
      public void BuildStaticAdjectiveAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F20", 2, 2, 2, 0, 0, 4);
      }
      public void BuildColorAdjectiveAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F21", 2, 1, 1,0,0, 1);
      }
      public void BuildEmotionAdjectiveAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F22", 2, 1, 1, 0, 0,1);
      }
      public void BuildHappyAdjectiveAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F1 = 2 and F23 = 1; distractors with F1 = 2 and F23 of 2 or 3.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F23", 2, 1, 2, 3, 0, 2);
      }
      public void BuildSadAdjectiveAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F23", 2, 2, 1, 3, 0, 2);
      }
      public void BuildAngryAdjectiveAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F23", 2, 3, 1, 2, 0, 2);
      }
      public void BuildMotionVerbAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F24", 3, 1, 1, 0, 0, 4);
      }
      public void BuildNonMotionVerbAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F24", 3, 2, 2, 0, 0, 4);
      }
      public void BuildSoundVerbAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F25", 3, 1, 1, 0, 0, 4);
      }
      public void BuildSilentVerbAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F25", 3, 2, 2, 0, 0, 4);
      }
      public void BuildWorkVerbAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Questions with F1 = 3 and F26 = 1; distractors with F1 = 3 and F26 of 2 or 3.
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F26", 3, 1, 2, 3, 0, 2);
      }
      public void BuildThinkVerbAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F26", 3, 2, 1, 3, 0, 2);
      }
      public void BuildLeisureVerbAnswerSet(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AS00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F26", 3, 3, 1, 2, 0, 2);
      }
      #endregion

     #region Bài toán Ai Khác
      /// <summary>
      /// Choice letters for AS00 and AN00: position i maps to dapan[i], so the fifth of five words
      /// is E.
      /// </summary>
      string dapan = "ABCDEFGHIJ";
      /// <summary>
      /// Row numbers in dt found by AnswerAN for the current AN00 call. AnswerAN only appends, so
      /// AN00 empties it first.
      /// </summary>
      int[] mangindex = new int[0];
      // Tìm một danh sách từ trong  dt có trường F1= name1= c và Name2= không=ch
     private string[] AnswerAN(string name1, string name2, byte ch, byte da2, byte da3, byte da4, byte F)
      {
          // khai báo biến mảng cấu trúc  mảng động
          string[] answers = new string[0];
          // Applies the same four filter modes as AnswerAS, but stores each qualifying row's
          // position in dt in mangindex; the returned array stays empty.
          for (int i = 0; i < dt.Rows.Count; i++)
          {

              if ((F == 1) && (byte.Parse(dt.Rows[i][name1].ToString()) == ch) && (byte.Parse(dt.Rows[i][name2].ToString()) != da2))
              {
                  Array.Resize<int>(ref mangindex, mangindex.Length + 1);
                  mangindex[mangindex.Length - 1] = i;
              }
              if ((F == 2) && (byte.Parse(dt.Rows[i][name1].ToString()) == ch))
                  if ((byte.Parse(dt.Rows[i][name2].ToString()) == da2) || (byte.Parse(dt.Rows[i][name2].ToString()) == da3))
                  {
                      Array.Resize<int>(ref mangindex, mangindex.Length + 1);
                      mangindex[mangindex.Length - 1] = i;
                  }
              if ((F == 3) && (byte.Parse(dt.Rows[i][name1].ToString()) == ch))
                  if ((byte.Parse(dt.Rows[i][name2].ToString()) == da2) || (byte.Parse(dt.Rows[i][name2].ToString()) == da3) || (byte.Parse(dt.Rows[i][name2].ToString()) == da4))
                  {
                      Array.Resize<int>(ref mangindex, mangindex.Length + 1);
                      mangindex[mangindex.Length - 1] = i;
                  }
              if ((F == 4) && (byte.Parse(dt.Rows[i][name1].ToString()) == ch) && (byte.Parse(dt.Rows[i][name2].ToString()) != da2) && (byte.Parse(dt.Rows[i][name2].ToString()) != da3))
              {
                  Array.Resize<int>(ref mangindex, mangindex.Length + 1);
                  mangindex[mangindex.Length - 1] = i;
              }

          }
          return answers;
      }
     /// <summary>
      /// hàm trả về đối tượng từ dòng i và bảng dt
     /// </summary>
     private clsIQName.ObjIQName Name(int i)
      {
          // Record for row i of dt, built like the filtered Name overload, with Content unset.
          return new clsIQName.ObjIQName{
              ID =  Convert.ToInt32( dt.Rows[i]["ID"].ToString()),
              Names = dt.Rows[i]["Names"].ToString(),
              F1 = Convert.ToByte(dt.Rows[i]["F1"].ToString()),
              F2 = dt.Rows[i]["F2"].ToString(),
              F3 = Convert.ToByte(dt.Rows[i]["F3"].ToString()),
              F4 = Convert.ToByte(dt.Rows[i]["F4"].ToString()),
              F7 = Convert.ToByte(dt.Rows[i]["F7"].ToString()),
              F8 = Convert.ToByte(dt.Rows[i]["F8"].ToString()),
              F9 = Convert.ToByte(dt.Rows[i]["F9"].ToString()),
              F10 = Convert.ToByte(dt.Rows[i]["F10"].ToString()),
              F11 = Convert.ToByte(dt.Rows[i]["F11"].ToString()),
              F12 = Convert.ToByte(dt.Rows[i]["F12"].ToString()),
              F13 = Convert.ToByte(dt.Rows[i]["F13"].ToString()),
              F14 = Convert.ToByte(dt.Rows[i]["F14"].ToString()),
              F15 = Convert.ToByte(dt.Rows[i]["F15"].ToString()),
              F16 = Convert.ToByte(dt.Rows[i]["F16"].ToString()),
              F17 = Convert.ToByte(dt.Rows[i]["F17"].ToString()),
              F18 = Convert.ToByte(dt.Rows[i]["F18"].ToString()),
              F19 = Convert.ToByte(dt.Rows[i]["F19"].ToString()),
              F20 = Convert.ToByte(dt.Rows[i]["F20"].ToString()),
              F21 = Convert.ToByte(dt.Rows[i]["F21"].ToString()),
              F22 = Convert.ToByte(dt.Rows[i]["F22"].ToString()),
              F23 = Convert.ToByte(dt.Rows[i]["F23"].ToString()),
              F24 = Convert.ToByte(dt.Rows[i]["F24"].ToString()),
              F25 = Convert.ToByte(dt.Rows[i]["F25"].ToString()),
              F26 = Convert.ToByte(dt.Rows[i]["F26"].ToString()),
              Comments = dt.Rows[i]["Comments"].ToString()
          };
      }
     /// <summary>
      /// hàm đảo đáp án
     /// </summary>
     private clsIQName.ObjIQName[] DaoDapAnCauHoi(clsIQName.ObjIQName[] Answe)
      {
          // Tạo 1 mảng mới có kích thước bằng độ dài đại số chọn
          clsIQName.ObjIQName[] Answers = new clsIQName.ObjIQName[Answe.Length];
          // Tạo 1 mảng chứa giá trị từ 0 đến giá trị bằng độ dài đại số chọn
          byte[] mang = new byte[Answe.Length];
          // Viết vòng lặp tạo mảng mang
          for (int i = 0; i < Answe.Length; i++)
          {
              // Pool of unused source positions, drawn and removed exactly as in DaoDapAn.
              mang[i] = (byte)i;
          }
          // Tạo vòng lặp đảo đáp án và xóa dần độ dài theo mảng random truyề vào cho đến khi tương đương
          byte random;
          // Each of the five records of an AN00 set lands at one random position, none twice.
          for (int i = 0; i < Answe.Length; i++)
          {
              // Biến random chọn giá trị trong mảng mang
              random = (byte)numRandom.Next(mang.Length);
              // giá trị ngẫu nhiên đó gán ngược lại cho mảng mới
              Answers[i] = Answe[mang[random]];
              // Xóa ngẫu nhiên vị trí random trong mảng
              mang = deletemang(mang, random);
          }


          return Answers;
      }
      /// <summary>
     /// bài toán Ai khác
     /// </summary>
     public  void AN00(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung, string name1, string name2, byte ch1, byte ch2, byte da1, byte da2, byte da3, byte F)
      {
          // Khai báo mảng lưu câu hỏi
          tblIQName = new ObjIQName[5];
          // Khai báo mảng lưu câu trả lời
          tblIQAnswer = null;
          // Cleared first because AnswerAN appends to mangindex and would otherwise keep rows from
          // earlier calls.
          mangindex = new int[0];
          // Khai báo mảng câu hỏi
          tblIQNameQues = Name(name1, name2, ch1, ch2);
          // Tạo ngẫu nhiên các phần tử
          int vt;
          // Fills the first four of five slots with distinct matching rows, removing each pick
          // from the shared pool; at least four rows must match both codes.
          for (int i = 0; i < tblIQName.Length - 1; i++)
          {
              // vt là vị trí tương ứng của mảng IQName ban đầu
              vt = numRandom.Next(0, tblIQNameQues.Length);
              // Gán giá trị tương ứng của mảng IQName ban đầu vào mảng IQName quest
              tblIQName[i] = tblIQNameQues[vt];
              // The prompt is set on the four rule-following words only.
              tblIQName[i].Content = "Trong dãy từ sau, hãy chỉ ra một từ không cùng qui luật với các từ còn lại. " + "\r\n";
              // Xóa đi trường IQname ban đầu 
              tblIQNameQues = deleteName(tblIQNameQues, vt);
          }
          // Only the side effect matters here: the qualifying row numbers land in mangindex.
          tblNameAnswer = AnswerAN(name1, name2, ch1, da1, da2, da3, F);
          // lấy ra đáp án
          clsIQName.ObjIQName temp;
          bool check;
          // Chooses one qualifying row and retries while its name, ignoring case and surrounding
          // spaces, equals any of the four question names, so the odd word never repeats a shown
          // word.
          do
          {
              temp = new clsIQName.ObjIQName();
              check = true;
              // With no qualifying rows, Next(0, 0) returns 0 and the line below falls back to row
              // 0 of dt.
              int ngr = numRandom.Next(0, mangindex.Length);
              for (int i = 0; i < tblIQName.Length - 1; i++)
              {
                  // The same row is rebuilt on each pass of the inner loop; only the name it is
                  // compared with changes.
                  temp = Name(mangindex.Length > 0 ? mangindex[ngr] : ngr);
                  if (tblIQName[i].Names.Trim().ToLower().Equals(temp.Names.Trim().ToLower()))
                  {
                      check = false;
                      break;
                  }
              }
          } while (!check);
          // The odd word goes in the last slot, with Content left unset, before the five are
          // shuffled.
          tblIQName[tblIQName.Length - 1] = temp;
          // khởi tạo mảng câu hỏi 
          tblIQName = DaoDapAnCauHoi(tblIQName);
          // The letter is the shuffled position of the odd word, found by the same
          // case-insensitive name match.
          for (int i = 0; i < tblIQName.Length; i++) 
          { if (tblIQName[i].Names.Trim().ToLower().Equals(temp.Names.Trim().ToLower())) { DapAnDung = dapan[i].ToString(); } }
          // tblIQAnswer was set to null above, so callers get the whole puzzle through tblIQName
          // and DapAnDung.
          tblNameAnswer = null;
      }

      public void BuildPlaceOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F1 = 1 and F7 = 1; the odd word has F1 = 1 and F7 other than 1.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F7", 1, 1, 1, 0, 0, 1);
      }
      public void BuildPersonOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F7", 1, 2, 2, 0, 0, 1);
      }
      public void BuildPlantAnimalOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F7", 1, 3, 3, 0, 0, 1);
      }
      public void BuildObjectOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F7", 1, 4, 4, 0, 0, 1);
      }
      public void BuildBeastOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F7 = 3 and F8 = 1; the odd word has F7 = 3 and F8 of 2, 3 or 4.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F8", 3, 1, 2, 3, 4, 3);
      }
      public void BuildBirdOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F8", 3, 2, 1, 3, 4, 3);
      }
      public void BuildFishOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F8", 3, 3, 1, 2, 4, 3);
      }
      public void BuildPlantOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F8", 3, 4, 1, 2, 3, 3);
      }
      public void BuildCountryOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F7 = 1 and F9 = 1; the odd word has F7 = 1 and F9 neither 1 nor 0.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F9", 1, 1, 1, 0, 0, 4);
      }
      public void BuildProvinceOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F9", 1, 6, 6, 0, 0, 4);
      }
      public void BuildCapitalOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F9", 1, 7, 7, 0, 0, 4);
      }
      public void BuildNorthernPlaceOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F7 = 1 and F11 = 1; the odd word has F11 of 2 or 3.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F11", 1, 1, 2, 3, 0, 2);
      }
      /// <summary>
      /// Four words with F7 = 1 and F11 = 2; the odd word has F11 of 1 or 3.
      /// </summary>
      public void BuildSouthernPlaceOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F11", 1, 2, 1, 3, 0, 2);
      }
      public void BuildMountainPlaceOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F7 = 1 and F11 = 3; the odd word has F11 of 1 or 2.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F11", 1, 3, 1, 2, 0, 2);
      }
      public void BuildMountainNamesOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F7 = 1 and F13 = 1; the odd word has F13 of 2 or 3.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F13", 1, 1, 2, 3, 0, 2);
      }
      public void BuildMidlandPlaceOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F13", 1, 2, 1, 3, 0, 2);
      }
      public void BuildDeltaPlaceOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F13", 1, 3, 1, 2, 0, 2);
      }
      public void BuildHouseholdItemOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F7 = 4 and F14 = 1; the odd word has F7 = 4 and F14 of 2 or 3.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F14", 4, 1, 2, 3, 0, 2);
      }
      public void BuildOfficeItemOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F14", 4, 2, 1, 3, 0, 2);
      }
      public void BuildNaturalItemOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F14", 4, 3, 1, 2, 0, 2);
      }
      public void BuildToolOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F7 = 4 and F15 = 1; the odd word has F7 = 4 and F15 neither 1 nor 0.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F15", 4, 1, 1, 0, 0, 4);
      }
      public void BuildLeisureItemOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F15", 4, 2, 2, 0, 0, 4);
      }
      public void BuildAdultNounOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F16", 2, 1, 1, 0, 0, 4);
      }
      public void BuildChildNounOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F16", 2, 2, 2, 0, 0, 4);
      }
      public void BuildMaleNounOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F17", 2, 1, 1, 0, 0, 4);
      }
      public void BuildFemaleNounOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F7", "F17", 2, 2, 2, 0, 0, 4);
      }
      public void BuildReduplicatedWordOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F1 = 2 and F19 = 1; the odd word has F1 = 2 and F19 other than 1.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F19", 2, 1, 1, 0, 0, 1);
      }
      public void BuildMotionAdjectiveOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F20", 2, 1, 1, 0, 0, 4);
      }
      public void BuildStaticAdjectiveOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F20", 2, 2, 2, 0, 0, 4);
      }
      public void BuildColorAdjectiveOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F21", 2, 1, 1, 0, 0, 1);
      }
      public void BuildEmotionAdjectiveOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F22", 2, 1, 1, 0, 0, 1);
      }
      public void BuildEmotionPairAdjectiveOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F1 = 2 and F23 = 1; the odd word has F23 of 2 or 3.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F23", 2, 1, 2, 3, 0, 2);
      }
      public void BuildSadAdjectiveOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F23", 2, 2, 1, 3, 0, 2);
      }
      public void BuildAngryAdjectiveOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F23", 2, 3, 1, 2, 0, 2);
      }
      public void BuildMotionVerbOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F1 = 3 and F24 = 1; the odd word has F1 = 3 and F24 neither 1 nor 0.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F24", 3, 1, 1, 0, 0, 4);
      }
      public void BuildNonMotionVerbOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F24", 3, 2, 2, 0, 0, 4);
      }
      public void BuildSoundWordOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F25", 3, 1, 1, 0, 0, 4);
      }
      public void BuildSilentWordOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F25", 3, 2, 2, 0, 0, 4);
      }
      public void BuildWorkWordOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F1 = 3 and F26 = 1; the odd word has F26 of 2 or 3.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F26", 3, 1, 2, 3, 0, 2);
      }
      public void BuildThinkWordOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F26", 3, 2, 1, 3, 0, 2);
      }
      public void BuildLeisureWordOddOneOut(ref clsIQName.ObjIQName[] tblIQName, ref clsIQName.ObjIQName[] tblIQAnswer, ref string DapAnDung)
      {
          // Four words with F1 = 3 and F26 = 3; the odd word has F26 of 1 or 2.
          AN00(ref tblIQName, ref tblIQAnswer, ref DapAnDung, "F1", "F26", 3, 3, 1, 2, 0, 2);
      }
      #endregion
  }
}
