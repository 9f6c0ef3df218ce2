/*
 * Generates number sequences and number pairs, and for a given puzzle builds a four-entry choice
 * list that mixes the true answer with generated wrong values, plus a hint text. For sequences,
 * getAnswerFalse picks the blanked terms through getArrVtDA and passes them to getMathFalseI,
 * which switches on a function code and draws distractors from the sequence builders below or from
 * their counterparts. For pairs, getMathFalseII keeps random values that fail the pair's relation,
 * sometimes through NextXtoY and the FOR builders. All randomness comes from one shared Random,
 * the pair builders leave their last pair in x and y, and both answer builders end with getGoiY.
 */
using System;
using System.Collections;

namespace IQ_GT_Library
{
    public class clsMathFalse
    {
        /// <summary>
        /// Single source for every random draw in the class, so all sequences, pairs and answer
        /// lists from one instance come from the same stream.
        /// </summary>
        private Random numRandom = new Random();
        private ArrayList ds = new ArrayList();
        /// <summary>
        /// Hold the most recent pair made by a FOR or PRR builder. Each builder overwrites both
        /// before returning them in its list, so they only reflect the last such call, including
        /// calls made inside NextXtoY or PRR06 and PRR07.
        /// </summary>
        int x, y;
        /// <summary>
        /// Fixed 11-entry table that SPS06 reads in order from a random starting index; the order
        /// of the entries is the sequence itself, so changing it changes every SPS06 result.
        /// </summary>
        int[] Alphabet = {3,7,4,9,2,0,1,10,5,6,8};
        public clsMathFalse()
        {
 
        }

          #region tạo đáp án cho ban chuoi

        /// <summary>
        /// Returns true when any item's text equals the text of so. Comparing ToString output lets
        /// the same check serve int entries and "a,b" pair strings, and an int 7 matches a stored
        /// "7". A null item or a null so throws on the ToString call.
        /// </summary>
        private bool checkExists(ArrayList dsFalse, object so)
        {
            foreach (object d in dsFalse)
            {
                if (d.ToString().Equals(so.ToString()))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Shuffles the list in place by performing Count swaps, each between two different
        /// randomly chosen positions, and returns the same instance. Callers reassign the result,
        /// but the argument has already been changed by then. Lists of two or fewer items come back
        /// untouched.
        /// </summary>
        public ArrayList getLandList(ArrayList ds)
        {
            // With a single item the do-while below could never find a second distinct index and
            // would spin forever; the guard skips two-item lists as well.
            if (ds.Count > 2)
            {
                object soTam;
                int vt,vt2;
                for (int i = 0; i < ds.Count; i++)
                {
                    vt = numRandom.Next(0, ds.Count);
                    // Rerolls until the second index differs, so every pass really exchanges two
                    // entries; with four items, vt 1 and vt2 3 swap the second and fourth entries.
                    do
                    {
                        vt2 = numRandom.Next(0, ds.Count);
                    } while (vt2 == vt);

                    soTam = ds[vt];
                    ds[vt] = ds[vt2];
                    ds[vt2] = soTam;
                }
            }
            return ds;
        }

        /// <summary>
        /// Returns soPT distinct values drawn from 1 to gtA inclusive, in draw order, or null when
        /// gtA is below 5; the null lets the FLS01 branch fall back to its decreasing-run
        /// distractors. With gtA 7 and soPT 3 a result could be 3, 7, 1, so gtA itself may be
        /// picked.
        /// </summary>
        private ArrayList getListLessThanA(int gtA, int soPT)
        {
            int[] dsNgAu = new int[soPT];
            ArrayList dsNgauNhien = new ArrayList();
            int numRan;
            int soPhTuHT = 0;

            // The lower bound leaves at least five candidates for three distinct values; soPT
            // larger than gtA could never be satisfied by the loop below.
            if (gtA >= 5)
            {
                do
                {
                    bool dungChung = false;
                    numRan = numRandom.Next(1, gtA + 1);

                    // Scans only the filled prefix of the array; slots past soPhTuHT still hold
                    // zeros, which the draw range never produces anyway.
                    for (int j = 0; j < soPhTuHT; j++)
                        if (dsNgAu[j] == numRan)
                            dungChung = true;

                    if (!dungChung)
                    {
                        soPhTuHT++;
                        // The counter is bumped first, so the new value lands at the index equal
                        // to the old count.
                        dsNgAu[soPhTuHT - 1] = numRan;
                    }
                }
                while (soPhTuHT < soPT);
            }
            else
                return null;
            dsNgauNhien.AddRange(dsNgAu);
            return dsNgauNhien;
        }

        /// <summary>
        /// Mirror of getListLessThanA: soPT distinct values from gtA up to 99, or null when gtA is
        /// above 90, which sends the FLS02 branch to its increasing-run distractors. gtA 85 with
        /// soPT 3 might give 91, 85, 97.
        /// </summary>
        private ArrayList getListGreaterThanA(int gtA, int soPT)
        {
            int[] dsNgAu = new int[soPT];
            ArrayList dsNgauNhien = new ArrayList();
            int numRan;
            int soPhTuHT = 0;

            if (gtA <= 90)
            {
                do
                {
                    bool dungChung = false;
                    // Next excludes 100, so draws run from gtA to 99 inclusive and gtA itself can
                    // appear.
                    numRan = numRandom.Next(gtA, 100);

                    for (int j = 0; j < soPhTuHT; j++)
                        if (dsNgAu[j] == numRan)
                            dungChung = true;

                    if (!dungChung)
                    {
                        soPhTuHT++;
                        dsNgAu[soPhTuHT - 1] = numRan;
                    }
                }
                while (soPhTuHT < soPT);
            }
            else
                return null;
            dsNgauNhien.AddRange(dsNgAu);
            return dsNgauNhien;
        }

        /// <summary>
        /// Collects numdigits distinct values from 2 to 99 that are not perfect squares, the
        /// counterpart of FLS10. Repeated draws are skipped rather than counted, so the loop ends
        /// only when exactly numdigits values have been kept.
        /// </summary>
        private ArrayList inverse_FLS10(int numdigits)
        {
            ArrayList dsPhuTu = new ArrayList();

            while (true)
            {
                int numRan = numRandom.Next(2, 100);
                if (!IsPerfectSquare(numRan))
                {
                    if (!checkExists(dsPhuTu, numRan))
                        dsPhuTu.Add(numRan);

                    // The count is checked only after a non-square draw, which is the only time
                    // the list can grow.
                    if (dsPhuTu.Count == numdigits)
                        break;
                }
            }
            return dsPhuTu;
        }

        /// <summary>
        /// Distinct values from 0 to 999 that are not multiples of 10, the counterpart of FLS12; a
        /// duplicate or a multiple of 10 is simply redrawn.
        /// </summary>
        private ArrayList inverse_FLS12(int numdigits)
        {
            ArrayList dsPhuTu = new ArrayList();
            int numRan;

            for (int i = 0; i < numdigits; i++)
            {
                do
                {
                    // Next(1000) covers 0 to 999; 0 is rejected by the modulo test along with
                    // every other multiple of 10.
                    numRan = numRandom.Next(1000);
                } while (numRan % 10 == 0 || checkExists(dsPhuTu, numRan));

                dsPhuTu.Add(numRan);
            }
            return dsPhuTu;
        }

        /// <summary>
        /// Distinct values from 0 to 99 not divisible by 4, the counterpart of FLS13; 0 is rejected
        /// because 0 % 4 is 0.
        /// </summary>
        private ArrayList inverse_FLS13(int numdigits)
        {
            ArrayList dsPhuTu = new ArrayList();
            int numRan;

            for (int i = 0; i < numdigits; i++)
            {
                do
                {
                    numRan = numRandom.Next(100);
                } while (numRan % 4 == 0 || checkExists(dsPhuTu, numRan));

                dsPhuTu.Add(numRan);
            }
            return dsPhuTu;
        }

        /// <summary>
        /// Distinct values from 0 to 99 not divisible by 5, the counterpart of FLS14; 75 values
        /// qualify, far more than the three callers ask for.
        /// </summary>
        private ArrayList inverse_FLS14(int numdigits)
        {
            ArrayList dsPhuTu = new ArrayList();
            int numRan;

            for (int i = 0; i < numdigits; i++)
            {
                do
                {
                    numRan = numRandom.Next(100);
                } while (numRan % 5 == 0 || checkExists(dsPhuTu, numRan));

                dsPhuTu.Add(numRan);
            }
            return dsPhuTu;
        }

        /// <summary>
        /// Distinct values from 0 to 99 whose difference from numTrue is not a multiple of 5, so
        /// none shares numTrue's remainder mod 5. With numTrue 12, draws such as 2, 7 or 17 are
        /// rejected while 13 or 40 are kept.
        /// </summary>
        private ArrayList inverse_FLS15(int numTrue, int numdigits)
        {
            ArrayList dsPhuTu = new ArrayList();

            int numRan;

            for (int i = 0; i < numdigits; i++)
            {
                do
                {
                    numRan = numRandom.Next(100);
                } while ((numRan - numTrue) % 5 == 0 || checkExists(dsPhuTu, numRan));

                dsPhuTu.Add(numRan);
            }
            return dsPhuTu;
        }

        /// <summary>
        /// Builds distractors close to the true value or values using a single step of 1 or 2. With
        /// one true value it lays out an evenly spaced run of soPT numbers that contains it; with
        /// two it random-walks both coordinates and returns four "a,b" strings, shuffled, one of
        /// which is the true pair.
        /// </summary>
        private ArrayList NextOneTwoNUnit(object[] gtTrue, int soPT)
        {
            ArrayList dsPhuTu = new ArrayList();
            // Next(1, 3) yields 1 or 2, and this same step is used for every move made in this
            // call.
            int khoangCach = numRandom.Next(1, 3);
            int gt, dem;
            // Sets how many run members sit below the true value: numRan-1 values are placed under
            // it before the run continues upward.
            int numRan = numRandom.Next(1, soPT + 1);
            // Any array longer than one is treated as a pair, and only its first two entries are
            // read.
            int demPhanTu = gtTrue.Length == 1 ? 1 : 2;

            switch (demPhanTu)
            {
                case 1:
                    gt = Convert.ToInt32(gtTrue[0]);
                    // Steps down from the true value, stopping early rather than producing zero or
                    // negatives, so a small true value yields fewer lower entries and more upper
                    // ones. True 7, step 2, numRan 3 adds 5 and then 3.
                    for (dem = numRan - 1; dem >= 1; dem--)
                    {
                        gt = gt - khoangCach;
                        if (gt <= 0)
                            break;
                        dsPhuTu.Add(gt);
                    }
                    gt = Convert.ToInt32(gtTrue[0]);
                    dsPhuTu.Add(gt);
                    // Fills the remainder upward from the true value; continuing the example with
                    // soPT 4, the list 5, 3, 7, 9 is sorted to 3, 5, 7, 9.
                    while (dsPhuTu.Count < soPT)
                    {
                        gt = gt + khoangCach;
                        dsPhuTu.Add(gt);
                    }
                    dsPhuTu.Sort();
                    break;
                case 2:
                    int gtA;
                    // Decided once per call: when 1, a mirrored pair such as "21,9" may be added
                    // next to "9,21".
                    int batSo = numRandom.Next(0, 2) == 0 ? 1 : 0;
                    gtA = Convert.ToInt32(gtTrue[0]);
                    int gtB = Convert.ToInt32(gtTrue[1]);
                    // The true pair goes in first so the duplicate check below keeps every
                    // generated pair different from it.
                    dsPhuTu.Add(gtA +","+gtB);

                    while (true)
                    {
                        string str = "";
                        // Each coordinate moves up with probability one in three and down
                        // otherwise; the moves accumulate, so the pair drifts further from the
                        // true one each iteration. True 10,20 with step 1 might give 9,21 and then
                        // 8,20.
                        bool batCongA = numRandom.Next(0, 3) == 1 ? true : false;
                        bool batCongB = numRandom.Next(0, 3) == 1 ? true : false;

                        gtA = batCongA ? gtA + khoangCach : gtA - khoangCach;
                        gtB = batCongB ? gtB + khoangCach : gtB - khoangCach;
                        str = gtA + "," + gtB;

                        // A pair already present, including the true pair, is skipped and another
                        // walk step is taken from the new position.
                        if (!checkExists(dsPhuTu, str))
                        {
                            dsPhuTu.Add(str);
                            // A mirrored pair is added only while fewer than four entries exist,
                            // so the list can never pass four.
                            if (dsPhuTu.Count < 4)
                                if (batSo.Equals(1) && !checkExists(dsPhuTu, gtB + "," + gtA))
                                {
                                    dsPhuTu.Add(gtB + "," + gtA);
                                }
                            if (dsPhuTu.Count >= 4)
                                break;
                        }
                    }
                    // Shuffling moves the true pair out of first place; soPT is not consulted in
                    // this branch, which yields four entries.
                    dsPhuTu = getLandList(dsPhuTu);
                    break;
            }
            return dsPhuTu;
        }

        /// <summary>
        /// Chooses which indexes of the true sequence are blanked: type 1 blanks the last term,
        /// type 2 the last two, and any other type two random indexes in ascending order. For a
        /// six-term sequence the default case might give 2 and 4.
        /// </summary>
        private int[] getArrVtDA(int quesType, ArrayList dsTrue)
        {
            int[] vtDA = null;
            int num, num2;
            switch (quesType)
            {
                case 1:
                    vtDA = new int[] { dsTrue.Count - 1 };
                    break;
                case 2:
                    vtDA = new int[] { dsTrue.Count - 2, dsTrue.Count - 1 };
                    break;

                default:
                    // num stays below Count-1 so that at least one index remains above it for
                    // num2; with Count 6, num is 0 to 4 and num2 is num+1 to 5.
                    num = numRandom.Next(0, dsTrue.Count - 1);
                    num2 = numRandom.Next(num+1, dsTrue.Count);
                    vtDA = new int[] { num, num2 };
                break;
            }
            return vtDA;
        }

        /// <summary>
        /// Entry point for sequence questions: picks the blanked positions, returns them through
        /// vtDA so the caller knows which terms to hide, and builds four choices; strGoiY receives
        /// the hint for the same code.
        /// </summary>
        public ArrayList getAnswerFalse(ArrayList dsTrue, int quesType, ref int[] vtDA, string strFuntionName, ref string strGoiY)
        {
            vtDA = getArrVtDA(quesType, dsTrue);
            return getMathFalseI(dsTrue, vtDA, 4, quesType, strFuntionName, ref strGoiY);
        }

        /// <summary>
        /// Builds the choice list for a sequence whose blanks are at vtDA. One-blank questions
        /// yield plain values and two-blank questions yield "a,b" strings; the true answer is one
        /// of the entries either way. A code missing from the switch returns an empty list, still
        /// with its hint.
        /// </summary>
        public ArrayList getMathFalseI(ArrayList MathTrue, int[] vtDA, int soPT, int quesType, string strFuntionName, ref string strGoiY)
        {
            ArrayList dsMa_False = new ArrayList();
            bool batlan;
            // dsGTT gathers the true values at the blanked positions, in the same order as vtDA.
            object[] dsGTT = new object[vtDA.Length];
            for (int i = 0; i < vtDA.Length; i++)
            {
                dsGTT[i] = MathTrue[vtDA[i]];
            }

            // One coin flip shared by every branch: true shuffles the finished list, false leaves
            // it sorted, or in build order for the pair lists.
            batlan = numRandom.Next(0, 2) == 0 ? true : false;
            
            switch (strFuntionName)
            {
                #region day so
                case "FOS01":
                case "FOS02":
                case "FOS03":
                case "FOS04":
                case "FOS05":
                case "FOS06":
                case "FOS07":
                case "FOS08":
                case "FOS09":
                case "FOS10":
                case "FOS11":
                case "SLS01":
                case "SLS02":
                case "SLS03":
                case "SLS04":
                case "SLS05":
                case "SLS06":
                case "FLS05":
                case "FLS06":
                case "SPS03":
                case "SPS04":
                case "SPS05":
                case "SPS06":
                case "SLS07":
                case "SLS08":
                    // These codes all receive near-miss values around the true answer or answers,
                    // built by the run and random-walk logic of NextOneTwoNUnit.
                    dsMa_False = NextOneTwoNUnit(dsGTT, soPT);
                    break;
                #endregion
                #region FLS
                case "FLS01":
                    // Type 1 has one blank and any other type has two, which matches how
                    // getArrVtDA sizes vtDA.
                    int gttM = quesType == 1 ? 1 : 2;
                    switch (gttM)
                    {
                        case 1:
                            // Picks, one or two, between a decreasing run from the second-to-last
                            // term and random values not above that term.
                            int kieu = numRandom.Next(1, 3);
                            switch (kieu)
                            {
                                case 1:
                                    // FLS02 returns its start followed by two smaller values, so
                                    // the second-to-last term itself is among the choices; terms
                                    // ending 30, 35 might give 35, 30, 24, 21, sorted to 21, 24,
                                    // 30, 35.
                                    dsMa_False = FLS02(Convert.ToInt32(MathTrue[MathTrue.Count - 2]), 3);
                                    dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                                    dsMa_False.Sort();
                                    if (batlan)
                                        dsMa_False = getLandList(dsMa_False);
                                    break;
                                case 2:
                                    dsMa_False = getListLessThanA(Convert.ToInt32(MathTrue[MathTrue.Count - 2]), 3);
                                    // getListLessThanA returns null when the second-to-last term
                                    // is below 5; control then jumps to the decreasing-run style
                                    // instead.
                                    if (dsMa_False == null)
                                        goto case 1;
                                    dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                                    dsMa_False.Sort();
                                    if (batlan)
                                        dsMa_False = getLandList(dsMa_False);
                                    break;
                            }
                            break;
                        case 2:
                            // Two-blank variant: each blank gets its own decreasing run, and the
                            // two runs are zipped position by position into three pairs.
                            ArrayList dsFalseD = null, dsFalseC = null;
                            int gttB = Convert.ToInt32(dsGTT[0]);
                            int gttD = Convert.ToInt32(dsGTT[1]);

                            // A run normally starts from the term before the blank; a blank at
                            // index 0 has no predecessor, so its own true value is used as the
                            // start.
                            dsFalseD = vtDA[0] == 0 ? FLS02(Convert.ToInt32(MathTrue[vtDA[0]]), 3) : FLS02(Convert.ToInt32(MathTrue[vtDA[0] - 1]), 3);
                            // Starts from the term before the second blank, which is the first
                            // blank's true value when the blanks are adjacent.
                            dsFalseC = FLS02(Convert.ToInt32(MathTrue[vtDA[1] - 1]), 3);

                            // Each run has three values, so this adds three pairs, and the true
                            // pair appended below brings the list to four.
                            for (int i = 0; i < dsFalseD.Count; i++)
                            {
                                dsMa_False.Add(dsFalseD[i] + "," + dsFalseC[i]);
                            }
                            // Appended last; only the batlan shuffle moves it from the end.
                            dsMa_False.Add(gttB + "," + gttD);

                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS02":
                    // Mirror of FLS01 for decreasing sequences: distractors come from increasing
                    // runs built by FLS01 or from values at or above the second-to-last term.
                    int gttC = quesType == 1 ? 1 : 2;
                    switch (gttC)
                    {
                        case 1:
                            int kieu = numRandom.Next(1, 3);
                            switch (kieu)
                            {
                                case 1:
                                    dsMa_False = FLS01(Convert.ToInt32(MathTrue[MathTrue.Count - 2]), 3);
                                    dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                                    dsMa_False.Sort();
                                    if (batlan)
                                        dsMa_False = getLandList(dsMa_False);
                                    break;
                                case 2:
                                    // Null when that term is above 90, which sends control to the
                                    // increasing-run style instead.
                                    dsMa_False = getListGreaterThanA(Convert.ToInt32(MathTrue[MathTrue.Count - 2]), 3);
                                    if (dsMa_False == null)
                                        goto case 1;
                                    dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                                    dsMa_False.Sort();
                                    if (batlan)
                                        dsMa_False = getLandList(dsMa_False);
                                    break;
                            }
                            break;
                        case 2:
                            ArrayList dsFalseD = null, dsFalseC = null;
                            int gttB = Convert.ToInt32(dsGTT[0]);
                            int gttD = Convert.ToInt32(dsGTT[1]);

                            // Same start selection as in the FLS01 branch, but each run rises by 1
                            // to 9 per step.
                            dsFalseD = vtDA[0] == 0 ? FLS01(Convert.ToInt32(MathTrue[vtDA[0]]), 3) : FLS01(Convert.ToInt32(MathTrue[vtDA[0] - 1]), 3);
                            dsFalseC = FLS01(Convert.ToInt32(MathTrue[vtDA[1] - 1]), 3);

                            for (int i = 0; i < dsFalseD.Count; i++)
                            {
                                dsMa_False.Add(dsFalseD[i] + "," + dsFalseC[i]);
                            }
                            dsMa_False.Add(gttB + "," + gttD);

                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS03":
                    // One blank: three distinct odd values from FLS04 plus the true last term,
                    // sorted.
                    int gttD1 = quesType == 1 ? 1 : 2;
                    switch (gttD1)
                    {
                        case 1:
                            dsMa_False = FLS04(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            // Two blanks: two pools are built, and pairs are drawn by taking one
                            // element from each.
                            ArrayList dsFalseC = null, dsFalseD = null;
                            object gttA1 = MathTrue[vtDA[0]], gttB1 = MathTrue[vtDA[1]];

                            // With 0, the first pool is even values plus the true first answer and
                            // the second pool is odd values; with 1, the first pool is odd and the
                            // second is odd or even plus the true second answer.
                            int radom = numRandom.Next(0, 2);

                            if (radom == 0)
                            {
                                dsFalseD = FLS03(3);
                                dsFalseD.Insert(0, gttA1);
                                dsFalseC = FLS04(3);
                            }
                            else
                            {
                                dsFalseD = FLS04(3);
                                dsFalseC = numRandom.Next(0, 2) == 0 ? FLS04(3) : FLS03(3);
                                dsFalseC.Insert(0, gttB1);
                            }
                            // The true pair is seeded first so the duplicate check keeps every
                            // drawn pair apart from it.
                            dsMa_False.Add(gttA1 + "," + gttB1);

                            while (true)
                            {
                                // Independent indexes into each pool; a pair equal to one already
                                // present, the true pair included, is simply redrawn.
                                int rc = numRandom.Next(0, dsFalseD.Count);
                                int rd = numRandom.Next(0, dsFalseC.Count);
                                gttA1 = dsFalseD[rc];
                                gttB1 = dsFalseC[rd];

                                if (!checkExists(dsMa_False, gttA1 + "," + gttB1))
                                {
                                    dsMa_False.Add(gttA1 + "," + gttB1);

                                    // Half the time the mirrored pair is offered too, provided the
                                    // list is still under four and the mirror is new.
                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;
                                 
                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gttB1 + "," + gttA1))
                                        {
                                            dsMa_False.Add(gttB1 + "," + gttA1);
                                        }
                                    // Stops at four; a mirrored addition can take the count from
                                    // three to four in a single pass.
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS04":
                    // Same structure as FLS03 with the parities swapped: one-blank distractors are
                    // even values from FLS03.
                    int gttE = quesType == 1 ? 1 : 2;
                    switch (gttE)
                    {
                        case 1:
                            dsMa_False = FLS03(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            ArrayList dsFalseD = null, dsFalseC = null;               
                            object gttA = MathTrue[vtDA[0]], gttB = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            // Here dsFalseC supplies the first component and dsFalseD the second,
                            // the reverse of the FLS03 naming.
                            if (radom == 0)
                            {
                                dsFalseC = FLS04(3);
                                dsFalseC.Insert(0, gttA);
                                dsFalseD = FLS03(3);
                            }
                            else
                            {
                                dsFalseC = FLS03(3);
                                dsFalseD = numRandom.Next(0, 2) == 0 ? FLS03(3) : FLS04(3);
                                dsFalseD.Insert(0, gttB);
                            }
                            dsMa_False.Add(gttA + "," + gttB);

                            while (true)
                            {
                                int rc = numRandom.Next(0, dsFalseC.Count);
                                int rd = numRandom.Next(0, dsFalseD.Count);
                                gttA  = dsFalseC[rc];
                                gttB  = dsFalseD[rd];

                                if (!checkExists(dsMa_False, gttA + "," + gttB))
                                {
                                    dsMa_False.Add(gttA + "," + gttB);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;
                           
                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gttB + "," + gttA))
                                        {
                                            dsMa_False.Add(gttB + "," + gttA);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if(batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS07":
                    // One blank: three distinct negatives from FLS08 beside the true term, sorted.
                    int gttF = quesType == 1 ? 1 : 2;
                    switch (gttF)
                    {
                        case 1:
                            dsMa_False = FLS08(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            ArrayList dsFalseD = null, dsFalseC = null;
                            object gttA = MathTrue[vtDA[0]], gttB = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            // Pools mix positives from FLS07 and negatives from FLS08, with the
                            // true first or second value placed in one of them as in FLS03.
                            if (radom == 0)
                            {
                                dsFalseC = FLS07(3);
                                dsFalseC.Insert(0, gttA);
                                dsFalseD = FLS08(3);
                            }
                            else
                            {
                                dsFalseC = FLS08(3);
                                dsFalseD = numRandom.Next(0, 2) == 0 ? FLS08(3) : FLS07(3);
                                dsFalseD.Insert(0, gttB);
                            }
                            dsMa_False.Add(gttA + "," + gttB);

                            while (true)
                            {
                                int rc = numRandom.Next(0, dsFalseC.Count);
                                int rd = numRandom.Next(0, dsFalseD.Count);
                                gttA = dsFalseC[rc];
                                gttB = dsFalseD[rd];

                                if (!checkExists(dsMa_False, gttA + "," + gttB))
                                {
                                    dsMa_False.Add(gttA + "," + gttB);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;

                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gttB + "," + gttA))
                                        {
                                            dsMa_False.Add(gttB + "," + gttA);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if(batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS08":
                    // Mirror of FLS07: one-blank distractors are positives from FLS07, and the
                    // pair pools swap which generator receives which true value.
                    int gttD2 = quesType == 1 ? 1 : 2;
                    switch (gttD2)
                    {
                        case 1:
                            dsMa_False = FLS07(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            ArrayList dsFalseD = null, dsFalseC = null;
                            object gttA1 = MathTrue[vtDA[0]], gttB1 = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            if (radom == 0)
                            {
                                dsFalseD = FLS08(3);
                                dsFalseD.Insert(0, gttA1);
                                dsFalseC = FLS07(3);
                            }
                            else
                            {
                                dsFalseD = FLS07(3);
                                dsFalseC = numRandom.Next(0, 2) == 0 ? FLS07(3) : FLS08(3);
                                dsFalseC.Insert(0, gttB1);
                            }
                            dsMa_False.Add(gttA1 + "," + gttB1);

                            while (true)
                            {
                                int rc = numRandom.Next(0, dsFalseD.Count);
                                int rd = numRandom.Next(0, dsFalseC.Count);
                                gttA1 = dsFalseD[rc];
                                gttB1 = dsFalseC[rd];

                                if (!checkExists(dsMa_False, gttA1 + "," + gttB1))
                                {
                                    dsMa_False.Add(gttA1 + "," + gttB1);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;
                        
                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gttB1 + "," + gttA1))
                                        {
                                            dsMa_False.Add(gttB1 + "," + gttA1);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS09":
                    // One blank: three distinct composites from FLS11 beside the true term.
                    int gttG = quesType == 1 ? 1 : 2;
                    switch (gttG)
                    {
                        case 1:
                            dsMa_False = FLS11(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            ArrayList dsFalseC = null, dsFalseD = null;
                            object gttA = MathTrue[vtDA[0]], gttB = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            // Pools combine primes from FLS09 and composites from FLS11; a true
                            // value is inserted into one pool as in the other FLS branches.
                            if (radom == 0)
                            {
                                dsFalseC = FLS09(3);
                                dsFalseC.Insert(0, gttA);
                                dsFalseD = FLS11(3);
                            }
                            else
                            {
                                dsFalseC = FLS11(3);
                                dsFalseD = numRandom.Next(0, 2) == 0 ? FLS11(3) : FLS09(3);
                                dsFalseD.Insert(0, gttB);
                            }
                            dsMa_False.Add(gttA + "," + gttB);

                            while (true)
                            {
                                int rc = numRandom.Next(0, dsFalseC.Count);
                                int rd = numRandom.Next(0, dsFalseD.Count);
                                gttA = dsFalseC[rc];
                                gttB = dsFalseD[rd];

                                if (!checkExists(dsMa_False, gttA + "," + gttB))
                                {
                                    dsMa_False.Add(gttA + "," + gttB);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;
                           
                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gttB + "," + gttA))
                                        {
                                            dsMa_False.Add(gttB + "," + gttA);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS10":
                    // One blank: three distinct non-squares from inverse_FLS10 beside the true
                    // term.
                    int gttH = quesType == 1 ? 1 : 2;
                    switch (gttH)
                    {
                        case 1:
                            dsMa_False = inverse_FLS10(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if(batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            ArrayList dsFalseD = null, dsFalseC = null;
                            object gttA = MathTrue[vtDA[0]], gttB = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            // Pools combine squares from FLS10 with non-squares from
                            // inverse_FLS10; FLS10 can only return the eight squares from 4 to 81.
                            if (radom == 0)
                            {
                                dsFalseD = FLS10(3);
                                dsFalseD.Insert(0, gttA);
                                dsFalseC = inverse_FLS10(3);
                            }
                            else
                            {
                                dsFalseD = inverse_FLS10(3);
                                dsFalseC = numRandom.Next(0, 2) == 0 ? inverse_FLS10(3) : FLS10(3);
                                dsFalseC.Insert(0, gttB);
                            }
                            dsMa_False.Add(gttA + "," + gttB);

                            while (true)
                            {
                                int rc = numRandom.Next(0, dsFalseD.Count);
                                int rd = numRandom.Next(0, dsFalseC.Count);
                                gttA = dsFalseD[rc];
                                gttB = dsFalseC[rd];

                                if (!checkExists(dsMa_False, gttA + "," + gttB))
                                {
                                    dsMa_False.Add(gttA + "," + gttB);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;

                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gttB + "," + gttA))
                                        {
                                            dsMa_False.Add(gttB + "," + gttA);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS11":
                    // One blank: three distinct primes from FLS09 beside the true term.
                    int gttI = quesType == 1 ? 1 : 2;
                    switch (gttI)
                    {
                        case 1:
                            dsMa_False = FLS09(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            // ds2 feeds the first component and ds3 the second; the true values go
                            // in as in the FLS09 branch with the generators swapped.
                            ArrayList ds3 = null, ds2 = null;
                            object gtt1 = MathTrue[vtDA[0]], gtt2 = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            if (radom == 0)
                            {
                                ds2 = FLS11(3);
                                ds2.Insert(0, gtt1);
                                ds3 = FLS09(3);
                            }
                            else
                            {
                                ds2 = FLS09(3);
                                ds3 = numRandom.Next(0, 2) == 0 ? FLS09(3) : FLS11(3);
                                ds3.Insert(0, gtt2);
                            }
                            dsMa_False.Add(gtt1 + "," + gtt2);

                            while (true)
                            {
                                int rc = numRandom.Next(0, ds2.Count);
                                int rd = numRandom.Next(0, ds3.Count);
                                gtt1 = ds2[rc];
                                gtt2 = ds3[rd];

                                if (!checkExists(dsMa_False, gtt1 + "," + gtt2))
                                {
                                    dsMa_False.Add(gtt1 + "," + gtt2);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;
                                   
                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gtt2 + "," + gtt1))
                                        {
                                            dsMa_False.Add(gtt2 + "," + gtt1);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS12":
                    // One blank: three values from 0 to 999 that are not multiples of 10.
                    int gttJ = quesType == 1 ? 1 : 2;
                    switch (gttJ)
                    {
                        case 1:
                            dsMa_False = inverse_FLS12(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            ArrayList ds22 = null, ds33 = null;
                            object gtt11 = MathTrue[vtDA[0]], gtt22 = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            // Pools combine multiples of 10 from 0 to 990 via FLS12 with
                            // non-multiples from inverse_FLS12.
                            if (radom == 0)
                            {
                                ds22 = FLS12(3);
                                ds22.Insert(0, gtt11);
                                ds33 = inverse_FLS12(3);
                            }
                            else
                            {
                                ds22 = inverse_FLS12(3);
                                ds33 = numRandom.Next(0, 2) == 0 ? inverse_FLS12(3) : FLS12(3);
                                ds33.Insert(0, gtt22);
                            }
                            dsMa_False.Add(gtt11 + "," + gtt22);

                            while (true)
                            {
                                int rc = numRandom.Next(0, ds22.Count);
                                int rd = numRandom.Next(0, ds33.Count);
                                gtt11 = ds22[rc];
                                gtt22 = ds33[rd];

                                if (!checkExists(dsMa_False, gtt11 + "," + gtt22))
                                {
                                    dsMa_False.Add(gtt11 + "," + gtt22);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;
                                
                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gtt22 + "," + gtt11))
                                        {
                                            dsMa_False.Add(gtt22 + "," + gtt11);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS13":
                    // One blank: three values below 100 that are not divisible by 4.
                    int gttK = quesType == 1 ? 1 : 2;
                    switch (gttK)
                    {
                        case 1:
                            dsMa_False = inverse_FLS13(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            ArrayList ds222 = null, ds333 = null;
                            object gtt111 = MathTrue[vtDA[0]], gtt222 = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            // Pools combine multiples of 4 from 0 to 96 via FLS13 with
                            // non-multiples from inverse_FLS13.
                            if (radom == 0)
                            {
                                ds222 = FLS13(3);
                                ds222.Insert(0, gtt111);
                                ds333 = inverse_FLS13(3);
                            }
                            else
                            {
                                ds222 = inverse_FLS13(3);
                                ds333 = numRandom.Next(0, 2) == 0 ? inverse_FLS13(3) : FLS13(3);
                                ds333.Insert(0, gtt222);
                            }
                            dsMa_False.Add(gtt111 + "," + gtt222);

                            while (true)
                            {
                                int rc = numRandom.Next(0, ds222.Count);
                                int rd = numRandom.Next(0, ds333.Count);
                                gtt111 = ds222[rc];
                                gtt222 = ds333[rd];

                                if (!checkExists(dsMa_False, gtt111 + "," + gtt222))
                                {
                                    dsMa_False.Add(gtt111 + "," + gtt222);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;
                                    
                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gtt222 + "," + gtt111))
                                        {
                                            dsMa_False.Add(gtt222 + "," + gtt111);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS14":
                    // One blank: three values below 100 that are not divisible by 5.
                    int gttL = quesType == 1 ? 1 : 2;
                    switch (gttL)
                    {
                        case 1:
                            dsMa_False = inverse_FLS14(3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            ArrayList ds2222 = null, ds3333 = null;
                            object gtt1111 = MathTrue[vtDA[0]], gtt2222 = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            // Pools combine multiples of 5 from 0 to 95 via FLS14 with
                            // non-multiples from inverse_FLS14.
                            if (radom == 0)
                            {
                                ds2222 = FLS14(3);
                                ds2222.Insert(0, gtt1111);
                                ds3333 = inverse_FLS14(3);
                            }
                            else
                            {
                                ds2222 = inverse_FLS14(3);
                                ds3333 = numRandom.Next(0, 2) == 0 ? inverse_FLS14(3) : FLS14(3);
                                ds3333.Insert(0, gtt2222);
                            }
                            dsMa_False.Add(gtt1111 + "," + gtt2222);

                            while (true)
                            {
                                int rc = numRandom.Next(0, ds2222.Count);
                                int rd = numRandom.Next(0, ds3333.Count);
                                gtt1111 = ds2222[rc];
                                gtt2222 = ds3333[rd];

                                if (!checkExists(dsMa_False, gtt1111 + "," + gtt2222))
                                {
                                    dsMa_False.Add(gtt1111 + "," + gtt2222);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;
                         
                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gtt2222 + "," + gtt1111))
                                        {
                                            dsMa_False.Add(gtt2222 + "," + gtt1111);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                case "FLS15":
                    // The last term is the reference for the remainder mod 5, and every generator
                    // in this branch is measured against it.
                    int numTrue = Convert.ToInt32(MathTrue[MathTrue.Count - 1]);
                    // Unlike the other FLS branches, the blank count comes from the number of true
                    // values rather than from quesType; the two agree when vtDA came from
                    // getArrVtDA.
                    int gttN = dsGTT.Length == 1 ? 1 : 2;
                    switch (gttN)
                    {
                        case 1:
                            // Three values whose difference from the last term is not a multiple
                            // of 5; last term 12 might give 13, 40, 66 and, with 12 inserted, the
                            // sorted list 12, 13, 40, 66.
                            dsMa_False = inverse_FLS15(numTrue, 3);
                            dsMa_False.Insert(0, MathTrue[MathTrue.Count - 1]);
                            dsMa_False.Sort();
                            if(batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                        case 2:
                            ArrayList dsFalseD = null, dsFalseC = null;
                            object gttA = MathTrue[vtDA[0]], gttB = MathTrue[vtDA[1]];

                            int radom = numRandom.Next(0, 2);

                            if (radom == 0)
                            {
                                // FLS15 starts with numTrue and adds values congruent to it mod 5,
                                // so this pool shares the last term's remainder.
                                dsFalseD = FLS15(numTrue, 3);
                                dsFalseD.Insert(0, gttA);
                                dsFalseC = inverse_FLS15(numTrue, 3);
                            }
                            else
                            {
                                dsFalseD = inverse_FLS15(numTrue, 3);
                                dsFalseC = numRandom.Next(0, 2) == 0 ? inverse_FLS15(numTrue, 3) : FLS15(numTrue, 3);
                                dsFalseC.Insert(0, gttB);
                            }
                            dsMa_False.Add(gttA + "," + gttB);

                            while (true)
                            {
                                int rc = numRandom.Next(0, dsFalseD.Count);
                                int rd = numRandom.Next(0, dsFalseC.Count);
                                gttA = dsFalseD[rc];
                                gttB = dsFalseC[rd];

                                if (!checkExists(dsMa_False, gttA + "," + gttB))
                                {
                                    dsMa_False.Add(gttA + "," + gttB);

                                    bool them = numRandom.Next(0, 2) == 0 ? true : false;


                                    if (dsMa_False.Count < 4)
                                        if (them && !checkExists(dsMa_False, gttB + "," + gttA))
                                        {
                                            dsMa_False.Add(gttB + "," + gttA);
                                        }
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                            }
                            if (batlan)
                                dsMa_False = getLandList(dsMa_False);
                            break;
                    }
                    break;
                #endregion
            }
            // Resolved after the switch, so every code, unlisted ones included, gets whatever
            // getGoiY returns for it.
            strGoiY = getGoiY(strFuntionName);
            return dsMa_False;
        }
        
        /// <summary>
        /// Single-value version of the run builder, used by pair questions: soPT values spaced by
        /// one step of 1 or 2, containing gtTrue, sorted ascending. gtTrue 4, step 2, numRan 4 adds
        /// 2, stops before 0, adds 4, then fills upward with 6 and 8, giving 2, 4, 6, 8.
        /// </summary>
        private ArrayList NextOneTwoNUnit(int gtTrue, int soPT)
        {
            ArrayList dsPhuTu = new ArrayList();
            int khoangCach = numRandom.Next(1, 3);
            int gt = gtTrue;

            int numRan = numRandom.Next(1, soPT + 1);
            for (int dem = numRan - 1; dem >= 1; dem--)
            {
                gt = gt - khoangCach;
                // Stopping at zero or below keeps every entry positive; the shortfall is made up
                // by the upward fill.
                if (gt <= 0)
                    break;
                dsPhuTu.Add(gt);
            }
            gt = gtTrue;
            dsPhuTu.Add(gt);
            while (dsPhuTu.Count < soPT)
            {
                gt = gt + khoangCach;
                dsPhuTu.Add(gt);
            }
            dsPhuTu.Sort();
            return dsPhuTu;
        }
        /// <summary>
        /// Builds choices for a pair question: MathTrue[0] is the given value and MathTrue[1] the
        /// answer. Each case seeds the list with the answer and adds random values that fail that
        /// code's relation with the given value until four distinct entries exist, then sorts and
        /// maybe shuffles. A code missing from the switch returns an empty list.
        /// </summary>
        public ArrayList getMathFalseII(ArrayList MathTrue, int Sopt, string strFuntionName, ref string strGoiY)
        {
            ArrayList dsMa_False = new ArrayList();
            int kieu;
            // The answer is added first in every branch so the duplicate checks also keep
            // distractors different from it.
            int gttA = Convert.ToInt32(MathTrue[1]);
            // One coin flip per call decides whether the sorted list is shuffled.
            bool batlan = numRandom.Next(0, 2) == 0 ? true : false;

            int A;
            switch (strFuntionName)
            {
                #region for
                case "FOR01":
                case "FOR02":
                case "FOR05":
                case "FOR06":
                case "FOR08":
                case "FOR09":
                    // There is a 1 in 2 choice between a step run around the answer and answers
                    // taken from freshly generated pairs of the same rule.
                    kieu = numRandom.Next(1, 3);
                    switch (kieu)
                    {
                        case 1:
                            // Step-run style: Sopt values spaced by 1 or 2 around the answer,
                            // returned sorted and never shuffled.
                            dsMa_False = NextOneTwoNUnit(gttA, Sopt);
                            break;
                        case 2:
                            // NextXtoY draws fresh pairs from the same FOR builder and keeps their
                            // second members as distractors.
                            dsMa_False = NextXtoY(strFuntionName, MathTrue);
                            dsMa_False.Sort();
                            if(batlan)
                                dsMa_False = getLandList(dsMa_False);
                            if (dsMa_False != null)
                                break;
                            // Case 3 is reached only through this goto, when dsMa_False is null
                            // after case 2.
                            goto case 3;
                        case 3:
                            dsMa_False.Add(gttA);

                            // Adds Sopt-1 distinct values from 0 to 99 other than the answer; i
                            // advances only on accepted draws, so Sopt 4 gives four entries.
                            for (int i = 0; i < Sopt - 1; )
                            {
                                int a = numRandom.Next(100);
                                if (a != gttA && !checkExists(dsMa_False, a))
                                {
                                    dsMa_False.Add(a);
                                    i++;
                                }
                            }
                            dsMa_False.Sort();
                            if(batlan)
                                dsMa_False = getLandList(dsMa_False);

                            break;
                    }
                    break;
                case "FOR03":
                    // Candidates run from the given value plus 0 to plus 9, and the A > gttB test
                    // drops the given value itself; given 40, distractors come from 41 to 49.
                    int gttB = Convert.ToInt32(MathTrue[0]);
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(gttB, gttB + 10);
                        if (A > gttB)
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "FOR04":
                    // Candidates run from the given value minus 10 to minus 1; Next excludes gttC,
                    // so the A < gttC test always passes here.
                    int gttC = Convert.ToInt32(MathTrue[0]);
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(gttC - 10, gttC);
                        if (A < gttC)
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "FOR07":
                    int gttD = Convert.ToInt32(MathTrue[0]);
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Rejects values whose difference from the given value is a multiple of
                        // 10; given 23, values such as 3, 13 or 93 are skipped.
                        if ((gttD - A) % 10 != 0)
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "FOR10":
                    int gttE = Convert.ToInt32(MathTrue[0]);
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Rejects the two neighbours of the given value; given 50, neither 49 nor
                        // 51 is ever chosen.
                        if (Math.Abs(gttE - A) != 1)
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "FOR11":
                    int gttF = Convert.ToInt32(MathTrue[0]);
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Rejects values whose sum with the given value is a multiple of 10; given
                        // 23, the values 7, 17 and so on up to 97 are skipped.
                        if ((gttF + A) % 10 != 0)
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "FOR12":
                    int gttG = Convert.ToInt32(MathTrue[0]);
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Rejects divisors of the given value; 1 divides everything and is never
                        // chosen, and given 24, values such as 2, 3, 4, 6, 8, 12 and 24 are
                        // skipped.
                        if ((gttG % A) != 0)
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                #endregion
                #region prime
                case "PRR01":
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Keeps only odd values.
                        if (A % 2 != 0)
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "PRR02":
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Keeps only even values.
                        if (A % 2 == 0)
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "PRR03":
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Keeps non-primes; 1 qualifies because MakePrinme(1) is false.
                        if (!MakePrinme(A))
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "PRR04":
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Keeps values that MakeCom rejects, which within 1 to 99 are 1 and the
                        // primes.
                        if (!MakeCom(A))
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "PRR05":
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Keeps non-squares; 1 counts as a square under IsPerfectSquare, so it is
                        // skipped.
                        if (!IsPerfectSquare(A))
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "PRR06":
                    int gttH = Convert.ToInt32(MathTrue[0]);
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Keeps values at or above the given value whose difference from it is not
                        // prime, the guard keeping the difference non-negative; given 90, the
                        // candidates are 90, 91, 94, 96, 98 and 99, with differences 0, 1, 4, 6, 8
                        // and 9.
                        if (A >= gttH)
                            if (!MakePrinme(A - gttH))
                                if (!checkExists(dsMa_False, A))
                                {
                                    dsMa_False.Add(A);
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "PRR07":
                    int gttI = Convert.ToInt32(MathTrue[0]);
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Keeps values at or above the given value whose difference from it is not
                        // composite, meaning 0, 1 or a prime.
                        if (A >= gttI)
                            if (!MakeCom(A - gttI))
                                if (!checkExists(dsMa_False, A))
                                {
                                    dsMa_False.Add(A);
                                    if (dsMa_False.Count >= 4)
                                        break;
                                }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "PRR08":
                    int gttJ = Convert.ToInt32(MathTrue[0]);
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Keeps values whose sum with the given value is not prime; given 10,
                        // values such as 1, 3 and 7 are rejected because 11, 13 and 17 are prime.
                        if (!MakePrinme(A + gttJ))
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "PRR09":
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // Keeps values whose distinct prime factors are not exactly 2 and 3, so 6,
                        // 12, 18, 24, 36 and the like are skipped.
                        if (!Make23(A))
                            if (!checkExists(dsMa_False, A))
                            {
                                dsMa_False.Add(A);
                                if (dsMa_False.Count >= 4)
                                    break;
                            }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                case "PRR10":
                    dsMa_False.Add(gttA);
                    while (true)
                    {
                        A = numRandom.Next(1, 100);
                        // The continue skips only multiples of 6, which are divisible by both 2
                        // and 3; every other value, even or odd, falls through to the duplicate
                        // check.
                        if (ChiaHet(A, 2))
                            if (ChiaHet(A, 3))
                                continue;
                        if (!checkExists(dsMa_False, A))
                        {
                            dsMa_False.Add(A);
                            if (dsMa_False.Count >= 4)
                                break;
                        }
                    }
                    dsMa_False.Sort();
                    if (batlan)
                        dsMa_False = getLandList(dsMa_False);
                    break;
                #endregion
            }
            strGoiY = getGoiY(strFuntionName);
            return dsMa_False;
        }
        /// <summary>
        /// True when SoChia divides SoBiChia exactly; a SoChia of 0 makes the modulo throw
        /// DivideByZeroException.
        /// </summary>
        public bool ChiaHet(int SoBiChia, int SoChia)
        {
            if (SoBiChia % SoChia == 0)
                return true;
            return false;
        }
        /// <summary>
        /// Collects four distinct values: the answer MathTrue[1] and the second members of freshly
        /// generated pairs from the FOR builder named by strFuntionName, skipping draws equal to
        /// the answer or already present. For FOR01, whose pairs are x and x-1, the distractors are
        /// random numbers from 1 to 98.
        /// </summary>
        private ArrayList NextXtoY(string strFuntionName, ArrayList MathTrue)
        {
            ArrayList dsMa_False = new ArrayList();
            ArrayList Match = new ArrayList();
            int B;

            int A = Convert.ToInt32(MathTrue[1]);//gt dung
            int C = Convert.ToInt32(MathTrue[0]);//gt dau bai
            dsMa_False.Add(A);
            do
            {
                // The builder is rerun on every pass, and each call also overwrites the x and y
                // fields.
                switch (strFuntionName)
                {
                    case "FOR01":
                        Match = FOR01();
                        break;
                    case "FOR02":
                        Match = FOR02();
                        break;
                    case "FOR05":
                        Match = FOR05();
                        break;
                    case "FOR06":
                        Match = FOR06();
                        break;
                    case "FOR08":
                        Match = FOR08();
                        break;
                    case "FOR09":
                        Match = FOR09();
                        break;
                }
                // Only the second member is compared, matching the answer's place at index 1 of
                // MathTrue.
                B = Convert.ToInt32(Match[1]);
                if (B != A)
                {
                    if (!checkExists(dsMa_False, B))
                    {
                        dsMa_False.Add(B);
                        if (dsMa_False.Count >= 4)
                            break;
                    }
                }
            } while (true);
            return dsMa_False;
        }

        #region goi y

        //=============goi ý==========

        private string getGoiY(string strFuntionName)
        {
            // Maps each function code to its fixed hint text; a code with no case returns the
            // empty string set here. Both answer builders call this with the code they switched
            // on.
            string hint = "";
            switch (strFuntionName)
            {
                #region day so
                // Hints for the codes that getMathFalseI sends to the step-run and random-walk
                // builder.
                case "FOS01":
                    hint = "Dãy số chẵn liên tục.";
                break;
                case "FOS02":
                    hint = "Dãy số lẻ liên tục.";
                break;
                case "FOS03":
                    hint = "Dãy số chính phương liên tiếp.";
                break;
                case "FOS04":
                    hint = "Dãy số liên tục là bội của 3.";
                break;
                case "FOS05":
                    hint = "Dãy số liên tục là bội của 5.";
                break;
                case "FOS06":
                    hint = "Dãy số liên tục là chính phương cộng 1.";
                break;
                case "FOS07":
                    hint = "Dãy số liên tục là chính phương trừ 1.";
                break;
                case "FOS08":
                    hint = "Dãy số liên tục là lập phương đúng.";
                break;
                case "FOS09":
                    hint = "Dãy số liên tục là lập phương đúng cộng 1.";
                break;
                case "FOS10":
                    hint = "Dãy số liên tục là lập phương đúng trừ 1.";
                break;
                case "FOS11":
                    hint = "Dãy số liên tục theo quy luật có dạng tổng quát là Q*N+R, với 0<R<Q<10 (Q,R được sinh ngẫu nhiên).";
                break;
                case "SLS01":
                    hint = "Dãy các số nguyên tố liên tục.";
                break;
                case "SLS02":
                    hint = "Dãy các số hợp số liên tục.";
                break;
                case "SLS03":
                    hint = "Dãy số Fibonaci(*).";
                break;
                case "SLS04":
                    hint = "Dãy số liên tục chỉ có ước nguyên tố là 2 và 3.";
                break;
                case "SLS05":
                    hint = "Dãy số liên tục chỉ có ước nguyên tố là 2,3 và 5.";
                break;
                case "SLS06":
                    hint = "Dãy số có dạng n + F(n) <n: Tổng của dãy só tự nhiên>.";
                break;
                case "SLS07":
                    hint = "Dãy số sinh theo quy luật (+N,-M). N,M là các số tự nhiên bất kỳ.";
                break;
                case "SLS08":
                    hint = "Dãy số sinh theo quy luật (+N1,+N2,-M1,-M2). N1,N2,M1,M2 là các số tự nhiên bất kỳ.";
                break;
                #endregion
                #region FLS
                // Hints for the property-based FLS codes, each matched by a generator pair in
                // getMathFalseI.
                case "FLS01":
                    hint = "Dãy đơn điệu tăng.";
                break;
                case "FLS02":
                    hint = "Dãy đơn điệu giảm.";
                break;
                case "FLS03":
                    hint = "Dãy chỉ bao gồm các số chẵn.";
                break;
                case "FLS04":
                    hint = "Dãy chỉ bao gồm các số lẻ.";
                break;
                case "FLS05":
                    hint = "Dãy là một cấp số cộng.";
                break;
                case "FLS06":
                    hint = "Dãy là một cấp số nhân.";
                break;
                case "FLS07":
                    hint = "Dãy bao gồm các số > 0.";
                break;
                case "FLS08":
                    hint = "Dãy bao gồm các số < 0.";
                break;
                case "FLS09":
                    hint = "Dãy bao gồm các số nguyên tố.";
                break;
                case "FLS10":
                    hint = "Dãy bao gồm các số chính phương.";
                break;
                case "FLS11":
                    hint = "Dãy chỉ bao gồm các số là hợp số.";
                break;
                case "FLS12":
                    hint = "Dãy chỉ bao gồm các số chia hết cho 10.";
                break;
                case "FLS13":
                    hint = "Dãy chỉ bao gồm các số chia hết cho 4.";
                break;
                case "FLS14":
                    hint = "Dãy chỉ bao gồm các số chia hết cho 5.";
                break;
                case "FLS15":
                    hint = "Dãy số có tính chất hiệu hai số bất kỳ đều chia hết cho 5.";
                break;
                #endregion
                #region SPECIES
                // SPS03 to SPS06 are also among the step-run codes in getMathFalseI.
                case "SPS01":
                    hint = "Dãy số thập phân của PI.";
                break;
                case "SPS02":
                    hint = "Dãy số thập phân của căn 2.";
                break;
                case "SPS03":
                    hint = "Dãy chữ số của các số tự nhiên <100 viết liền nhau.";
                break;
                case "SPS04":
                    hint = "Dãy chữ số của các số tự nhiên chẵn <100 viết liền nhau.";
                break;
                case "SPS05":
                    hint = "Dãy chữ số của các số tự nhiên lẻ <100 viết liền nhau.";
                break;
                case "SPS06":
                    hint = "Dãy số sắp xếp theo thứ tự tên số theo từ điển Việt Nam.";
                break;
                #endregion
                #region FOS
                // Hints for the pair codes handled by getMathFalseII.
                case "FOR01":
                    hint = "Lớn hơn 1 đơn vị.";
                break;
                case "FOR02":
                    hint = "Nhỏ hơn 1 dơn vị.";
                break;
                case "FOR03":
                    hint = "Lớn hơn.";
                break;
                case "FOR04":
                    hint = "Nhỏ hơn.";
                break;
                case "FOR05":
                    hint = "Lớn hơn 10 đơn vị.";
                break;
                case "FOR06":
                    hint = "Nhỏ hơn 10 đơn vị.";
                break;
                case "FOR07":
                    hint = "Có hiệu số chia hết cho 10.";
                break;
                case "FOR08":
                    hint = "Lớn hơn 2 đơn vị.";
                break;
                case "FOR09":
                    hint = "Nhỏ hơn 2 đơn vị.";
                break;
                case "FOR10":
                    hint = "Trị tuyệt đối hơn kém nhau 1 đơn vị.";
                break;
                case "FOR11":
                    hint = "Có tổng số chia hết cho 10.";
                break;
                case "FOR12":
                    hint = "Chia hết.";
                break;
                #endregion
                #region Prime
                // Hints for the PRR pair codes, each matched by a relation test in getMathFalseII.
                case "PRR01":
                    hint = "Cùng là số chẵn.";
                break;
                case "PRR02":
                    hint = "Cùng là số lẻ.";
                break;
                case "PRR03":
                    hint = "Cùng là số nguyên tố.";
                break;
                case "PRR04":
                    hint = "Cùng là hợp số.";
                break;
                case "PRR05":
                    hint = "Cùng là số chính phương.";
                break;
                case "PRR06":
                    hint = "Nhỏ hơn và có hiệu số là 1 số nguyên tố.";
                break;
                case "PRR07":
                    hint = "Nhỏ hơn và có hiệu số là 1 hợp số.";
                break;
                case "PRR08":
                    hint = "Có tổng số là số nguyên tố.";
                break;
                case "PRR09":
                    hint = "Cùng chỉ có ước nguyên tố là 2 và 3.";
                break;
                case "PRR10":
                    hint = "Cùng chia hết cho 2 và 3.";
                break;
	            #endregion
            }
            return hint;
        }
        #endregion
        #endregion

        #region day so
        #region day tang
        /// <summary>
        /// Next term of an increasing run: 1 to 9 above n, since Next excludes n+10.
        /// </summary>
        private int Function_FLS01(int n)
        {
            return numRandom.Next(n + 1, n + 10);
        }
        /// <summary>
        /// tạo dãy tăng dần
        /// </summary>
        /// <param name="NumStar">số ban đầu</param>
        /// <param name="numdigits">số phần tử trcore dãy</param>
        /// <returns></returns>
        public ArrayList FLS01(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            ds.Add(numStar);
            for (int i = 1; i < numdigits; i++)
            {
                // Each term comes from the previous one by reparsing its text; start 30 with 3
                // terms might give 30, 34, 41.
                ds.Add(Function_FLS01(int.Parse(ds[ds.Count - 1].ToString())));
            }
            return ds;
        }
        #endregion

        #region day giam
        /// <summary>
        /// Next term of a decreasing run: from N-10 up to N-1.
        /// </summary>
        private int Funtion_FLS02(int N)
        {
            return numRandom.Next(N - 10, N);
        }
        /// <summary>
        /// Decreasing run of numdigits terms starting at numStar; 30 with 3 terms might give 30,
        /// 24, 21, and a small start can run below zero.
        /// </summary>
        public ArrayList FLS02(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            ds.Add(numStar);
            for (int i = 1; i < numdigits; i++)
            {
                ds.Add(Funtion_FLS02(int.Parse(ds[ds.Count - 1].ToString())));
            }
            return ds;
        }
        #endregion

        #region tạo 1 mảng phần tử chẵn
        /// <summary>
        /// Rejection sampling for an even value from 2 to 98.
        /// </summary>
        public int Function_FLS03()
        {
            int a = numRandom.Next(2, 100);
            while (a % 2 != 0)
            {
                a = numRandom.Next(2, 100);
            }
            return a;
        }
        /// <summary>
        /// kiem tra xem số có trong trong mảng chưa
        /// </summary>
        /// <param name="AL"></param>
        /// <param name="number"></param>
        /// <returns></returns>
        private bool KT(ArrayList AL, int number)
        {
            // Polarity is the reverse of checkExists: true means number is absent. Items are
            // parsed from their trimmed text, so an item that is not an integer throws
            // FormatException.
            for (int i = 0; i < AL.Count; i++)
            {
                if (int.Parse(AL[i].ToString().Trim()) == number)
                    return false ;
            }
            return true;
        }
        /// <summary>
        /// numdigits distinct even values from 2 to 98; the first draw is added directly and later
        /// duplicates are turned away by KT. Only 49 even values exist in range, which bounds
        /// numdigits.
        /// </summary>
        public ArrayList FLS03(int numdigits)
        {
            ArrayList ds = new ArrayList();
            ds.Add(Function_FLS03());
            while (ds.Count != numdigits)
            {
                int a = Function_FLS03();
                if (KT(ds, a))
                    ds.Add(a);
            }
            return ds;
        }
        #endregion
        #region tạo 1 mảng phần tử lẻ
        /// <summary>
        /// Rejection sampling for an odd value from 1 to 99.
        /// </summary>
        public int Function_FLS04()
        {
            int a = numRandom.Next(1, 100);
            while (a % 2 == 0)
            {
                a = numRandom.Next(1, 100);
            }
            return a;
        }
        /// <summary>
        /// numdigits distinct odd values from 1 to 99, built like FLS03; 50 odd values exist in
        /// range.
        /// </summary>
        public ArrayList FLS04(int numdigits)
        {
            ArrayList ds = new ArrayList();
            ds.Add(Function_FLS04());
            while (ds.Count != numdigits)
            {
                int a = Function_FLS04();
                if(KT(ds, a))
                    ds.Add(a);
            }
            return ds;
        }
        #endregion
        #region cấp số cộng
        private int Funtion_FLS05(int N, int d)
        {
            return N + d;
        }
        /// <summary>
        /// Arithmetic run from numStar with one common difference d from 1 to 99; numStar 5, d 7
        /// and 4 terms give 5, 12, 19, 26.
        /// </summary>
        public ArrayList FLS05(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            ds.Add(numStar);
            int d = numRandom.Next(1, 100);
            for (int i = 1; i < numdigits; i++)
            {
                ds.Add(Funtion_FLS05(int.Parse(ds[ds.Count - 1].ToString()), d));
            }
            return ds;
        }
        #endregion
        #region cấp số nhân
        private int Funtion_FLS06(int N, int d)
        {
            return N * d;
        }
        /// <summary>
        /// Geometric run starting at 1 with a ratio from 1 to 5; ratio 3 and 4 terms give 1, 3, 9,
        /// 27, while ratio 1 gives all ones.
        /// </summary>
        public ArrayList FLS06(int numdigits)
        {
            int N = 1;
            ArrayList ds = new ArrayList();
            ds.Add(N);
            int d = numRandom.Next(1, 6);
            for (int i = 1; i < numdigits; i++)
            {
                ds.Add(Funtion_FLS06(int.Parse(ds[ds.Count - 1].ToString()), d));
            }
            return ds;
        }
        #endregion
        #region TAO MANG CHI BAO GOM SO DUONG
        /// <summary>
        /// Returns numdigits distinct values from 1..99.
        /// </summary>
        public ArrayList FLS07(int numdigits)
        {
            ArrayList ds = new ArrayList();
            // The count is checked before drawing, so numdigits 0 returns an empty list.
            while (ds.Count < numdigits)
            {
                int a = numRandom.Next(1, 100);
                if (KT(ds, a))
                    ds.Add(a);
            }
            return ds;
        }
        #endregion
        #region TAO MANG CHI BAO GOM SO AM
        /// <summary>
        /// Returns numdigits distinct values from -100 to -2. The upper bound of Next is exclusive,
        /// so -1 never appears.
        /// </summary>
        public ArrayList FLS08(int numdigits)
        {
            ArrayList ds = new ArrayList();
            while (ds.Count < numdigits)
            {
                int a = numRandom.Next(-100, -1);
                if (KT(ds, a))
                    ds.Add(a);
            }
            return ds;
        }
        #endregion
        #region tạo 1 số nguyên tố và chuyên thành dãy
        /// <summary>
        /// Rejection sampling for a prime from 2 to 97; 1 is drawn but rejected because
        /// MakePrinme(1) is false.
        /// </summary>
        public int MakePNext()
        {
            int gt;
            do
            {
                gt = numRandom.Next(1, 100);
            } while (!MakePrinme(gt));
            return gt;
        }
        /// <summary>
        /// numdigits distinct primes below 100; only 25 exist, which bounds numdigits.
        /// </summary>
        public ArrayList FLS09(int numdigits)
        {
            ArrayList ds = new ArrayList();
            int a;
            do
            {
                a = MakePNext();
                if (KT(ds, a))
                    ds.Add(a);
            } while (ds.Count != numdigits);
            return ds;
        }
        #endregion
        #region SO CHINH PHUONG
        /// <summary>
        /// Rejection sampling for a perfect square; in 2 to 99 only 4, 9, 16, 25, 36, 49, 64 and 81
        /// qualify.
        /// </summary>
        public int MakeSQ()
        {
            int gt;
            do
            {
                gt = numRandom.Next(2, 100);
            } while (!IsPerfectSquare(gt));
            return gt;
        }

        /// <summary>
        /// numdigits distinct squares; with eight candidates, numdigits must stay at eight or less.
        /// </summary>
        public ArrayList FLS10(int numdigits)
        {
            ArrayList ds = new ArrayList();
            int a;
            do
            {
                a = MakeSQ();
                if (KT(ds, a))
                    ds.Add(a);
            } while (ds.Count != numdigits);
            return ds;
        }
        #endregion
        #region SO NGUYEN TO AM
        /// <summary>
        /// Rejection sampling for a composite from 4 to 99.
        /// </summary>
        public int MakeC()
        {
            int gt;
            do
            {
                gt = numRandom.Next(2, 100);
            } while (!MakeCom(gt));
            return gt;
        }
        /// <summary>
        /// numdigits distinct composites below 100.
        /// </summary>
        public ArrayList FLS11(int numdigits)
        {
            ArrayList ds = new ArrayList();
            int a;
            do
            {
                a = MakeC();
                if (KT(ds, a))
                    ds.Add(a);
            } while (ds.Count != numdigits);
            return ds;
        }
        #endregion
        #region FLS12:Tao mảng chia hết cho 10
        /// <summary>
        /// A multiple of 10 from 0 to 990.
        /// </summary>
        private int MakeTen()
        {
            int gt;
            do
            {
                gt = numRandom.Next(1000);
            } while (gt % 10 != 0);
            return gt;
        }
        /// <summary>
        /// numdigits distinct multiples of 10; i advances only when KT accepts a value.
        /// </summary>
        public ArrayList FLS12(int numdigits)
        {
            ArrayList ds = new ArrayList();
            int a;
            for (int i = 0; i < numdigits; )
            {
                a = MakeTen();
                if (KT(ds, a))
                {
                    ds.Add(a);
                    i++;
                }
            }
            return ds;
        }
        #endregion
        #region FLS13:Tao mảng chia hết cho 4
        /// <summary>
        /// A multiple of 4 from 0 to 96.
        /// </summary>
        private int MakeFour()
        {
            int gt;
            do
            {
                gt = numRandom.Next(100);
            } while (gt % 4 != 0);
            return gt;
        }
        public ArrayList FLS13(int numdigits)
        {
            ArrayList ds = new ArrayList();
            int a;
            for (int i = 0; i < numdigits; )
            {
                a = MakeFour();
                if (KT(ds, a))
                {
                    ds.Add(a);
                    i++;
                }
            }
            return ds;
        }
        #endregion
        #region FLS14:Tao mảng chia hết cho 5
        /// <summary>
        /// A multiple of 5 from 0 to 95.
        /// </summary>
        private int MakeFive()
        {
            int gt;
            do
            {
                gt = numRandom.Next(100);
            } while (gt % 5 != 0);
            return gt;
        }
        public ArrayList FLS14(int numdigits)
        {
            ArrayList ds = new ArrayList();
            int a;
            for (int i = 0; i < numdigits; )
            {
                a = MakeFive();
                if (KT(ds, a))
                {
                    ds.Add(a);
                    i++;
                }
            }
            return ds;
        }
        #endregion
        #region FLS15:Tao mảng mà hiệu hai số bất kỳ đều chia hết cho 5
        /// <summary>
        /// Draws a value from 0 to 99 with the same remainder mod 5 as the list's first element, or
        /// as 1 when the list is empty; a first element of 12 allows 2, 7, 12, 17 up to 97.
        /// </summary>
        private int DifDfive(ArrayList ds)
        {
            int dif = ds.Count < 1 ? 1 : int.Parse(ds[0].ToString());
            int gt;
            do
            {
                gt = numRandom.Next(100);
            } while ((gt - dif) % 5 != 0);
            return gt;
        }
        /// <summary>
        /// Starts from numStart and adds distinct values congruent to it mod 5, so any two entries
        /// differ by a multiple of 5. At most 20 values from 0 to 99 share a remainder, which
        /// bounds numdigits.
        /// </summary>
        public ArrayList FLS15(int numStart, int numdigits)
        {
            ArrayList ds = new ArrayList();

            ds.Add(numStart);
            int gt;
            for (int i = 1; i < numdigits;)
            {
                gt = DifDfive(ds);
                if (KT(ds, gt))
                {
                    ds.Add(gt);
                    i++;
                }
            }
            return ds;
        }
        #endregion
        #endregion
        #region DAY SO THEO cap 2 so
        //===========TAO MANG CAP 2 SO=========//
        public ArrayList FOR01()
        {
            ArrayList numCat = new ArrayList();
            // x runs from 2 to 99 and y is one less, so y runs from 1 to 98; the pair is returned
            // as x then y.
            x = numRandom.Next(2, 100);
            y = x - 1;
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR02()
        {
            ArrayList numCat = new ArrayList();
            // y runs from 2 to 99 and x is one less, so here the second member is the larger one.
            y = numRandom.Next(2, 100);
            x = y - 1;
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR03()
        {
            ArrayList numCat = new ArrayList();
            // x runs from 10 to 89 and y lies 1 to 10 below it.
            x = numRandom.Next(10, 90);
            y = numRandom.Next(x - 10, x);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR04()
        {
            ArrayList numCat = new ArrayList();
            // y runs from 20 to 99 and x lies 1 to 10 below it.
            y = numRandom.Next(20, 100);
            x = numRandom.Next(y - 10, y);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR05()
        {
            ArrayList numCat = new ArrayList();
            // x runs from 11 to 99 and y is exactly 10 less.
            x = numRandom.Next(11, 100);
            y = x - 10;
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR06()
        {
            ArrayList numCat = new ArrayList();
            // y runs from 11 to 99 and x is exactly 10 less.
            y = numRandom.Next(11, 100);
            x = y - 10;
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }

        /// <summary>
        /// Pair whose difference is a nonzero multiple of 10: x 23 allows y of 3, 13, 33 up to 93.
        /// Every x from 1 to 99 shares its last digit with at least one other value in range, so
        /// the loop ends.
        /// </summary>
        public ArrayList FOR07()
        {
            ArrayList numCat = new ArrayList();
            x = numRandom.Next(1, 100);
            do
            {
                y = numRandom.Next(1, 100);
            } while ((x - y) % 10 != 0 || x == y);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR08()
        {
            ArrayList numCat = new ArrayList();
            // x runs from 3 to 99 and y is two less.
            x = numRandom.Next(3, 100);
            y = x - 2;
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR09()
        {
            ArrayList numCat = new ArrayList();
            // y runs from 3 to 99 and x is two less.
            y = numRandom.Next(3, 100);
            x = y - 2;
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR10()
        {
            ArrayList numCat = new ArrayList();
            x = numRandom.Next(1, 100);
            do
            {
                y = numRandom.Next(1, 100);
            } while (Math.Abs(x - y) != 1 || x == y);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR11()
        {
            ArrayList numCat = new ArrayList();
            x = numRandom.Next(1, 100);
            do
            {
                // x+y must be a multiple of 10 with y different from x; x 50 allows 10, 20, 30,
                // 40, 60, 70, 80 and 90.
                y = numRandom.Next(1, 100);
            } while ((x + y) % 10 != 0 || x == y);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList FOR12()
        {
            ArrayList numCat = new ArrayList();
            do
            {
                // Rejecting primes leaves a composite x from 4 to 99, which guarantees that the
                // second loop finds a divisor y of 2 or more below x; x 15 yields 3 or 5.
                x = numRandom.Next(2, 100);
            } while (IsPrime(x));
            do
            {
                y = numRandom.Next(2, 100);
            } while (x % y != 0 || x == y);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }

        #endregion
        #region day so tu nhien
        public ArrayList FOS01(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            // Rounds an odd start up to the next even, then steps by 2; start 7 with 3 terms gives
            // 8, 10, 12.
            if (numStar % 2 != 0)
                numStar++;
            for (int i = 1; i <= numdigits; i++)
            {
                ds.Add(numStar);
                numStar = numStar + 2;
            }
            return ds;
        }
        public ArrayList FOS02(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            // Rounds an even start up to odd, then steps by 2; start 4 with 3 terms gives 5, 7, 9.
            if (numStar % 2 == 0)
                numStar++;
            for (int i = 0; i < numdigits; i++)
            {
                ds.Add(numStar);
                numStar = numStar + 2;
            }
            return ds;
        }
        /// <summary>
        /// kiểm tra có phải bình phương sốn ko
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public bool IsPerfectSquare(int number)
        {
            // Rounds the square root and squares it back: 49 gives 7 and 49, a match, while 50
            // gives 7 and 49, no match. A negative number has a NaN root, so it returns false.
            if (Math.Pow(Math.Round(Math.Sqrt(number)), 2) == number)
                return true;
            return false;
        }
        //===================================================
        public ArrayList FOS03(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            int dem = 0;
            // Scans upward one number at a time from numStar, keeping squares; start 10 with 3
            // terms gives 16, 25, 36.
            while (dem < numdigits)
            {
                if (IsPerfectSquare(numStar))
                {
                    ds.Add(numStar);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }

        //===================================================
        public ArrayList FOS04(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            // Advances the start to the next multiple of 3, or leaves it if already one; start 10
            // with 3 terms gives 12, 15, 18.
            while (numStar % 3 != 0)
            {
                numStar = numStar + 1;
            }
            for (int i = 0; i < numdigits; i++)
            {
                ds.Add(numStar);
                numStar = numStar + 3;
            }
            return ds;
        }
        //===================================================
        public ArrayList FOS05(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            // Same with 5: start 11 with 3 terms gives 15, 20, 25.
            while (numStar % 5 != 0)
            {
                numStar = numStar + 1;
            }
            for (int i = 1; i <= numdigits; i++)
            {
                ds.Add(numStar);
                numStar = numStar + 5;
            }
            return ds;
        }
        //===================================================
        public ArrayList FOS06(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            int dem = 0;
            while (dem < numdigits)
            {
                // Tests numStar itself for being a square but stores numStar+1, so start 10 with 3
                // terms yields 17, 26, 37.
                if (Math.Pow(Math.Round(Math.Pow(numStar,1.0/2.0)),2) == numStar)
                {
                    ds.Add(numStar + 1);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }
        //===================================================
        public ArrayList FOS07(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            int dem = 0;
            while (dem < numdigits)
            {
                // Tests numStar+1 for being a square and stores numStar; start 10 with 3 terms
                // gives 15, 24, 35.
                if (Math.Pow(Math.Round(Math.Sqrt(numStar + 1)), 2) == numStar + 1)
                {
                    ds.Add(numStar);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }
        //===================================================
        public ArrayList FOS08(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            int dem = 0;
            while (dem < numdigits)
            {
                // Cube test through the rounded cube root; start 10 with 3 terms gives 27, 64,
                // 125.
                if (Math.Pow(Math.Round(Math.Pow(numStar, 1.0 / 3.0)), 3) == numStar)
                {
                    ds.Add(numStar);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }
        //===================================================
        public ArrayList FOS09(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            int dem = 0;
            while (dem < numdigits)
            {
                // Stores each cube plus one; start 10 with 3 terms gives 28, 65, 126.
                if (Math.Pow(Math.Round(Math.Pow(numStar, 1.0 / 3.0)), 3) == numStar)
                {
                    ds.Add(numStar + 1);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }
        //===================================================
        public ArrayList FOS10(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            int dem = 0;
            while (dem < numdigits)
            {
                // Stores each cube minus one; start 10 with 3 terms gives 26, 63, 124.
                if (Math.Pow(Math.Round(Math.Pow(numStar + 1, 1.0 / 3.0)), 3) == numStar + 1)
                {
                    ds.Add(numStar);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }

        public ArrayList FOS11(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            // Q is 2 to 8 and R is 1 to Q-2 since Next excludes its upper bound; for Q 2 the range
            // is empty and Next returns 1. Terms are Q*n+R for consecutive n from numStar, so Q 5,
            // R 2, start 3 give 17, 22, 27.
            int Q = numRandom.Next(2, 9);
            int R = numRandom.Next(1, Q - 1);
            int dem;
            dem = 1;
            while (dem <= numdigits)
            {
                ds.Add(Q * numStar + R);
                numStar = numStar + 1;
                dem = dem + 1;
            }
            return ds;
        }
        #endregion
        #region dãy số nguyên tố tự nhiên

        #region prime
        public ArrayList PRR01()
        {
            ArrayList numCat = new ArrayList();
            // Two different even values from 2 to 98.
            x = Function_FLS03();
            do
            {
                y = Function_FLS03();
            } while (y == x);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList PRR02()
        {
            ArrayList numCat = new ArrayList();
            // Two different odd values from 1 to 99.
            x = Function_FLS04();
            do
            {
                y = Function_FLS04();
            } while (y == x);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList PRR03()
        {
            ArrayList numCat = new ArrayList();
            // Two different primes below 100.
            x = MakePNext();
            do
            {
                y = MakePNext();
            } while (y == x);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList PRR04()
        {
            ArrayList numCat = new ArrayList();
            // Two different composites below 100.
            x = MakeC();
            do
            {
                y = MakeC();
            } while (x == y);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList PRR05()
        {
            ArrayList numCat = new ArrayList();
            // Two different squares from 4 to 81.
            x = MakeSQ();
            do
            {
                y = MakeSQ();
            } while (x == y);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList PRR06()
        {
            ArrayList numCat = new ArrayList();
            ArrayList ds = new ArrayList();
            // Redraws FOR03 pairs until x minus y is prime; since y lies 1 to 10 below x, the
            // difference ends up as 2, 3, 5 or 7. FOR03 also leaves the pair in the fields.
            do
            {
                ds.Clear();
                ds = FOR03();
            } while (!MakePrinme(int.Parse(ds[0].ToString()) - int.Parse(ds[1].ToString())));
            numCat.Add(ds[0]);
            numCat.Add(ds[1]);
            return numCat;
        }
        public ArrayList PRR07()
        {
            ArrayList numCat = new ArrayList();
            ArrayList ds = new ArrayList();
            // Redraws FOR03 pairs until the difference is composite: 4, 6, 8, 9 or 10.
            do
            {
                ds.Clear();
                ds = FOR03();
            } while (!MakeCom(int.Parse(ds[0].ToString()) - int.Parse(ds[1].ToString())));
            numCat.Add(ds[0]);
            numCat.Add(ds[1]);
            return numCat;
        }
        public ArrayList PRR08()
        {
            ArrayList numCat = new ArrayList();
            // x is from 1 to 99 and y is redrawn until x+y is prime; the members can be equal only
            // when both are 1, with sum 2.
            x = numRandom.Next(1, 100);
            do
            {
                y = numRandom.Next(1, 100);
            } while (!MakePrinme(x + y));
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList PRR09()
        {
            ArrayList numCat = new ArrayList();
            // Both members have distinct prime factors exactly 2 and 3 as judged by Make23, and
            // they differ.
            do
            {
                x = numRandom.Next(2, 100);
            } while (!Make23(x));
            do
            {
                y = numRandom.Next(2, 100);
            } while (!Make23(y) ||x==y);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        public ArrayList PRR10()
        {
            ArrayList numCat = new ArrayList();
            // Both members are multiples of 6 from 6 to 96, and they differ.
            do
            {
                x = numRandom.Next(2, 100);
            } while (!(ChiaHet(x, 2)&&ChiaHet(x,3)));
            do
            {
                y = numRandom.Next(2, 100);
            } while (!(ChiaHet(y, 2) && ChiaHet(y, 3))||x==y);
            numCat.Add(x);
            numCat.Add(y);
            return numCat;
        }
        #endregion
        #region số nguyên tố
        /// <summary>
        /// kiểm tra xem số đó có phải số nguyên tố ko
        /// </summary>
        /// <param name="number"></param>
        /// <returns></returns>
        public bool MakePrinme(int number)
        {
            // Trial division up to the square root; 2 and 3 pass because the loop never runs. 0
            // and 1 are handled first because for them the loop also never runs and true would be
            // returned.
            if (number == 0 || number == 1)
                return false;

            for (int i = 2; i <= Math.Sqrt(number); i++)
            {
                if (number % i == 0)
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Scans upward from numStar collecting primes; start 10 with 3 terms gives 11, 13, 17.
        /// </summary>
        public ArrayList SLS01(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            int dem = 0;
            while (dem < numdigits)
            {
                if (MakePrinme(numStar))
                {
                    ds.Add(numStar);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }
        #endregion
        #region số nguyên tố âm
        public bool MakeCom(int number)
        {
            // Values below 2 count as neither prime nor composite. From 2 up, true only when a
            // divisor exists between 2 and the square root: 9 is composite via 3, while 2, 3 and 5
            // fall through to false.
            if (number < 2)
                return false;
            for (int i = 2; i <= Math.Sqrt(number); i++)
            {
                if (number % i == 0)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Scans upward from numStar collecting composites; start 10 with 3 terms gives 10, 12, 14.
        /// </summary>
        public ArrayList SLS02(int numStar, int numdigits)
        {
            ArrayList ds = new ArrayList();
            int dem = 0;
            while (dem < numdigits)
            {
                if (MakeCom(numStar))
                {
                    ds.Add(numStar);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }
        #endregion
        #region so fibonaci
        /// <summary>
        /// kiểm tra xem có phải số fibo ko
        /// </summary>
        /// <param name="N"></param>
        /// <returns></returns>
        private bool ktfb(int N)
        {
            // Generates Fibonacci numbers until one reaches N and reports an exact hit: N 8 walks
            // 1, 2, 3, 5, 8 and returns true, N 9 stops at 13 and returns false. N 0 returns true
            // because the loop never runs.
            int num1 = 0;
            int num2 = 1;
            int num3 = 0;
            while (num3 < N)
            {
                num3 = num1 + num2;
                num1 = num2;
                num2 = num3;
            }
            if (num3 == N)
                return true;
            return false;
        }
        /// <summary>
        /// tạo dãy fibo
        /// </summary>
        /// <param name="N"></param>
        /// <returns></returns>

        private int Fibonaci(int N)
        {
            // Both base cases return 1, so indexes 0 to 5 give 1, 1, 2, 3, 5, 8; the result comes
            // from two recursive calls per level.
            if (N == 0 || N == 1)
                return 1;
            else
                return Fibonaci(N - 2) + Fibonaci(N - 1);
        }
        public ArrayList SLS03(int numdigits)
        {
            ArrayList ds = new ArrayList();
            // First numdigits terms from index 0, so 4 terms give 1, 1, 2, 3.
            for (int i = 0; i < numdigits; i++)
            {
                ds.Add(Fibonaci(i));
            }
            return ds;
        }
        #endregion
        #region pt thừ số nguyên tố 2 va 3
        /// <summary>
        /// kiem tra so nguyen to
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public bool IsPrime(long n)
        {
            // Settles 2 and 3, rejects 0, 1 and multiples of 2 or 3, then accepts anything below
            // 25, since its smallest possible factor is 5 and 5*5 is 25. Larger values are
            // trial-divided up to their square root.
            if (n == 2 || n == 3) return true;
            if (n == 0 || n == 1 || n % 2 == 0 || n % 3 == 0) return false;
            if (n < 25) return true;
            long d = 5, s = 2, e;
            e = (long)Math.Sqrt(n);
            while (d <= e)
            {
                if (n % d == 0) return false;
                // s alternates 2 and 4, so d walks 5, 7, 11, 13, 17, 19, the numbers next to
                // multiples of 6.
                d += s; s = (6 - s);
            }
            return true;
        }
        /// <summary>
        /// tách 1 SNT thành 2&3
        /// input số cần phân tích
        /// </summary>
        /// <param name="n"></param>
        /// <returns></returns>
        public bool Make23(long n)
        {
            // Collects the distinct prime factors of n in ascending order and returns true only
            // when they are exactly 2 and 3. Traces: 12 gives [2, 3], true; 18 is divided by 2 to
            // 9 and then by 3, true; 30 gives [2, 3, 5], false; 2 gives [2], false.
            int k = 2;
            ArrayList ds = new ArrayList();
            // A prime remainder, k or above, is recorded in one step instead of being divided down.
            while (n >= k)
            {
                if (IsPrime(n))
                {
                    ds.Add(n);
                    break;
                }
                if (IsPrime(k) && n % k == 0)
                {
                    ds.Add(k);
                    while (n % k == 0)
                    {
                        n = n / k;
                    }
                }
                // k moves 2, 3, 5, 7, 9 and so on; the IsPrime(k) test makes odd composites such
                // as 9 do nothing.
                if (k != 2)
                {
                    k = k + 2;
                }
                else
                {
                    k++;
                }
            }
            if (ds.Count == 2 && int.Parse(ds[0].ToString()) == 2 && int.Parse(ds[1].ToString()) == 3)
                return true;
            return false;
        }
        public bool Make235(long n)
        {
            // Same factor collection as Make23, true only for factors exactly 2, 3 and 5; 30 and
            // 60 qualify, 15 does not.
            int k = 2;
            ArrayList ds = new ArrayList();
            while (n >= k)
            {
                if (IsPrime(n))
                {
                    ds.Add(n);
                    break;
                }
                if (IsPrime(k) && n % k == 0)
                {
                    ds.Add(k);
                    while (n % k == 0)
                    {
                        n = n / k;
                    }
                }
                if (k != 2)
                {
                    k = k + 2;
                }
                else
                {
                    k++;
                }
            }
            if (ds.Count == 3 && int.Parse(ds[0].ToString()) == 2 && int.Parse(ds[1].ToString()) == 3 && int.Parse(ds[2].ToString()) == 5)
                return true;
            return false;
        }
        /// <summary>
        /// dãy số nguyên tố 2,3
        /// </summary>
        /// <param name="numStar"></param>
        /// <param name="numdigits"></param>
        /// <returns></returns>
        public ArrayList SLS04(int numStar, int numdigits)
        {
            // Collects numbers whose distinct prime factors are exactly 2 and 3; start 1 with 4
            // terms gives 6, 12, 18, 24.
            ArrayList ds = new ArrayList();
            int dem = 0;
            while (dem < numdigits)
            {
                if (Make23(numStar))
                {
                    ds.Add(numStar);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }
        /// <summary>
        /// dãy số nguyên tố 2,3,5
        /// </summary>
        /// <param name="numStar"></param>
        /// <param name="numdigits"></param>
        /// <returns></returns>
        public ArrayList SLS05(int numStar, int numdigits)
        {
            // Same for 2, 3 and 5; start 1 with 3 terms gives 30, 60, 90.
            ArrayList ds = new ArrayList();
            int dem = 0;
            while (dem < numdigits)
            {
                if (Make235(numStar))
                {
                    ds.Add(numStar);
                    dem++;
                }
                numStar = numStar + 1;
            }

            return ds;
        }
        #endregion
        #region G.Fibonaci
        private int MakeGFi(int N)
        {
            // Sum of 1 to N plus Fibonaci(N): N 1 gives 1+1=2, N 2 gives 3+2=5, N 3 gives 6+3=9.
            int ts = 0;
            for (int i = 1; i <= N; i++)
            {
                ts = ts + i;
            }
            return ts + Fibonaci(N);
        }
        /// <summary>
        /// Dãy số có dạng n + F(n) <n: Tổng của dãy só tự nhiên>
        /// </summary>
        /// <param name="S"></param>
        /// <returns></returns>

        public ArrayList SLS06(int numdigits)
        {
            // Terms for N from 1 to numdigits, so 3 terms give 2, 5, 9.
            ArrayList ds = new ArrayList();
            for (int i = 1; i <= numdigits; i++)
            {
                ds.Add(MakeGFi(i));
            }
            return ds;
        }
        /// <summary>
        /// dãy số có dạng Ni,Mi i=1,2...
        /// </summary>
        /// <param name="numStar"></param>
        /// <param name="numdigits"></param>
        /// <returns></returns>
        #region dạng Ni,Mi
        private int Make07(int n)
        {
            // Random value from n to 99; the callers pass the term count as the lower bound.
            return numRandom.Next(n, 100);
        }
        public ArrayList SLS07(int numdigits)
        {
            // Interleaves a rising run from N with a falling run from M, checking the count before
            // every add so an odd numdigits ends on an N term; N 10, M 20 and 5 terms give 10, 20,
            // 11, 19, 12.
            ArrayList ds = new ArrayList();
            int N = Make07(numdigits);
            int M = Make07(numdigits);
            while (true)
            {
                if (ds.Count == numdigits) break;
                ds.Add(N);
                if (ds.Count == numdigits) break;
                ds.Add(M);
                N++;
                M--;

            }
            return ds;
        }
        #endregion
        #region dãy dạng Ni,Mi,Qi,Pi,i=1,2
        private int Make08(int N)
        {
            return numRandom.Next(N, 100);
        }
        public ArrayList SLS08(int numdigits)
        {
            // Four interleaved runs, N and M rising while Q and P fall; N 10, M 30, Q 50, P 70 and
            // 6 terms give 10, 30, 50, 70, 11, 31.
            ArrayList ds = new ArrayList();
            int N = Make08(numdigits);
            int M = Make08(numdigits);
            int Q = Make08(numdigits);
            int P = Make08(numdigits);
            while (true)
            {
                if (ds.Count == numdigits) break;
                ds.Add(N);
                if (ds.Count == numdigits) break;
                ds.Add(M);
                if (ds.Count == numdigits) break;
                ds.Add(Q);
                if (ds.Count == numdigits) break;
                ds.Add(P);
                N++;
                M++;
                Q--;
                P--;
            }
            return ds;
        }
        #endregion
        #endregion
        #endregion
        #region day so ngon ngu tu nhien

        #region so tu nhien
        private int NaturalSeq(int n)
        {
            // Returns n+1; the += changes only the local copy of the parameter.
            return n += 1;
        }
        /// <summary>
        /// dãy chữ số số tụ nhiên không quá 100 viết liền nhau
        /// </summary>
        /// <param name="numStart"></param>
        /// <param name="numDigits"></param>
        /// <returns></returns>
        public ArrayList SPS03(int numStart, int numDigits)
        {
            // A start above 95 is replaced by a random start from 0 to 95, then consecutive
            // integers follow until numDigits terms or until the next would reach 100; start 95
            // with 8 terms stops at 95 to 99.
            ArrayList ds = new ArrayList();
            if (numStart > 95)
                numStart = numRandom.Next(0, 96);
            ds.Add(numStart);
            int num;

            for (int i = 1; i < numDigits; i++)
            {
                num = NaturalSeq(int.Parse(ds[ds.Count - 1].ToString()));
                if (num >= 100)
                    return ds;
                ds.Add(num);
            }
            return ds;
        }
        #endregion

        #region so chan
        private int EvenSeq(int n)
        {
            return n + 2;
        }
        /// <summary>
        /// dãy số chẵn không quá 100 viết liền nhau
        /// </summary>
        /// <param name="numStart"></param>
        /// <param name="numDigits"></param>
        /// <returns></returns>
        public ArrayList SPS04(int numStart, int numDigits)
        {
            ArrayList ds = new ArrayList();
            // A start above 90 is replaced by one from 0 to 90 and then rounded up to even; terms
            // step by 2 and stop before 100, so start 89 gives 90, 92, 94, 96, 98 at most.
            if (numStart > 90)
                numStart = numRandom.Next(0, 91);
            if (numStart % 2 != 0)
                numStart++;
            ds.Add(numStart);
            int num;

            for (int i = 1; i < numDigits; i++)
            {
                num = EvenSeq(int.Parse(ds[ds.Count - 1].ToString()));
                if (num >= 100)
                    return ds;
                ds.Add(num);
            }
            return ds;
        }

        #endregion
        #region so le
        private int OddSeq(int n)
        {
            return n + 2;
        }
        /// <summary>
        /// dãy số lẻ nhỏ hơn 100 viết liền nhau
        /// </summary>
        /// <param name="numStart"></param>
        /// <param name="numDigits"></param>
        /// <returns></returns>
        public ArrayList SPS05(int numStart, int numDigits)
        {
            ArrayList ds = new ArrayList();
            // A start above 91 is replaced by one from 0 to 91 and then rounded up to odd, so 0
            // becomes 1; terms step by 2 and stop before 100.
            if (numStart > 91)
                numStart = numRandom.Next(0, 92);
            if (numStart % 2 == 0)
                numStart++;
            ds.Add(numStart);
            int num;

            for (int i = 1; i < numDigits; i++)
            {
                num = OddSeq(int.Parse(ds[ds.Count - 1].ToString()));
                if (num >= 100)
                    return ds;
                ds.Add(num);
            }
            return ds;
        }
        #endregion
        #region day liên tiếp nếu đúng theo thứ tự tên số trong tieng viet
        /// <summary>
        /// dãy result
        /// </summary>
        /// <param name="numDigits"></param>
        /// <returns></returns>
        public ArrayList SPS06(int numDigits)
        {
            ArrayList ds = new ArrayList();
            int vtAlphabet;
            // Starting index is 0 to 6, and reading stops at the end of the table, so a start of 6
            // gives at most five entries.
            vtAlphabet = numRandom.Next(0, 7);

            for (int i = 0; i < numDigits; i++)
            {
                if (vtAlphabet >= Alphabet.Length)
                    return ds;
                int so = Alphabet[vtAlphabet];
                vtAlphabet++;
                ds.Add(so);
            }
            return ds;
        }
        #endregion
        #endregion
    }
}
