/*
 * Loads the sign, type and group rows from the database once, when the class is constructed, and
 * builds randomized four-option question sets from them. Each set comes back with the index of its
 * correct option, or with the odd option marked. Every builder draws from one shared Random and
 * reads either the struct arrays filled at construction or the DataTables themselves, often
 * through their DefaultView, whose Sort and RowFilter each call rewrites and leaves in place.
 * Several pickers write the BienGT field, and RandomGR005 reads it to avoid repeating a group or
 * an image. Most builders retry until they find enough distinct candidates, so they only finish
 * when the tables hold enough rows of each type and group.
 */
using System;
using System.Linq;
using System.Data;
using RallaVel.iQBNet.DataController;

namespace IQ_GT_Library
{
    public class clsTrafficIQ
    {
        /// <summary>
        /// One tbBienGT row copied into fields. The constructor, convertDatarowToObjTraffic and the
        /// list filters all fill it from the same columns, with Group taken from the GroupID column
        /// and Image from the Images column.
        /// </summary>
        public struct ObjTraffic
        {
            public short ID;
            public Byte Type;
            public Byte Group;
            public String Image;
            public String Name;
            public String Ban_Action;
            public String Allow_Action;
            public String Warn_Action;
            public String Description;
        }
        public struct TypeTraffic
        {
            public Byte ID;
            public String Name;
        }
        /// <summary>
        /// One tbGroup row. Type ties the group to a type, and getGrTrafficList uses it to pick
        /// wrong-answer groups of the same type as the correct one.
        /// </summary>
        public struct GroupTraffic
        {
            public Byte ID;
            public Byte Type;
            public String Name;
            public String Hint;
        }
        /// <summary>
        /// Holds the sign rows in the order the query returned them, so a random index picks
        /// uniformly over every row of tbBienGT.
        /// </summary>
        public ObjTraffic[] tblBienGT;
        /// <summary>
        /// Holds the type rows in query order. PickImageAndTypeNames returns names in this order,
        /// so its answer is a position in this array, not a type ID.
        /// </summary>
        public TypeTraffic[] tblType;
        /// <summary>
        /// Result array of the most recent picker. Each picker assigns a new array, so an array a
        /// caller already holds is not overwritten. RandomGR005 reads whatever array is current to
        /// reject groups and images already chosen.
        /// </summary>
        ObjTraffic[] BienGT;
        GroupTraffic[] tblGroup;
        /// <summary>
        /// In the shown code it is read only by the constructor.
        /// </summary>
        iQBDB g_cnniqbDB;

        /// <summary>
        /// These empty tables are replaced by the query results in the constructor. Methods set
        /// Sort and RowFilter on their DefaultView and leave them set, so anything else reading
        /// that view sees the last filter.
        /// </summary>
        public DataTable dtBienGT = new DataTable();
        public DataTable dtGroup = new DataTable();
        public DataTable dtType = new DataTable();

        /// <summary>
        /// One instance serves every draw in the class, so successive calls continue a single
        /// random sequence.
        /// </summary>
        Random numRandom = new Random();
        public clsTrafficIQ(iQBDB g_cnniqbDB1)
        {
            // Runs three queries in order: signs, then types, then groups. Numeric columns go
            // through Convert.ToInt16 or Convert.ToByte, which throw on DBNull or on values out of
            // range; a Type of 300, for example, overflows a byte. Text columns go through
            // Convert.ToString, which turns DBNull into an empty string, and the later blank-text
            // checks rely on that.
            this.g_cnniqbDB = g_cnniqbDB1;
            dtBienGT = this.g_cnniqbDB.mInfoCollection.GetAsDataTable("select * from tbBienGT");
            this.tblBienGT = new ObjTraffic[dtBienGT.Rows.Count];
            for (int i = 0; i < dtBienGT.Rows.Count; i++)
            {
                DataRow drow = dtBienGT.Rows[i];
                ObjTraffic objBienGt = new ObjTraffic();
                objBienGt.ID = Convert.ToInt16(drow["ID"]);
                objBienGt.Type = Convert.ToByte(drow["Type"]);
                objBienGt.Group = Convert.ToByte(drow["GroupID"]);
                objBienGt.Image = Convert.ToString(drow["Images"]);
                objBienGt.Name = Convert.ToString(drow["Name"]);
                objBienGt.Ban_Action = Convert.ToString(drow["Ban_Action"]);
                objBienGt.Allow_Action = Convert.ToString(drow["Allow_Action"]);
                objBienGt.Warn_Action = Convert.ToString(drow["Warn_Action"]);
                objBienGt.Description = Convert.ToString(drow["Description"]);
                this.tblBienGT[i] = objBienGt;
            }
            dtType = this.g_cnniqbDB.mInfoCollection.GetAsDataTable("select * from tbType");
            this.tblType = new TypeTraffic[dtType.Rows.Count];
            for (int i = 0; i < dtType.Rows.Count; i++)
            {
                DataRow drow = dtType.Rows[i];
                TypeTraffic type = new TypeTraffic();
                type.ID = Convert.ToByte(drow["ID"]);
                type.Name = Convert.ToString(drow["Name"]);
                this.tblType[i] = type;
            }
            dtGroup = this.g_cnniqbDB.mInfoCollection.GetAsDataTable("select * from tbGroup");
            this.tblGroup = new GroupTraffic[dtGroup.Rows.Count];
            for (int i = 0; i < dtGroup.Rows.Count; i++)
            {
                DataRow drow = dtGroup.Rows[i];
                GroupTraffic grGT = new GroupTraffic();
                grGT.ID = Convert.ToByte(drow["ID"]);
                grGT.Type = Convert.ToByte(drow["Type"]);
                grGT.Name = Convert.ToString(drow["Name"]);
                grGT.Hint = Convert.ToString(drow["Hint"]);
                this.tblGroup[i] = grGT;
            }
        }

        /// <summary>
        /// Picks one random sign and returns its image, plus the names of all types in tblType
        /// order. The return value is the position in NameType of the sign's type. Example: type
        /// IDs 1, 2, 3 in row order and a sign of Type 3 give a return value of 2. If no type ID
        /// matches, the value stays 0. At least one sign row is needed, because Next(0, 0) returns
        /// 0 and indexing an empty array throws.
        /// </summary>
        public int PickImageAndTypeNames(out String Image, out String[] NameType)
        {
            int i;
            int AnswerTrue = 0;
            i = numRandom.Next(0, this.tblBienGT.Length);
            ObjTraffic objBienGt = this.tblBienGT[i];
            Image = objBienGt.Image;
            NameType = new string[this.tblType.Length];
            for (int k = 0; k < this.tblType.Length; k++)
            {
                TypeTraffic type = this.tblType[k];
                NameType[k] = type.Name;
                // If two type rows share an ID, the later one sets the answer.
                if (type.ID == objBienGt.Type)
                    AnswerTrue = k;
            }
            return AnswerTrue;
        }
        private ObjTraffic convertDatarowToObjTraffic(DataRow dr)
        {
            // Maps the same columns as the constructor, so a row read through a DataView yields
            // the same struct as the matching tblBienGT entry.
            ObjTraffic objBienGt = new ObjTraffic();
            objBienGt.ID = Convert.ToInt16(dr["ID"]);
            objBienGt.Type = Convert.ToByte(dr["Type"]);
            objBienGt.Group = Convert.ToByte(dr["GroupID"]);
            objBienGt.Image = Convert.ToString(dr["Images"]);
            objBienGt.Name = Convert.ToString(dr["Name"]);
            objBienGt.Ban_Action = Convert.ToString(dr["Ban_Action"]);
            objBienGt.Allow_Action = Convert.ToString(dr["Allow_Action"]);
            objBienGt.Warn_Action = Convert.ToString(dr["Warn_Action"]);
            objBienGt.Description = Convert.ToString(dr["Description"]);
            return objBienGt;
        }
        private ObjTraffic getBienGTofType(int IDType, out String NameType)
        {
            // Scans every type, so the name comes from the last row with a matching ID. It stays
            // empty if no row matches.
            NameType = "";
            foreach (TypeTraffic t in this.tblType)
            {
                if (t.ID == IDType)
                    NameType = t.Name;
            }
            // Sorting by ID gives the filtered rows a fixed order before one of them is picked at
            // random. If no sign has this type, dv.Count is 0 and dv[0] throws.
            DataView dv = dtBienGT.DefaultView;
            dv.Sort = "ID";
            // IDType is an integer, so the concatenated filter needs no quoting.
            dv.RowFilter = "Type = " + IDType;
            int ij = numRandom.Next(0, dv.Count);
            return convertDatarowToObjTraffic(dv[ij].Row);
        }
        private ObjTraffic getBienGTofType(int IDType)
        {
            // Same selection as the overload above, without looking up the type name.
            DataView dv = dtBienGT.DefaultView;
            dv.Sort = "ID";
            dv.RowFilter = "Type = " + IDType;
            int ij = numRandom.Next(0, dv.Count);
            return convertDatarowToObjTraffic(dv[ij].Row);
        }
        public ObjTraffic[] BuildTypeChoices(out int AnswerTrue, out String NameType)
        {
            int ij;
            int i = 0;
            ObjTraffic[] objTbali;
            String b = "";
            NameType = "";
            objTbali = new ObjTraffic[4];
            // The answer slot is chosen first, and the name returned is the name of the type
            // placed in that slot.
            AnswerTrue = numRandom.Next(0, objTbali.Length);
            do
            {
                // Treats type IDs as running from 1 to tblType.Length, because the upper bound of
                // Next is exclusive. With six types, ij falls in 1..6.
                ij = numRandom.Next(1, this.tblType.Length + 1);
                // b collects the picked IDs as digits and rejects any ID already found in it.
                // After picking 3 and 5, b is "35" and a second 5 is skipped. The loop only ends
                // once four different IDs have been drawn, so it needs at least four types.
                if (!(b.Contains(ij.ToString())))
                {
                    b = b + ij;
                    String NameTypeTemp;
                    objTbali[i] = getBienGTofType(ij, out NameTypeTemp);
                    // Example: AnswerTrue is 2 and the picks are types 3, 1, 5, 2. Then
                    // objTbali[2] is a sign of type 5 and NameType is the name of type 5.
                    if (i == AnswerTrue)
                        NameType = NameTypeTemp;
                    i++;
                    if (i >= objTbali.Length)
                        break;
                }
            }
            while (true);
            return objTbali;
        }
        private bool exists(object strPT, System.Collections.ArrayList listPT)
        {
            // Compares the ToString forms, so a stored string "5" matches a row ID of any numeric
            // type whose value is 5. The scan is linear over the list.
            foreach (object s in listPT)
            {
                if (s.ToString().Equals(strPT.ToString()))
                    return true;
            }
            return false;

        }
        //-----------------trao doi bien GT--------------------
        private void shuffleList_BienGT(ref ObjTraffic[] list)
        {
            // Performs list.Length swaps, each between two different random positions; four
            // entries get four swaps. The inner loop needs at least two entries, otherwise it
            // never finds n different from m.
            int m, n;
            int count = 0;
            do
            {
                m = numRandom.Next(0, list.Length);
                do
                {
                    n = numRandom.Next(0, list.Length);
                } while (m == n);
                ObjTraffic strTemp = list[m];
                list[m] = list[n];
                list[n] = strTemp;
                count = count + 1;
            }
            while (count < list.Length);
        }

        /// <summary>
        /// Builds three different signs of one random type plus one sign of another type, shuffles
        /// them, and returns in AnswerTrue the position of the sign from the other type.
        /// </summary>
        public ObjTraffic[] BuildObjChoicesOfOneType(out int AnswerTrue)
        {
            int tempTypeTT, tempTypeTT2;
            int i = 0;
            ObjTraffic[] objTbali;
            System.Collections.ArrayList objLstAlready = new System.Collections.ArrayList();
            AnswerTrue = 0;
            objTbali = new ObjTraffic[4];
            tempTypeTT = numRandom.Next(1, this.tblType.Length + 1);
            ObjTraffic tbaliBienGT;
            do
            {
                // Draws repeatedly from the chosen type until three different IDs are collected,
                // so that type needs at least three signs for the loop to end.
                tbaliBienGT = this.getBienGTofType(tempTypeTT);
                if (!(exists(tbaliBienGT.ID.ToString(), objLstAlready)))
                {
                    objTbali[i] = tbaliBienGT;
                    objLstAlready.Add(tbaliBienGT.ID.ToString());
                    i++;
                    // Stops at three so that slot 3 is left for the sign of the other type.
                    if (i >= 3)
                        break;
                }

            } while (true);
            do
            {
                // Redraws until the second type differs from the first, which needs at least two
                // types.
                tempTypeTT2 = numRandom.Next(1, this.tblType.Length + 1);
            } while (tempTypeTT2 == tempTypeTT);
            tbaliBienGT = this.getBienGTofType(tempTypeTT2);
            objTbali[i] = tbaliBienGT;
            // The ID is saved before the shuffle so the slot of the other-type sign can be found
            // afterwards.
            short tempID = tbaliBienGT.ID;
            shuffleList_BienGT(ref objTbali);

            for (int k = 0; k < objTbali.Length; k++)
            {
                if (objTbali[k].ID == tempID)
                {
                    AnswerTrue = k;
                }
            }
            return objTbali;
        }
        private GroupTraffic getGrTraffic(Byte iDGroup)
        {
            // Filters the group view to one ID and takes its first row. A group ID that has no row
            // makes dv[0] throw.
            GroupTraffic grTemp = new GroupTraffic();
            DataView dv = dtGroup.DefaultView;
            dv.Sort = "ID";
            dv.RowFilter = "ID = " + iDGroup;
            DataRow drow = dv[0].Row;
            grTemp.ID = Convert.ToByte(drow["ID"]);
            grTemp.Type = Convert.ToByte(drow["Type"]);
            grTemp.Name = Convert.ToString(drow["Name"]);
            grTemp.Hint = Convert.ToString(drow["Hint"]);
            return grTemp;
        }

        private GroupTraffic convertDatarowToGroupTraffic(DataRow dr)
        {
            // Same column mapping as getGrTraffic, for rows already selected through a view.
            GroupTraffic grTemp = new GroupTraffic();
            grTemp.ID = Convert.ToByte(dr["ID"]);
            grTemp.Type = Convert.ToByte(dr["Type"]);
            grTemp.Name = Convert.ToString(dr["Name"]);
            grTemp.Hint = Convert.ToString(dr["Hint"]);
            return grTemp;
        }
        private void getGrTrafficList(Byte TypeGroup, ref GroupTraffic[] GrTempList)
        {
            // Expects slot 0 to hold the correct group already. It fills the remaining slots with
            // other groups of type TypeGroup, and borrows from a neighbouring type when there are
            // too few.
            System.Collections.ArrayList objLstAlready = new System.Collections.ArrayList();
            int ij = 0;
            // Seeding the exclusion list with the correct group keeps it from appearing twice.
            // exists compares text, so this byte ID still matches the row's ID object.
            objLstAlready.Add(GrTempList[0].ID);
            DataView dv = dtGroup.DefaultView;
            dv.Sort = "Type";
            dv.RowFilter = "Type = " + TypeGroup;
            int index = 1;
            // With at least as many groups of this type as slots, the other groups number at least
            // Length - 1. Random draws can therefore always fill the slots, and a repeat is
            // redrawn.
            if (dv.Count >= GrTempList.Length)
            {
                //sinh ngau nhien 
                do
                {
                    ij = numRandom.Next(0, dv.Count);
                    if (!(exists(dv[ij].Row["ID"], objLstAlready)))
                    {
                        objLstAlready.Add(dv[ij].Row["ID"]);
                        GrTempList[index] = convertDatarowToGroupTraffic(dv[ij].Row);
                        index++;
                        if (index >= GrTempList.Length)
                            break;
                    }

                } while (true);
            }
            else
            {

                // Too few groups: takes every other group of this type in view order, then tops up
                // from another type.
                foreach (DataRowView drowS in dv)
                {
                    if (Convert.ToInt16(drowS["ID"]) != GrTempList[0].ID)
                    {
                        GrTempList[index] = convertDatarowToGroupTraffic(drowS.Row);
                        index++;
                    }
                }
                if (index < GrTempList.Length)
                {
                    // Steps down from a type at or above tblType.Length and up otherwise. With six
                    // types, type 6 borrows from type 5 and type 2 borrows from type 3.
                    if (TypeGroup >= this.tblType.Length)
                        TypeGroup = Convert.ToByte(TypeGroup - 1);
                    else
                        TypeGroup = Convert.ToByte(TypeGroup + 1);
                    dv = dtGroup.DefaultView;
                    dv.Sort = "Type";
                    dv.RowFilter = "Type = " + TypeGroup;
                    // Takes the first rows of the neighbouring type in view order. Example: type 2
                    // has groups 4 and 9, with 4 correct, so index is 2 after the loop above.
                    // Slots 2 and 3 then get dv[0] and dv[1] of type 3, and that type must have
                    // enough groups.
                    for (int i = index; i < GrTempList.Length; i++)
                    {
                        GrTempList[i] = convertDatarowToGroupTraffic(dv[i - index].Row);
                    }
                }
            }
        }
        //---------------trao doi nhóm-------------------------
        private void shuffleList_Group(ref GroupTraffic[] list)
        {
            // Same swap scheme as shuffleList_BienGT: list.Length swaps of two distinct positions,
            // which needs at least two entries.
            int m, n;
            int count = 0;
            do
            {
                m = numRandom.Next(0, list.Length);
                do
                {
                    n = numRandom.Next(0, list.Length);
                } while (m == n);
                GroupTraffic strTemp = list[m];
                list[m] = list[n];
                list[n] = strTemp;
                count = count + 1;
            }
            while (count < list.Length);
        }
        public GroupTraffic[] BuildGroupChoices(out int AnswerTrue, out ObjTraffic objBienGT)
        {
            AnswerTrue = 0;
            int ij;
            GroupTraffic[] objTbali = new GroupTraffic[4];
            // The random sign decides the correct group. It is also returned so the caller knows
            // which sign the question is about.
            ij = numRandom.Next(0, this.tblBienGT.Length);
            objBienGT = this.tblBienGT[ij];
            GroupTraffic grGT = getGrTraffic(objBienGT.Group);
            objTbali[0] = grGT;
            // Slot 0 is filled before the call because getGrTrafficList reads it as the group to
            // exclude.
            getGrTrafficList(grGT.Type, ref objTbali);
            shuffleList_Group(ref objTbali);
            // After the shuffle, the correct slot is found again by matching the sign's GroupID.
            for (int k = 0; k < objTbali.Length; k++)
            {
                if (objTbali[k].ID == objBienGT.Group)
                {
                    AnswerTrue = k;
                }
            }
            return objTbali;
        }

        public GroupTraffic[] BuildGroupAndObjChoices(out int AnswerTrue, out ObjTraffic[] objBienGTList)
        {
            objBienGTList = new ObjTraffic[2];
            GroupTraffic[] objTbali;
            ObjTraffic objBienGT;
            // Gán biển giao thông
            objTbali = BuildGroupChoices(out AnswerTrue, out objBienGT);
            objBienGTList[0] = objBienGT;
            // Gán biển trùng nhóm 
            DataView dv = dtBienGT.DefaultView;
            dv.Sort = "GroupID";
            // Excluding the first sign's ID means the group must have at least two signs,
            // otherwise dv[0] throws. The filter stays set on dtBienGT.DefaultView.
            dv.RowFilter = "GroupID = " + objBienGT.Group + " AND ID <> " + objBienGT.ID;
            int ij = numRandom.Next(0, dv.Count);
            objBienGT = convertDatarowToObjTraffic(dv[ij].Row);
            objBienGTList[1] = objBienGT;
            return objTbali;
        }
        ObjTraffic getBienGTTraffic(byte IDGroup)
        {
            // Collects the group's signs by growing the array one slot at a time, then returns one
            // of them at random. A group with no sign makes the final index throw.
            ObjTraffic[] objBienGTList = new ObjTraffic[0];
            foreach (ObjTraffic objBienGT in this.tblBienGT)
            {
                if (objBienGT.Group == IDGroup)
                {
                    Array.Resize(ref objBienGTList, objBienGTList.Length + 1);
                    objBienGTList[objBienGTList.Length - 1] = objBienGT;
                }
            }
            int ij = numRandom.Next(0, objBienGTList.Length);
            return objBienGTList[ij];
        }
        public ObjTraffic[] BuildObjChoicesPerGroup(out int AnswerTrue, out GroupTraffic group)
        {
            GroupTraffic[] objGrGT;
            ObjTraffic[] objTbali = new ObjTraffic[4];
            ObjTraffic objBienGT;
            // Reuses the four shuffled groups and their answer. The sign picked for each group
            // keeps that group's position, so objTbali[AnswerTrue] is a sign of the returned
            // group, though not necessarily the sign BuildGroupChoices drew.
            objGrGT = BuildGroupChoices(out AnswerTrue, out objBienGT);
            group = objGrGT[AnswerTrue];
            int k = 0;
            // tim moi nhom 1 bien
            foreach (GroupTraffic grGT in objGrGT)
            {
                objTbali[k] = getBienGTTraffic(grGT.ID);
                k++;
            }
            return objTbali;
        }
        //--------kiểm tra trùng--------
        int RandomGR005()
        {
            // Returns a tblBienGT index whose Image differs from every non-null Image in BienGT
            // and whose Group differs from the Group of every BienGT entry. Empty slots are
            // default structs with Group 0 and a null Image, so a row with Group 0 is rejected
            // while any slot is empty. Example: if BienGT holds signs of groups 3 and 7, a
            // candidate of group 7 is redrawn. BienGT must be non-null, and the loop runs until
            // some row qualifies.
            int k = 0;
            bool check;
            do
            {
                check = false;
                int ij = numRandom.Next(0, this.tblBienGT.Length);
                k = ij;
                for (int i = 0; i < this.BienGT.Length; i++)
                {
                    if ((BienGT[i].Image != null && BienGT[i].Image.Equals(this.tblBienGT[ij].Image)) || BienGT[i].Group == this.tblBienGT[ij].Group)
                    {
                        check = true;
                        break;
                    }
                }
            } while (check);
            return k;
        }
        public ObjTraffic[] PickDistinctRandomObjs()
        {
            // Replacing the array first means earlier results do not constrain this pick.
            BienGT = new ObjTraffic[4];
            for(int j = 0; j < BienGT.Length; j++)
            {
                // Slots are filled left to right, and each new pick is checked against the slots
                // already filled. The result is four signs from four different groups with four
                // different images.
                int k = RandomGR005();
                BienGT[j] = this.tblBienGT[k];
            }
            return BienGT;
        }
        private ObjTraffic[] TypeGroup(byte Group, byte Type, bool ND, string FuntionName)
        {
            // Collects the sign rows that pass a filter. A non-zero Type selects the type path,
            // and a zero Type selects the Group path. ND rejects names already collected. The
            // names ND001, ND003, ND004 and ND006 also require a non-blank Description that has
            // not been collected yet. Only the list of the path taken is returned.
            ObjTraffic[] objBienGTList = new ObjTraffic[0];
            ObjTraffic[] objGrGT = new ObjTraffic[0];
            for (int i = 0; i < dtBienGT.Rows.Count; i++)
            {
                bool check = true;
                if (Type != 0)
                {
                    // On this path Type is never compared, so every sign row is considered.
                    if (FuntionName == "ND007")
                    {
                        if (ND)
                        {
                            for (int l = 0; l < objBienGTList.Length; l++)
                            {
                                if (objBienGTList[l].Name.Equals(dtBienGT.Rows[i]["Name"]))
                                {
                                    check = false;
                                    break;
                                }
                            }
                        }
                        // A blank description is left out even when the list is still empty.
                        if (dtBienGT.Rows[i]["Description"].ToString().Trim() == "") check = false;
                        // Rejects a description already collected. When two rows share the same
                        // Description text, only the first in table order is kept.
                        for (int k = 0; k < objBienGTList.Length; k++)
                        {
                            if (objBienGTList[k].Description.Equals(dtBienGT.Rows[i]["Description"]) || dtBienGT.Rows[i]["Description"] == null || dtBienGT.Rows[i]["Description"].ToString().Trim() == "")
                            {
                                check = false;
                                break;
                            }
                        }
                        if (check)
                        {
                            Array.Resize(ref objBienGTList, objBienGTList.Length + 1);
                            objBienGTList[objBienGTList.Length - 1].ID = Convert.ToInt16(dtBienGT.Rows[i]["ID"]);
                            objBienGTList[objBienGTList.Length - 1].Type = Convert.ToByte(dtBienGT.Rows[i]["Type"]);
                            objBienGTList[objBienGTList.Length - 1].Group = Convert.ToByte(dtBienGT.Rows[i]["GroupID"]);
                            objBienGTList[objBienGTList.Length - 1].Image = Convert.ToString(dtBienGT.Rows[i]["Images"]);
                            objBienGTList[objBienGTList.Length - 1].Name = Convert.ToString(dtBienGT.Rows[i]["Name"]);
                            objBienGTList[objBienGTList.Length - 1].Ban_Action = Convert.ToString(dtBienGT.Rows[i]["Ban_Action"]);
                            objBienGTList[objBienGTList.Length - 1].Allow_Action = Convert.ToString(dtBienGT.Rows[i]["Allow_Action"]);
                            objBienGTList[objBienGTList.Length - 1].Warn_Action = Convert.ToString(dtBienGT.Rows[i]["Warn_Action"]);
                            objBienGTList[objBienGTList.Length - 1].Description = Convert.ToString(dtBienGT.Rows[i]["Description"]);
                        }
                    }
                    else if (Type == byte.Parse(dtBienGT.Rows[i]["Type"].ToString()))
                    {
                        // On the type path, ND keeps only the first row of each Name.
                        if (ND)
                        {
                            for (int j = 0; j < objBienGTList.Length; j++)
                            {
                                if (objBienGTList[j].Name.Equals(dtBienGT.Rows[i]["Name"]))
                                {
                                    check = false;
                                    break;
                                }
                            }
                        }
                        // The description rule applies only to these four names. ND002, ND005 and
                        // GR004 skip it, so rows with a blank Description still qualify for them.
                        if (FuntionName == "ND001" || FuntionName == "ND004" || FuntionName == "ND003" || FuntionName == "ND006")
                        {
                            if (dtBienGT.Rows[i]["Description"].ToString().Trim() == "") check = false;
                            for (int l = 0; l < objBienGTList.Length; l++)
                            {
                                if (objBienGTList[l].Description.Equals(dtBienGT.Rows[i]["Description"]) || dtBienGT.Rows[i]["Description"] == null || dtBienGT.Rows[i]["Description"].ToString().Trim() == "")
                                {
                                    check = false;
                                    break;
                                }
                            }
                        }
                        if (check)
                        {
                            Array.Resize(ref objBienGTList, objBienGTList.Length + 1);
                            objBienGTList[objBienGTList.Length - 1].ID = Convert.ToInt16(dtBienGT.Rows[i]["ID"]);
                            objBienGTList[objBienGTList.Length - 1].Type = Convert.ToByte(dtBienGT.Rows[i]["Type"]);
                            objBienGTList[objBienGTList.Length - 1].Group = Convert.ToByte(dtBienGT.Rows[i]["GroupID"]);
                            objBienGTList[objBienGTList.Length - 1].Image = Convert.ToString(dtBienGT.Rows[i]["Images"]);
                            objBienGTList[objBienGTList.Length - 1].Name = Convert.ToString(dtBienGT.Rows[i]["Name"]);
                            objBienGTList[objBienGTList.Length - 1].Ban_Action = Convert.ToString(dtBienGT.Rows[i]["Ban_Action"]);
                            objBienGTList[objBienGTList.Length - 1].Allow_Action = Convert.ToString(dtBienGT.Rows[i]["Allow_Action"]);
                            objBienGTList[objBienGTList.Length - 1].Warn_Action = Convert.ToString(dtBienGT.Rows[i]["Warn_Action"]);
                            objBienGTList[objBienGTList.Length - 1].Description = Convert.ToString(dtBienGT.Rows[i]["Description"]);
                        }
                    }
                }
                else
                {
                    // A Group of 0 matches no row here, so calling with both Type and Group at 0
                    // returns an empty array.
                    if (Group != 0 && Group == byte.Parse(dtBienGT.Rows[i]["GroupID"].ToString()))
                    {
                        if (ND)
                        {
                            for (int j = 0; j < objGrGT.Length; j++)
                            {
                                if (objGrGT[j].Name.Equals(dtBienGT.Rows[i]["Name"]))
                                {
                                    check = false;
                                    break;
                                }
                            }
                        }
                        // Same description rule as on the type path, applied to the group list.
                        if (FuntionName == "ND001" || FuntionName == "ND004" || FuntionName == "ND003" || FuntionName == "ND006")
                        {
                            if (dtBienGT.Rows[i]["Description"].ToString().Trim() == "") check = false;
                            for (int j = 0; j < objGrGT.Length; j++)
                            {
                                if (objGrGT[j].Description.Equals(dtBienGT.Rows[i]["Description"]) || dtBienGT.Rows[i]["Description"] == null || dtBienGT.Rows[i]["Description"].ToString().Trim() == "")
                                {
                                    check = false;
                                    break;
                                }
                            }
                        }
                        if (check)
                        {
                            Array.Resize(ref objGrGT, objGrGT.Length + 1);
                            objGrGT[objGrGT.Length - 1].ID = Convert.ToInt16(dtBienGT.Rows[i]["ID"]);
                            objGrGT[objGrGT.Length - 1].Type = Convert.ToByte(dtBienGT.Rows[i]["Type"]);
                            objGrGT[objGrGT.Length - 1].Group = Convert.ToByte(dtBienGT.Rows[i]["GroupID"]);
                            objGrGT[objGrGT.Length - 1].Image = Convert.ToString(dtBienGT.Rows[i]["Images"]);
                            objGrGT[objGrGT.Length - 1].Name = Convert.ToString(dtBienGT.Rows[i]["Name"]);
                            objGrGT[objGrGT.Length - 1].Ban_Action = Convert.ToString(dtBienGT.Rows[i]["Ban_Action"]);
                            objGrGT[objGrGT.Length - 1].Allow_Action = Convert.ToString(dtBienGT.Rows[i]["Allow_Action"]);
                            objGrGT[objGrGT.Length - 1].Warn_Action = Convert.ToString(dtBienGT.Rows[i]["Warn_Action"]);
                            objGrGT[objGrGT.Length - 1].Description = Convert.ToString(dtBienGT.Rows[i]["Description"]);
                        }
                    }
                }
            }
            if (Type != 0)
            {
                return objBienGTList;
            }
            else
            {
                return objGrGT;
            }
        }
        private ObjTraffic[] DeleteTypeGroup(ObjTraffic[] TypeGroup, int index)
        {
            // Returns a new array without the entry at index and leaves the caller's array
            // unchanged. Example: {A, B, C, D} with index 1 gives {A, C, D}. An empty input asks
            // for a negative length, which throws.
            ObjTraffic[] aBienGTList = new ObjTraffic[TypeGroup.Length - 1];
            int s = 0;
            for (int k = 0; k < TypeGroup.Length; k++)
            {
                if (k != index)
                {
                    aBienGTList[s] = TypeGroup[k];
                    s++;
                }
            }
            return aBienGTList;
        }
        public ObjTraffic[] PickObjChoicesFromTypeGroup()
        {
            BienGT = new ObjTraffic[4];
            ObjTraffic[] aBienGTList = new ObjTraffic[0];
            // Next(2, 19) yields a group from 2 to 18, since its upper bound is exclusive.
            byte Group = byte.Parse(numRandom.Next(2, 19).ToString());
            // Type 0 with GR004 applies no name or description rule, so this is every sign of the
            // group.
            aBienGTList = TypeGroup(Group, 0, false, "GR004");
            int j;
            // Draws three signs without repeats by removing each one after it is picked. The group
            // needs at least three signs, because there is no retry.
            for (int i = 0; i < 3; i++)
            {
                j = numRandom.Next(0, aBienGTList.Length);
                BienGT[i] = aBienGTList[j];
                aBienGTList = DeleteTypeGroup(aBienGTList, j);
            }
            j = numRandom.Next(0, aBienGTList.Length);
            // RandomGR005 reads the three slots just filled, so the fourth sign comes from another
            // group and has another image.
            BienGT[3] = this.tblBienGT[RandomGR005()];
            // Changes only the copy stored in BienGT, because ObjTraffic is a struct and tblBienGT
            // keeps its ID. The odd sign is the one with ID 0.
            BienGT[3].ID = 0;
            return BienGT;
        }
        private ObjTraffic[] ND00(bool kt, bool ND, string FuntionName)
        {
            BienGT = new ObjTraffic[4];
            ObjTraffic[] aBienGTList = new ObjTraffic[0];
            byte Group;
            byte Type;
            int j;
            // kt chooses a random group from 1 to 18, otherwise a random type from 1 to 6. Either
            // way, the draw repeats until TypeGroup returns at least four rows, so some choice
            // must qualify for the loop to end.
            if (kt)
            {
                do
                {
                    int ngnhien = numRandom.Next(1, 19);
                    Group = byte.Parse(ngnhien.ToString());
                    aBienGTList = TypeGroup(Group, 0, ND, FuntionName);
                } while (aBienGTList.Length < 4);
            }
            else
            {
                do
                {
                    Type = byte.Parse(numRandom.Next(1, 7).ToString());
                    aBienGTList = TypeGroup(0, Type, ND, FuntionName);
                } while (aBienGTList.Length < 4);
            }
            // Takes four different rows at random by removing each one after it is chosen.
            for (int i = 0; i < BienGT.Length; i++)
            {
                j = numRandom.Next(0, aBienGTList.Length);
                BienGT[i] = aBienGTList[j];
                aBienGTList = DeleteTypeGroup(aBienGTList, j);
            }
            return BienGT;
        }
        /// <summary>
        /// Group path, with a non-blank, non-repeating Description required.
        /// </summary>
        public ObjTraffic[] PickGroupChoicesByDescription()
        {
            return ND00(true, false, "ND001");
        }
        /// <summary>
        /// Group path with unique names and no description rule.
        /// </summary>
        public ObjTraffic[] PickTypeChoicesNamedUnique()
        {
            return ND00(true, true, "ND002");
        }
        /// <summary>
        /// Group path with the same description rule as ND001.
        /// </summary>
        public ObjTraffic[] PickTypeChoicesByDescription()
        {
            return ND00(true, false, "ND003");
        }
        /// <summary>
        /// Type path with the description rule.
        /// </summary>
        public ObjTraffic[] PickChoicesOfTypeByDescription()
        {
            return ND00(false, false, "ND004");
        }
        /// <summary>
        /// Type path with unique names and no description rule.
        /// </summary>
        public ObjTraffic[] PickGroupChoicesNamedUnique()
        {
            return ND00(false, true, "ND005");
        }
        /// <summary>
        /// Type path with the description rule, the same filter as ND004.
        /// </summary>
        public ObjTraffic[] PickGroupChoicesDescribed()
        {
            return ND00(false, false, "ND006");
        }
        /// <summary>
        /// Matches rows of any type that have a non-blank, non-repeating Description.
        /// </summary>
        public ObjTraffic[] PickGroupChoicesWithoutDescription()
        {
            return ND00(false, false, "ND007");
        }
        private ObjTraffic[] GetGroup(byte Type, string Action)
        {
            // Action is used as a column name of dtBienGT, so it must name an existing column.
            // Rows are kept when that column is non-blank, and a non-zero Type also restricts them
            // to that type. Duplicates are not filtered.
            ObjTraffic[] objBienGTList = new ObjTraffic[0];
            for (int i = 0; i < dtBienGT.Rows.Count; i++)
            {
                if (Type != 0)
                {
                    if (Convert.ToByte(dtBienGT.Rows[i]["Type"]) == Type)
                    {
                        if (dtBienGT.Rows[i][Action].ToString().Trim() != "")
                        {

                            Array.Resize(ref objBienGTList, objBienGTList.Length + 1);
                            objBienGTList[objBienGTList.Length - 1].ID = Convert.ToInt16(dtBienGT.Rows[i]["ID"]);
                            objBienGTList[objBienGTList.Length - 1].Type = Convert.ToByte(dtBienGT.Rows[i]["Type"]);
                            objBienGTList[objBienGTList.Length - 1].Group = Convert.ToByte(dtBienGT.Rows[i]["GroupID"]);
                            objBienGTList[objBienGTList.Length - 1].Image = Convert.ToString(dtBienGT.Rows[i]["Images"]);
                            objBienGTList[objBienGTList.Length - 1].Name = Convert.ToString(dtBienGT.Rows[i]["Name"]);
                            objBienGTList[objBienGTList.Length - 1].Ban_Action = Convert.ToString(dtBienGT.Rows[i]["Ban_Action"]);
                            objBienGTList[objBienGTList.Length - 1].Allow_Action = Convert.ToString(dtBienGT.Rows[i]["Allow_Action"]);
                            objBienGTList[objBienGTList.Length - 1].Warn_Action = Convert.ToString(dtBienGT.Rows[i]["Warn_Action"]);
                            objBienGTList[objBienGTList.Length - 1].Description = Convert.ToString(dtBienGT.Rows[i]["Description"]);
                        }
                    }
                }
                else
                {
                    if (dtBienGT.Rows[i][Action].ToString().Trim() != "")
                    {
                        Array.Resize(ref objBienGTList, objBienGTList.Length + 1);
                        objBienGTList[objBienGTList.Length - 1].ID = Convert.ToInt16(dtBienGT.Rows[i]["ID"]);
                        objBienGTList[objBienGTList.Length - 1].Type = Convert.ToByte(dtBienGT.Rows[i]["Type"]);
                        objBienGTList[objBienGTList.Length - 1].Group = Convert.ToByte(dtBienGT.Rows[i]["GroupID"]);
                        objBienGTList[objBienGTList.Length - 1].Image = Convert.ToString(dtBienGT.Rows[i]["Images"]);
                        objBienGTList[objBienGTList.Length - 1].Name = Convert.ToString(dtBienGT.Rows[i]["Name"]);
                        objBienGTList[objBienGTList.Length - 1].Ban_Action = Convert.ToString(dtBienGT.Rows[i]["Ban_Action"]);
                        objBienGTList[objBienGTList.Length - 1].Allow_Action = Convert.ToString(dtBienGT.Rows[i]["Allow_Action"]);
                        objBienGTList[objBienGTList.Length - 1].Warn_Action = Convert.ToString(dtBienGT.Rows[i]["Warn_Action"]);
                        objBienGTList[objBienGTList.Length - 1].Description = Convert.ToString(dtBienGT.Rows[i]["Description"]);
                    }
                }
            }
            return objBienGTList;
        }
        private ObjTraffic[] HD00(byte Type, string Action, bool kt)
        {
            BienGT = new ObjTraffic[4];
            ObjTraffic[] aBienGTList = new ObjTraffic[0];
            // With kt false, Type is ignored and every type qualifies.
            if (kt)
            {
                aBienGTList = GetGroup(Type, Action);
            }
            else
            {
                aBienGTList = GetGroup(0, Action);
            }
            // Draws four different rows without retry, so at least four rows must carry text in
            // the Action column.
            for (int i = 0; i < BienGT.Length; i++)
            {
                int j = numRandom.Next(0, aBienGTList.Length);
                BienGT[i] = aBienGTList[j];
                aBienGTList = DeleteTypeGroup(aBienGTList, j);
            }
            return BienGT;
        }
        public ObjTraffic[] PickBanActionChoices()
        {
            // Ban_Action text among signs of Type 1.
            return HD00(1, "Ban_Action", true);
        }
        public ObjTraffic[] PickAllowActionChoices()
        {
            // Allow_Action text among signs of Type 3.
            return HD00(3, "Allow_Action", true);
        }
        public ObjTraffic[] PickWarnActionChoices()
        {
            // Warn_Action text among signs of Type 2.
            return HD00(2, "Warn_Action", true);
        }
        public ObjTraffic[] PickBanActionsAnyType()
        {
            // These three take their column from any type.
            return HD00(0, "Ban_Action", false);
        }
        public ObjTraffic[] PickWarnActionsAnyType()
        {
            return HD00(0, "Warn_Action", false);
        }
        public ObjTraffic[] PickAllowActionsAnyType()
        {
            return HD00(0, "Allow_Action", false);
        }
        private ObjTraffic[] getBienGTList()
        {
            // Keeps signs with either Ban_Action or Allow_Action text, so each kept sign offers at
            // least one action to ask about.
            ObjTraffic[] objBienGTList = new ObjTraffic[0];
            foreach (ObjTraffic objBienGT in this.tblBienGT)
            {
                if (objBienGT.Ban_Action.Trim() != "" || objBienGT.Allow_Action.Trim() != "")
                {
                    Array.Resize(ref objBienGTList, objBienGTList.Length + 1);
                    objBienGTList[objBienGTList.Length - 1] = objBienGT;
                }
            }
            return objBienGTList;
        }
        public ObjTraffic PickRandomActionAndAnswer(out int AnswerTrue, out string strHanhDong)
        {
            ObjTraffic objBienGT;
            ObjTraffic[] objTbali = getBienGTList();
            string[] a;
            //random câu hỏi
            int ij = numRandom.Next(0, objTbali.Length);
            // An empty list makes this index throw.
            objBienGT = objTbali[ij];
            //random đáp án
            if (objBienGT.Allow_Action.Trim() == "")
            {
                // Without Allow_Action text, only the Ban_Action text can be shown, and AnswerTrue
                // 0 marks it as the ban action.
                strHanhDong = objBienGT.Ban_Action;
                AnswerTrue = 0;
            }
            else if (objBienGT.Ban_Action.Trim() == "") {
                // Without Ban_Action text, the Allow_Action text is shown, and AnswerTrue 1 marks
                // it as the allow action.
                strHanhDong = objBienGT.Allow_Action;
                AnswerTrue = 1;
            }
            else
            {
                // With both texts present, one is chosen at random, and AnswerTrue is its position
                // in a. An ij of 1, for example, returns the Allow_Action text with AnswerTrue 1.
                a = new string[2] { objBienGT.Ban_Action, objBienGT.Allow_Action };
                ij = numRandom.Next(0, 2);
                AnswerTrue = ij;
                strHanhDong = a[ij];
            }
            return objBienGT;
        }
    }
}
