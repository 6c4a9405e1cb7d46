/*
 * Builds the 开挖深沟计算书 report. DoCalculate reads the unit's inputs, works out stresses and checks,
 * fills the report fields, then registers the book. _加载资料 must run first, because _提取表数据 uses
 * every input it sets and produces the values that _填写Word内容 writes; the three share all state
 * through private fields. _提取表数据 takes one of two paths on the text of mKWKD_WZ, each choosing its
 * own picture and texts and filling a different set of results, and both then reach a shared final
 * check. Each check compares a computed stress with an allowable value from the database and
 * writes one of two report tags, black below the limit and red otherwise.
 */
using System;
using System.Data;
using ProjectSetting;
using JYDLXLDrawing;
using JYDLXLDrawing.Args;
using Strings;

namespace QJKGAndGCal_Cal
{
    /// <summary>
    /// 开挖深沟计算书
    /// </summary>
    public class TrenchSupportCalc : CalBaseClass
    {
        public override void DoCalculate(int docType)
        {
            _加载资料();

            _提取表数据();

            _填写Word内容();

            // The book is registered only after the steps above return. If they throw, CalBookName
            // stays empty, since Calculate cleared it.
            AddCalBook("开挖深沟计算书");
        }

        //开挖深度
        private string mKWKD_WZ = string.Empty;
        //材料强度设计值 N/mm2
        private double mCLQDSJZ = 0;
        //施工机械直径  n/mm
        private double mSGJXZJ = 0;
        //地面堆载  KN/m2
        private int mDMDZ = 0;
        //坑深 H m
        private double mKS = 0;
        //堆载距坑边边缘距离 m
        private double mDZJL = 0;
        //立柱纵向间距 mm
        private double mLZZXJJ = 0;
        //土层表
        private string mJSJG = string.Empty;
        //基坑顶宽 mm
        private double mKWKD = 0;
        //覆土深度 mm m
        private double mFTSD = 0;
        //土体容重  kn/m3  kg/m3
        private double mTTRZ = 0;
        //内聚力 kpa
        private double mNJL = 0;
        //容许弯应力、容许压应力、容许剪应力
        private double mWCK1 = 0, mWCK2 = 0, mWCK3 = 0;
        //净宽 m
        private double mJK = 0;
        //净高 m
        private double mJG = 0;
        //墙厚  mm
        private double mQH = 0;
        //板厚  mm
        private double mBH = 0;
        //立柱间距  m
        private double mLZJJ = 0;

        private static string _文本(int key)
        {
            // Returns the text StringResolver gives for this key, interned so that repeated
            // lookups share one string instance.
            return string.Intern(StringResolver.ResolveString("", key));
        }

        private void _加载资料()
        {
            // This field stays text because _提取表数据 compares it with "3m以内" to choose its path.
            mKWKD_WZ = GetFieldString("开挖深度[1100690778]");
            mCLQDSJZ = GetFieldDouble("材料强度[11959584]");
            // Most lengths are divided by 1000 on read, but mKWKD, mKS, mNJL and mCLQDSJZ are used
            // as entered.
            mSGJXZJ = GetFieldDouble("施工机械直径[478420910]") / 1000;
            // GetFieldInt truncates, so 12.7 becomes 12; the value is later appended to a filter
            // text.
            mDMDZ = GetFieldInt("地面堆载[1819867489]");
            mKS = GetFieldDouble("坑深[1785652332]");
            mDZJL = GetFieldDouble("堆载距边缘[1399384404]") / 1000;
            mLZZXJJ = GetFieldDouble("立柱纵向间距[35406672]") / 1000;
            mJK = GetFieldDouble("净宽[804727665]") / 1000;
            mJG = GetFieldDouble("净高[1770253611]") / 1000;
            mQH = GetFieldDouble("墙厚[1233816403]") / 1000;
            mBH = GetFieldDouble("板厚[154329869]") / 1000;
            mLZJJ = GetFieldDouble("立柱间距[995120925]") / 1000;
            mKWKD = GetFieldDouble("基坑顶宽[1338657539]");
            mFTSD = GetFieldDouble("覆土深度[65643066]") / 1000;
            mTTRZ = GetFieldDouble("土体容重[1505700656]") / 1000;
            mNJL = GetFieldDouble("内聚力[1699588946]");
            // Holds the layer table as text: rows are separated by ';' and columns by ','. The
            // table is parsed in _提取表数据.
            mJSJG = GetFieldString("内摩擦角[1540037946]");
        }

        private void _提取表数据()
        {
            //表格
            JYDTable tab = new JYDTable();
            JYDTable.JYDColumn pc = null;
            //列宽
            pc = tab.AddColumn(_文本(184583752));
            // The five columns get fixed widths of 50, 70, 70, 150 and 150.
            pc.Width = 50;
            pc = tab.AddColumn(_文本(1221751589));
            pc.Width = 70;
            pc = tab.AddColumn(_文本(429207428));
            pc.Width = 70;
            pc = tab.AddColumn(_文本(1880898233));
            pc.Width = 150;
            pc = tab.AddColumn(_文本(1678658858));
            pc.Width = 150;
            double d1, d2;
            d1 = d2 = 0;
            // Every ';'-separated row needs at least five comma-separated columns, and columns 2
            // to 4 must parse as numbers. A trailing ';' produces an empty row, and reading r[1]
            // from it throws IndexOutOfRangeException.
            string[] strJSJG = mJSJG.Split(';');
            for (int i = 0; i < strJSJG.Length; i++)
            {
                string s = strJSJG[i];
                string[] r = s.Split(',');
                tab.AddRow(new object[] { r[0], r[1], r[2], r[3], r[4] });
                // Column 3 and column 4 are each weighted by column 2. For example, rows
                // "1,a,2,18,20" and "2,b,3,19,30" give d1 = 2·18 + 3·19 = 93 and d2 = 2·20 + 3·30
                // = 130.
                d1 += double.Parse(r[3]) * double.Parse(r[2]);
                d2 += double.Parse(r[4]) * double.Parse(r[2]);
            }
            // Both sums are divided by mKWKD, so mKWKD = 5 gives mJQPJZD = 18.6 and mJQPJNMCJ =
            // 26. An mKWKD of 0 produces infinity or NaN rather than an exception.
            mJQPJZD = d1 / mKWKD;
            mJQPJNMCJ = d2 / mKWKD;
            SetReportField("沟主体结构", tab);

            string strSql = _文本(416200024) + mDMDZ, strSql1;
            DataRow[] dr;

            // The first row of the first lookup supplies two column values, which are formatted
            // into the filter for the second lookup.
            dr = FindFromDB(_文本(357632019), strSql, "");
            if (dr.Length > 0)
            {
                strSql1 = string.Format(_文本(1178532174), dr[0][_文本(1066512361)].ToString(), dr[0][_文本(1576462273)].ToString());
                dr = FindFromDB(_文本(1932078629), strSql1, string.Empty);
            }
            // If either lookup finds nothing, this block is skipped. mWCK1 to mWCK3 and E1 then
            // keep their values from an earlier run on this instance, or 0 on the first run.
            if (dr.Length > 0)
            {
                // Table values are multiplied by 1000 here and divided by 1000 again for the
                // report, so 13 is held as 13000 and shown as 13.
                mWCK1 = 1000 * double.Parse(dr[0][_文本(718662074)].ToString());
                mWCK2 = 1000 * double.Parse(dr[0][_文本(805362526)].ToString());
                mWCK3 = 1000 * double.Parse(dr[0][_文本(189178298)].ToString());
                E1 = 1000 * double.Parse(dr[0][_文本(691430938)].ToString());
            }

            // Computes mJQPJZD·mKWKD·tan²(45° − mJQPJNMCJ/2), with the angle converted to radians.
            // Since mJQPJZD·mKWKD equals d1, the example gives 93·tan²(32°) = 93·0.3905 ≈ 36.3.
            mWCHZ = mJQPJZD * mKWKD * Math.Pow(Tan((45 - mJQPJNMCJ / 2) * PI / 180), 2);

            string strCG = string.Empty;
            string strTxt = string.Empty;

            // Only this exact text selects this path; any other value, including an empty one,
            // takes the else branch.
            if (mKWKD_WZ == "3m以内")
            {
                mImgSC = Properties.Resources.水平档土板管沟支撑;
                mGdwzsl = _文本(2103668475) + 1000 * mQH + _文本(1060526617);
                mLeBianyao = _文本(1916901517) + mCLQDSJZ + _文本(86009554);
                // For example, 36.3 × 1.2 gives mXHZ = 43.56.
                mXHZ = mWCHZ * mLZZXJJ;

                // The moment mXHZ·mQH²/8 is divided by the section modulus mLZZXJJ·mDZJL²/6 to
                // give the stress checked against mWCK1. If mDZJL is 0, the stress is infinity,
                // which fails the test below and takes the red branch.
                mDBWJ = mXHZ * Pow(mQH, 2) / 8;
                mDBDKJ = mLZZXJJ * Pow(mDZJL, 2) / 6;
                mDBWQYL = mDBWJ / mDBDKJ;
                // The test is strictly less-than, so a stress equal to the allowable value is
                // reported in red.
                if (mDBWQYL < mWCK1)
                {
                    // The stress is shown rounded to two decimals, while the allowable value is
                    // only divided by 1000, not rounded.
                    strTxt = _文本(1061156734) + Math.Round(mDBWQYL / 1000, 2) + _文本(1721263497) + mWCK1 / 1000 + _文本(200971);
                    // The pass and fail cases write different report tags. Only the tag set in
                    // this run holds a value, so GetReportFieldInfo returns false for the other
                    // one.
                    SetReportField(_文本(1518724813), strTxt, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
                }
                else
                {
                    strTxt = _文本(1449484472) + Math.Round(mDBWQYL / 1000, 2) + _文本(1879712720) + mWCK1 / 1000 + _文本(1669675295);
                    SetReportField(_文本(989748450), strTxt, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
                }

                mDBJL = mXHZ * mQH / 2;
                // The shear stress is 3·mDBJL/(2·mLZZXJJ·mDZJL) and is checked against mWCK3.
                mDBJYL = 3 * mDBJL / (2 * mLZZXJJ * mDZJL);
                if (mDBJYL < mWCK3)
                {
                    strTxt = _文本(350378839) + Math.Round(mDBJYL / 1000, 2) + _文本(1681118592) + mWCK3 / 1000 + _文本(2109664878);
                    SetReportField(_文本(1990960363), strTxt, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
                }
                else
                {
                    strTxt = _文本(530890906) + Math.Round(mDBJYL / 1000, 2) + _文本(57066054) + mWCK3 / 1000 + _文本(1523662429);
                    SetReportField(_文本(2079403814), strTxt, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
                }

                // ea and ei for the solver are built from E1, mJK and mJG.
                double ea = E1 * mJK * mJG / 1000;
                double ei = E1 * mJK * Pow(mJG, 3) / 12;
                // The solver runs on LXL, which Calculate recreated for this run. Its result
                // supplies four bitmaps, stored as Image fields, and the maxima used below.
                LXLModel.LXLModel.LXLResult res = LXLModel.LXLModel.浅基坑连续梁线荷载(LXL, 1000 * (mKWKD - mFTSD - mTTRZ), 1000 * mFTSD, 1000 * mTTRZ, mCLQDSJZ, mXHZ, ea, ei);
                SetReportField(_文本(355230587), string.Empty, null, RtfColor.White, RtfColor.White, res.JgBmp, RtfType.Image);
                SetReportField(_文本(1848928943), string.Empty, null, RtfColor.White, RtfColor.White, res.WjBmp, RtfType.Image);
                SetReportField(_文本(1921462829), string.Empty, null, RtfColor.White, RtfColor.White, res.JlBmp, RtfType.Image);
                SetReportField(_文本(1802088309), string.Empty, null, RtfColor.White, RtfColor.White, res.WyBmp, RtfType.Image);
                MaxWJ = res.MaxWJ;
                MaxJL = res.MaxJL;
                // Only this path takes mZZFL from the solver; the else branch computes it from
                // mPJTYL.
                mZZFL = res.MaxZZFL;

                // The post section modulus is mJK·mJG²/6, and its stress uses the solver's MaxWJ.
                mLZDKJ = mJK * Pow(mJG, 2) / 6;
                mLZWQYL = MaxWJ / mLZDKJ;
                if (mLZWQYL < mWCK1)
                {
                    strTxt = _文本(2005148667) + Math.Round(mLZWQYL / 1000, 2) + _文本(1879213213) + mWCK1 / 1000 + _文本(1848113771);
                    SetReportField(_文本(815552024), strTxt, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
                }
                else
                {
                    strTxt = _文本(1150194854) + Math.Round(mLZWQYL / 1000, 2) + _文本(153192858) + mWCK1 / 1000 + _文本(1200501395);
                    SetReportField(_文本(1305656619), strTxt, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
                }

                mLZJYL = 3 * MaxJL / (2 * mJK * mJG);
                if (mLZJYL < mWCK3)
                {
                    strTxt = _文本(2068673274) + Math.Round(mLZJYL / 1000, 2) + _文本(601047810) + mWCK3 / 1000 + _文本(433734461);
                    SetReportField(_文本(1021482876), strTxt, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
                }
                else
                {
                    strTxt = _文本(114711160) + Math.Round(mLZJYL / 1000, 2) + _文本(1584714185) + mWCK3 / 1000 + _文本(116503919);
                    SetReportField(_文本(1752642495), strTxt, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
                }

                // strCG holds the path-specific text that is inserted into a shared sentence after
                // the branch.
                strCG = _文本(1257077015);
            }
            else
            {
                mImgSC = Properties.Resources.竖向挡土板管沟支撑;
                // This path fills mGdwzsl and mLeBianyao from mNJL and mSGJXZJ instead of mQH and
                // mCLQDSJZ.
                mGdwzsl = _文本(1421742948) + mNJL + _文本(1277907569);
                mLeBianyao = _文本(1452638040) + 1000 * mSGJXZJ + _文本(83812090);
                mXHZ = mWCHZ * mLZZXJJ;

                // Here ea and ei for the solver are built from mLZZXJJ and mDZJL.
                double ea = E1 * mLZZXJJ * mDZJL;
                double ei = E1 * mLZZXJJ * Pow(mDZJL, 3) / 12;
                LXLModel.LXLModel.LXLResult res = LXLModel.LXLModel.浅基坑连续梁线荷载(LXL, 1000 * (mKWKD - mFTSD - mTTRZ), 1000 * mFTSD, 1000 * mTTRZ, mNJL, mXHZ, ea, ei);
                SetReportField(_文本(910261740), string.Empty, null, RtfColor.White, RtfColor.White, res.JgBmp, RtfType.Image);
                SetReportField(_文本(228983506), string.Empty, null, RtfColor.White, RtfColor.White, res.WjBmp, RtfType.Image);
                SetReportField(_文本(116830148), string.Empty, null, RtfColor.White, RtfColor.White, res.JlBmp, RtfType.Image);
                SetReportField(_文本(215297039), string.Empty, null, RtfColor.White, RtfColor.White, res.WyBmp, RtfType.Image);
                MaxWJ = res.MaxWJ;
                MaxJL = res.MaxJL;

                mDBDKJ = mLZZXJJ * Pow(mDZJL, 2) / 6;
                // On this path the board stress uses the solver's MaxWJ. mDBWJ and mDBJL are not
                // set here, so the report shows their earlier values, or 0.
                mDBWQYL = MaxWJ / mDBDKJ;
                if (mDBWQYL < mWCK1)
                {
                    strTxt = _文本(934789836) + Math.Round(mDBWQYL / 1000, 2) + _文本(1891932333) + mWCK1 / 1000 + _文本(2111019145);
                    SetReportField(_文本(342371156), strTxt, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
                }
                else
                {
                    strTxt = _文本(2081450737) + Math.Round(mDBWQYL / 1000, 2) + _文本(1152396535) + mWCK1 / 1000 + _文本(7199181);
                    SetReportField(_文本(790900746), strTxt, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
                }

                mDBJYL = 3 * MaxJL / (2 * mLZZXJJ * mDZJL);
                if (mDBJYL < mWCK3)
                {
                    strTxt = _文本(1540899013) + Math.Round(mDBJYL / 1000, 2) + _文本(1175237777) + mWCK3 / 1000 + _文本(1177660653);
                    SetReportField(_文本(1326422345), strTxt, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
                }
                else
                {
                    strTxt = _文本(1257277986) + Math.Round(mDBJYL / 1000, 2) + _文本(754638865) + mWCK3 / 1000 + _文本(1602536903);
                    SetReportField(_文本(1010136642), strTxt, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
                }

                // This is (mKWKD − mFTSD − mTTRZ)/(mNJL − 1). For example, (5 − 0.5 − 0.018)/3 ≈
                // 1.494. An mNJL of 1 divides by zero and gives infinity or NaN.
                mZCJJ = (mKWKD - mFTSD - mTTRZ) / (mNJL - 1);
                // mPJTYL is the mean of mWCHZ and mWCHZ·(mZCJJ/2 + mTTRZ)/mKWKD. For example, 36.3
                // and 36.3·0.765/5 ≈ 5.55 average to about 20.93.
                mPJTYL = (mWCHZ + mWCHZ / mKWKD * (mZCJJ / 2 + mTTRZ)) / 2;

                // For example, 0.1·20.93·1.5² ≈ 4.71. mLZJL and mZZFL below use the same mPJTYL
                // with factors 0.6 and 0.1.
                mLZWJ = 0.1 * mPJTYL * Pow(mSGJXZJ, 2);
                mLZDKJ = mJK * Pow(mJG, 2) / 6;
                mLZWQYL = mLZWJ / mLZDKJ;
                if (mLZWQYL < mWCK1)
                {
                    strTxt = _文本(943934596) + Math.Round(mLZWQYL / 1000, 2) + _文本(79011379) + mWCK1 / 1000 + _文本(565675878);
                    SetReportField(_文本(1900010190), strTxt, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
                }
                else
                {
                    strTxt = _文本(1910102098) + Math.Round(mLZWQYL / 1000, 2) + _文本(1948998387) + mWCK1 / 1000 + _文本(778266552);
                    SetReportField(_文本(873262062), strTxt, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
                }

                mLZJL = 0.6 * mPJTYL * mSGJXZJ;
                mLZJYL = 3 * mLZJL / (2 * mJK * mJG);
                if (mLZJYL < mWCK3)
                {
                    strTxt = _文本(2042939312) + Math.Round(mLZJYL / 1000, 2) + _文本(1736055399) + mWCK3 / 1000 + _文本(528575317);
                    SetReportField(_文本(1928662010), strTxt, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
                }
                else
                {
                    strTxt = _文本(1530468364) + Math.Round(mLZJYL / 1000, 2) + _文本(492346042) + mWCK3 / 1000 + _文本(1272628579);
                    SetReportField(_文本(878290777), strTxt, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
                }

                mZZFL = 0.1 * mPJTYL * mSGJXZJ;
                strCG = _文本(1184087365);
            }

            // Both paths meet here, and the shared sentence wraps the chosen path's strCG.
            SetReportField(_文本(1955140260), _文本(605248110) + strCG + _文本(2072830010));

            mCSMJ = mBH * mLZJJ;
            mCSGXJ = mBH * Pow(mLZJJ, 3) / 12;
            // The radius sqrt(mCSGXJ/mCSMJ) reduces to mLZJJ/√12, so mLZJJ = 0.1 gives about
            // 0.0289.
            mHZBJ = Pow(mCSGXJ / mCSMJ, 0.5);
            // mKS is not divided by 1000 on read, unlike the two lengths subtracted here. For
            // example, 3 − 2.4 − 0.4 gives 0.2.
            mCSCD = mKS - mLZZXJJ * 2 - mJG * 2;
            mCXB = mCSCD / mHZBJ;
            // With the example, λ = 0.2/0.0289 ≈ 6.93 and mWDXS = 3000/48 ≈ 62.5. A λ of 0 makes
            // mWDXS infinite and mCSYL 0, which then passes the check.
            mWDXS = 3000 / Pow(mCXB, 2);
            mCSYL = mZZFL / (mCSMJ * mWDXS);
            // This uses the same strict less-than test, here against mWCK2.
            if (mCSYL < mWCK2)
            {
                strTxt = _文本(1163329500) + Math.Round(mCSYL / 1000, 2) + _文本(186261004) + mWCK2 / 1000 + _文本(102107568);
                SetReportField(_文本(1166723688), strTxt, null, RtfColor.Black, RtfColor.White, null, RtfType.Text);
            }
            else
            {
                strTxt = _文本(784101327) + Math.Round(mCSYL / 1000, 2) + _文本(201006) + mWCK2 / 1000 + _文本(1386228925);
                SetReportField(_文本(892977712), strTxt, null, RtfColor.Red, RtfColor.White, null, RtfType.Text);
            }
        }

        private void _填写Word内容()
        {
            // Fixed tags are written after both paths. A value the chosen path did not set is
            // written anyway, taken from an earlier run on this instance or 0.
            SetReportField("管沟1", mGdwzsl);
            SetReportField("管沟2", mLeBianyao);
            SetReportField("管沟图", string.Empty, null, RtfColor.White, RtfColor.White, mImgSC, RtfType.Image);

            // Each value is rounded to two decimals through SetDoubleField. The allowable values
            // and E1 are divided back by 1000 for display.
            SetDoubleField("KCGC", mJQPJZD);
            SetDoubleField("DMDZ", mJQPJNMCJ);
            SetDoubleField("JK", mWCK1 / 1000);
            SetDoubleField("JG", mWCK2 / 1000);
            SetDoubleField("QH", mWCK3 / 1000);
            SetDoubleField("BH", E1 / 1000);
            SetDoubleField("GJK", mWCHZ);
            SetDoubleField("WD", mLZZXJJ);
            SetDoubleField(_文本(876572982), mXHZ);
            // mDBWJ keeps three decimals; every other value uses two.
            SetDoubleField(_文本(303250447), 3, mDBWJ);
            SetDoubleField(_文本(2140230467), mQH);
            // These multipliers undo the /1000 applied to each length on read: a product of three
            // lengths is multiplied by 1e9, of two by 1e6 and of four by 1e12.
            SetDoubleField(_文本(1958699923), mDBDKJ * 1e9);
            SetDoubleField(_文本(603162934), mDBWQYL / 1000);
            SetDoubleField(_文本(120203463), mDBJL);
            // mDBJL appears twice, once as it is and once multiplied by 1000.
            SetDoubleField(_文本(1693464854), mDBJL * 1000);
            SetDoubleField(_文本(58881734), mDBJYL / 1000);
            SetDoubleField(_文本(1835453275), mLZDKJ * 1e9);
            SetDoubleField(_文本(321685382), mLZWQYL / 1000);
            SetDoubleField(_文本(805000355), MaxWJ);
            SetDoubleField(_文本(1274041288), MaxJL);
            SetDoubleField(_文本(341712608), mZZFL);
            SetDoubleField(_文本(1513118763), mLZJYL / 1000);
            SetDoubleField(_文本(1923028385), MaxJL * 1000);
            SetDoubleField(_文本(1442187617), mPJTYL);
            SetDoubleField(_文本(2079511073), mLZWJ);
            SetDoubleField(_文本(1898500570), mSGJXZJ);
            SetDoubleField(_文本(1778953688), mLZJL);
            SetDoubleField(_文本(815351053), mZZFL);
            SetDoubleField(_文本(786957037), mCSMJ * 1e6);
            SetDoubleField(_文本(283885170), mCSGXJ * 1e12);
            SetDoubleField(_文本(2106492043), mHZBJ * 1000);
            SetDoubleField(_文本(250668971), mCSCD * 1000);
            SetDoubleField(_文本(1591469658), mCXB);
            SetDoubleField(_文本(1783464971), mWDXS);
            SetDoubleField(_文本(420963785), mCSYL / 1000);
            SetDoubleField(_文本(271234444), mZCJJ);
            SetDoubleField(_文本(1487847931), mTTRZ);
        }

        /// <summary>
        /// Declaring fields after the methods has no effect, because every field gets its initial
        /// value when the object is built, before DoCalculate runs.
        /// </summary>
        private double E1 = 0;                   //弹性模量E
        //加权平均重度、加权平均内摩擦角
        private double mJQPJZD = 0, mJQPJNMCJ = 0;

        /// <summary>
        /// The constructor needs no setup; WorkUnit must be set before Calculate.
        /// </summary>
        public TrenchSupportCalc() { }

        /// <summary>
        /// Holds one of the two embedded pictures, chosen by the path taken in _提取表数据.
        /// </summary>
        private System.Drawing.Image mImgSC = null;
        /// <summary>
        /// mGdwzsl and mLeBianyao are built per path from different inputs and written as 管沟1 and
        /// 管沟2.
        /// </summary>
        private string mGdwzsl = string.Empty;

        private string mLeBianyao = string.Empty;

        //外侧荷载
        private double mWCHZ = 0;
        //线荷载
        private double mXHZ = 0;
        //挡板弯矩
        private double mDBWJ = 0;
        //挡板抵抗矩
        private double mDBDKJ = 0;
        //挡板弯应力
        private double mDBWQYL = 0;
        //挡板剪力
        private double mDBJL = 0;
        //挡板剪应力
        private double mDBJYL = 0;
        //支撑反力
        private double mZZFL = 0;
        //连续梁最大弯矩
        private double MaxWJ = 0;
        //连续梁最大剪力
        private double MaxJL = 0;
        //立柱抵抗矩
        private double mLZDKJ = 0;
        //立柱弯应力
        private double mLZWQYL = 0;
        //立柱剪应力
        private double mLZJYL = 0;
        //平均土压力
        private double mPJTYL = 0;
        //立柱弯矩
        private double mLZWJ = 0;
        //立柱剪力
        private double mLZJL = 0;
        //撑杆截面面积
        private double mCSMJ = 0;
        //撑杆惯性矩
        private double mCSGXJ = 0;
        //回转半径
        private double mHZBJ = 0;
        //撑杆计算长度
        private double mCSCD = 0;
        //长细比
        private double mCXB = 0;
        //稳定系数
        private double mWDXS = 0;
        //撑杆应力
        private double mCSYL = 0;
        //支撑间距
        private double mZCJJ = 0;
    }
}
