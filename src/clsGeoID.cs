/*
 * Reads every row of tbGeoID once, in the constructor, and turns each into an ObjIQName question
 * record. Each record goes into the combined question table, and also into the line table when
 * Type is 1 or into the circle table otherwise. GeoLine, GeoCircle and GeoQuestion all go through
 * Geo, which uses the shared Random to pick a record from the matching table and attaches the
 * fixed question text for its shape. All tables are filled before any pick, so an existing
 * instance never sees later changes to the database table.
 */
using System;
using System.Data;
using System.Linq;
using RallaVel.iQBNet.DataController;

namespace IQ_GT_Library
{
    public class clsGeoID
    {
        /// <summary>
        /// Value type, so each pick taken from a table is a copy, and setting its question text
        /// leaves the stored record unchanged.
        /// </summary>
        public struct ObjIQName
        {
            public int ID;
            public string FileName;
            public string Loai; //loại hình
            public Byte Type; //phân loại: 1-là đường thẳng 2-vòng tròn
            public string NoiDungCauHoi; //Nội dung cau hoi
            public string DapSo; //ký tự đại diện của đối tượng nào.
        }

        /// <summary>
        /// Holds all rows in table order; the line and circle tables hold the same records split by
        /// Type.
        /// </summary>
        ObjIQName[] tblIQNameQuestion;
        ObjIQName[] tblIQNameLine;
        ObjIQName[] tblIQNameCircle;

        string[] tblNameAnswer;
        string AnswerTrue;

        System.Data.DataTable dt;
        int TblIQNameQuesCount;

        private Random numRandom = new Random();

        private RallaVel.iQBNet.DataController.iQBDB g_cnniqbDB;

        public clsGeoID(iQBDB g_cnniqbDB1)
        {
            g_cnniqbDB = g_cnniqbDB1;

            string sql = "select * from tbGeoID";

            dt = g_cnniqbDB.mInfoCollection.GetAsDataTable(sql);
           
            tblIQNameQuestion = new ObjIQName[dt.Rows.Count];

            // Both start empty and grow by one per row; for rows with Type 1, 2, 1 the line table
            // ends with two entries, the circle table with one and the combined table with three.
            tblIQNameLine = new ObjIQName[0];
            tblIQNameCircle = new ObjIQName[0];

            ObjIQName pObjIQNameFormat;

            int i = 0;

            foreach (DataRow drList in dt.Rows)
            {
                pObjIQNameFormat = ConvertDatarowToObject(drList);

                // Any Type other than 1, such as 0 or 3, lands in the circle table.
                if(pObjIQNameFormat.Type==1)
                {
                    Array.Resize(ref tblIQNameLine, tblIQNameLine.Length + 1);
                    tblIQNameLine[tblIQNameLine.Length - 1] = pObjIQNameFormat;
                }
                else
                {
                    Array.Resize(ref tblIQNameCircle, tblIQNameCircle.Length + 1);
                    tblIQNameCircle[tblIQNameCircle.Length - 1] = pObjIQNameFormat;
                }

                tblIQNameQuestion[i] = pObjIQNameFormat;
                i++;
            }
        }

        /// <summary>
        /// Copies five columns and leaves NoiDungCauHoi null, since only Geo fills it;
        /// Convert.ToInt32 and Convert.ToByte throw on a null column, and Convert.ToByte also
        /// throws on a Type outside 0 to 255.
        /// </summary>
        private ObjIQName ConvertDatarowToObject(DataRow dr)
        {
            ObjIQName pObjIQName = new ObjIQName();

            pObjIQName.ID = Convert.ToInt32(dr["ID"]);
            pObjIQName.FileName = Convert.ToString(dr["FileName"]);
            pObjIQName.Loai = Convert.ToString(dr["Loai"]);
            pObjIQName.Type = Convert.ToByte(dr["Type"]);
            pObjIQName.DapSo = Convert.ToString(dr["DapSo"]);

            return pObjIQName;
        }

        public ObjIQName GeoLine()
        {
            return Geo(1);
        }

        public ObjIQName GeoCircle()
        {
            return Geo(2);
        }

        public ObjIQName GeoQuestion()
        {
            return Geo(3);
        }

        private ObjIQName Geo(Byte Type)
        {
            ObjIQName pObjIQName=new ObjIQName();
            Int32 pSavenumber;
           
            switch (Type)
            {
                case 1: //Loại 1 -các đường thẳng

                    // Next(n) yields 0 to n-1; with an empty table it yields 0, and the index that
                    // follows then throws.
                    pSavenumber = numRandom.Next(tblIQNameLine.Length);
                    pObjIQName = tblIQNameLine[pSavenumber];
                    pObjIQName.NoiDungCauHoi = "Bạn hãy quan sát các đường thẳng A,B,C,D xem đường thẳng nào thẳng hàng với đường có ký hiệu ???";
                    break;
                case 2: //Loại 2 - vòng tròn

                    pSavenumber = numRandom.Next(tblIQNameCircle.Length);
                    pObjIQName = tblIQNameCircle[pSavenumber];
                    pObjIQName.NoiDungCauHoi = "Bạn hãy quan sát các vòng tròn A,B,C,D xem vòng tròn nào chính là vòng tròn có ký hiệu ???";
                    break;
                case 3: //Loại 3 - đường thẳng hoặc vòng tròn

                    pSavenumber = numRandom.Next(tblIQNameQuestion.Length);
                    pObjIQName = tblIQNameQuestion[pSavenumber];
                    // Uses the same split as the constructor, so a record with Type 1 gets the
                    // line text and every other Type gets the circle text.
                    if (pObjIQName.Type == 1)
                    {
                        pObjIQName.NoiDungCauHoi = "Bạn hãy quan sát các đường thẳng A,B,C,D xem đường thẳng nào thẳng hàng với đường có ký hiệu ???";
                    }
                    else
                    {
                        pObjIQName.NoiDungCauHoi = "Bạn hãy quan sát các vòng tròn A,B,C,D xem vòng tròn nào chính là vòng tròn có ký hiệu ???";
                    }
                    break;
            }
            return pObjIQName;
        }
    }
}
