/*
 * Checks a lifting frame and its parts, and writes the results into a calculation report.
 * DoCalculate reads the report inputs into fields and loads lookup tables from an XML file. It
 * then picks the report sections to show, writes the inputs back, and runs the calculation steps.
 * The steps share their results through the Res_* fields, so a later step reads values that an
 * earlier one stored. That makes the call order in ReturnRes and SetValue binding. Three inputs
 * choose the path: sjybg adds the boom steps, jjcs_id == 1 picks the attachment branch over the
 * guy-rope branch, and chkjc picks which foundation check runs.
 */
using ProjectSetting;
using System;
using System.Data;

namespace HoistFrameCalculation
{
    /// <summary>
    /// GetField*, SetDoubleField, SetReportField and AddCalBook are called without qualification
    /// and are not declared in this class, so they are inherited from CalBaseClass; DoCalculate
    /// overrides the base entry point.
    /// </summary>
    public class HoistFrameCalculator : CalBaseClass
    {
        //L2-L1参数
        DataSet _ds = null;//缓存XML数据在数据集中

        //数据库参数
        #region
        double jjgd = 0;
        double jjcb = 0;
        double jjdb = 0;
        double xsK = 0;
        double xsf0 = 0;
        int jjcs_id = 0;
        string jjcs_name = "";
        double jjzzl = 0;
        double dszzl = 0;
        double jjqdwz = 0;
        double fhzsjz = 0;
        double qdwz = 0;
        /// <summary>
        /// Read from Field_sjybg in GetParameter; when true, the boom steps (ReturnResybg,
        /// ReturnResYbg, the tension split, Res_10 and the boom pivot check) join the run.
        /// </summary>
        bool sjybg = true;
        /// <summary>
        /// 1 and 0 pick a table in GetXgInfo; any other value makes GetXgInfo compute the area of a
        /// round tube from ggwj and ggbh instead.
        /// </summary>
        int jmlx_id = 1;
        string jmlx_name = "";
        /// <summary>
        /// Entries are split by ';' and fields by ','; only field 1, a height, is read, and the
        /// loops take the entries in order from index 0.
        /// </summary>
        string Floors = "";
        int xgxh_typeid = 0;
        string xgxh_typecaption = "";
        double ggwj = 0;
        double ggbh = 0;
        /// <summary>
        /// Number of Floors entries read by the attachment loops (jjcs_id == 1).
        /// </summary>
        int fqjds = 0;
        double y = 0;
        double x1 = 0;
        double x2 = 0;
        double jj = 0;
        double bjyxs = 0;
        /// <summary>
        /// Loop bound for the guy-rope loops; it is a double, so 2.5 would run indices 0, 1 and 2.
        /// </summary>
        double lfsds = 0;
        double aqxs = 0;
        double ybgzz = 0;
        double ybgggwj = 0;
        double ybgggbh = 0;
        double ybgc = 0;
        double jl = 0;
        /// <summary>
        /// jj1, jj2 and jj are angles in degrees; each use converts them with ·π/180 before
        /// Math.Sin or Math.Cos.
        /// </summary>
        double jj1 = 0;
        double jj2 = 0;
        int zzj_typeid = 0;
        string zzj_typecaption = "";
        int ztj_typeid = 0;
        string ztj_typecaption = "";
        double dbhd = 0;
        int gjjb_typeid = 0;
        string gjjb_type = "";
        int qddj_typeid = 0;
        string qddj_type = "";
        double czl = 0;
        /// <summary>
        /// Picks ReturnResJJCCGF when true and ReturnResJJCC when false, and the matching
        /// foundation section in Load_CalBooks.
        /// </summary>
        bool chkjc = true;
        double fztxxs = 0;
        double bhxs = 0;
        double zykd = 0;
        int dq_id = 0;
        string dq_city = "";
        int sf_id = 0;
        string sf_Province = "";
        double jbfy = 0;
        int ccdlb_id = 0;
        string ccdlb_name = "";
        double fzxs = 0;
        double dfxs = 0;
        #endregion
        //结果集参数
        #region
        double Res_1 = 0;
        /// <summary>
        /// Intermediate results shared between the steps: Res_1–Res_6 and Res_15 come from
        /// ReturnResybg, Res_7–Res_10 from ReturnResJJHZ, and Res_11–Res_18 from the tension split,
        /// and all are read by later steps.
        /// </summary>
        double Res_2 = 0;
        double Res_3 = 0;
        double Res_4 = 0;
        double Res_5 = 0;
        double Res_6 = 0;
        double Res_15 = 0;
        double Res_7 = 0;
        double Res_8 = 0;
        double Res_9 = 0;
        double Res_10 = 0;
        double Res_11 = 0;
        double Res_12 = 0;
        double Res_13 = 0;
        double Res_14 = 0;
        double Res_16 = 0;
        double Res_17 = 0;
        double Res_18 = 0;
        double Res_19 = 0;
        double Res_20 = 0;
        double Res_21 = 0;
        double Res_22 = 0;
        double Res_23 = 0;
        double Res_24 = 0;
        double Res_25 = 0;
        double Res_26 = 0;
        double Res_27 = 0;
        double Res_28 = 0;
        double Res_29 = 0;
        double Res_30 = 0;
        double Res_31 = 0;
        /// <summary>
        /// Holds the largest R.MaxZZFL seen in ReturnResJJ's loops and is only raised there;
        /// ReturnResLfsJS divides it by sin(jj).
        /// </summary>
        double Res_32 = 0;
        double Res_33 = 0;
        double Res_34 = 0;
        double Res_35 = 0;
        double Res_36 = 0;
        double Res_37 = 0;
        double Res_38 = 0;
        double Res_39 = 0;
        double Res_40 = 0;
        double Res_41 = 0;
        double Res_42 = 0;
        double Res_43 = 0;
        double Res_44 = 0;
        double Res_45 = 0;
        double Res_46 = 0;
        double Res_47 = 0;
        double Res_48 = 0;
        double Res_49 = 0;
        double Res_50 = 0;
        double Res_51 = 0;
        double Res_52 = 0;
        double Res_53 = 0;
        double Res_54 = 0;
        double Res_55 = 0;
        double Res_56 = 0;
        double Res_57 = 0;
        double Res_58 = 0;
        double Res_59 = 0;
        double Res_60 = 0;
        double Res_61 = 0;
        double Res_62 = 0;
        double Res_63 = 0;
        double Res_64 = 0;
        double Res_65 = 0;
        double Res_66 = 0;
        double Res_67 = 0;
        double Res_68 = 0;
        double Res_69 = 0;
        double Res_70 = 0;
        double Res_71 = 0;
        double Res_72 = 0;
        double Res_73 = 0;
        double Res_74 = 0;
        double Res_75 = 0;
        double Res_76 = 0;
        double LFSGD = 0;//取到的缆风绳最大高度
        double Fqj_A = 0;//附墙件杆的面积
        double Fqj_Ix = 0;//附墙件杆的回转半径
        double ZJXGLX_Zo = 0;//主肢型钢y0(cm)
        double ZJXGLX_Ix = 0;//主肢型钢惯性矩(cm4)
        double ZJXGLX_Ixo = 0;//主肢型钢惯性矩(cm4)
        double ZJXGLX_Ao = 0;//主肢型钢面积(cm2)
        /// <summary>
        /// Set in ReturnResJJ to the smaller of Res_38 and Res_39, so the frame check uses the
        /// weaker axis.
        /// </summary>
        double JJGXJ = 0;//井架构件林的惯性矩
        double Rmax = 0;//最大附着间距
        #endregion
        /// <summary>
        /// Order is binding: Load_CalBooks and SetValue branch on fields that GetParameter fills,
        /// and SetValue's lookups need the DataSet from LoadData.
        /// </summary>
        public override void DoCalculate(int docType)
        {
            GetParameter();
            LoadData();
            Load_CalBooks();
            SetValue();
        }
        /// <summary>
        /// Each member is read from the report field named "Field_" plus its own name; each id
        /// comes with its caption, the id being used for lookups and the caption for display.
        /// </summary>
        private void GetParameter()
        {
            jjgd = GetFieldDouble("Field_jjgd");
            jjcb = GetFieldDouble("Field_jjcb");
            jjdb = GetFieldDouble("Field_jjdb");
            xsK = GetFieldDouble("Field_xsK");
            xsf0 = GetFieldDouble("Field_xsf0");
            jjcs_id = GetFieldInt("Field_jjcs_id");
            jjcs_name = GetFieldString("Field_jjcs_name");
            jjzzl = GetFieldDouble("Field_jjzzl");
            dszzl = GetFieldDouble("Field_dszzl");
            jjqdwz = GetFieldDouble("Field_jjqdwz");
            fhzsjz = GetFieldDouble("Field_fhzsjz");
            qdwz = GetFieldDouble("Field_qdwz");
            sjybg = GetFieldBool("Field_sjybg");
            jmlx_id = GetFieldInt("Field_jmlx_id");
            jmlx_name = GetFieldString("Field_jmlx_name");
            Floors = GetFieldString("Field_Floors");
            xgxh_typeid = GetFieldInt("Field_xgxh_typeid");
            xgxh_typecaption = GetFieldString("Field_xgxh_typecaption");
            ggwj = GetFieldDouble("Field_ggwj");
            ggbh = GetFieldDouble("Field_ggbh");
            fqjds = GetFieldInt("Field_fqjds");
            y = GetFieldDouble("Field_y");
            x1 = GetFieldDouble("Field_x1");
            x2 = GetFieldDouble("Field_x2");
            jj = GetFieldDouble("Field_jj");
            bjyxs = GetFieldDouble("Field_bjyxs");
            lfsds = GetFieldDouble("Field_lfsds");
            aqxs = GetFieldDouble("Field_aqxs");
            ybgzz = GetFieldDouble("Field_ybgzz");
            ybgggwj = GetFieldDouble("Field_ybgggwj");
            ybgggbh = GetFieldDouble("Field_ybgggbh");
            ybgc = GetFieldDouble("Field_ybgc");
            jl = GetFieldDouble("Field_jl");
            jj1 = GetFieldDouble("Field_jj1");
            jj2 = GetFieldDouble("Field_jj2");
            zzj_typeid = GetFieldInt("Field_zzj_typeid");
            zzj_typecaption = GetFieldString("Field_zzj_typecaption");
            ztj_typeid = GetFieldInt("Field_ztj_typeid");
            ztj_typecaption = GetFieldString("Field_ztj_typecaption");
            dbhd = GetFieldDouble("Field_dbhd");
            gjjb_typeid = GetFieldInt("Field_gjjb_typeid");
            gjjb_type = GetFieldString("Field_gjjb_type");
            qddj_typeid = GetFieldInt("Field_qddj_typeid");
            qddj_type = GetFieldString("Field_qddj_type");
            czl = GetFieldDouble("Field_czl");
            chkjc = GetFieldBool("Field_chkjc");
            fztxxs = GetFieldDouble("Field_fztxxs");
            bhxs = GetFieldDouble("Field_bhxs");
            zykd = GetFieldDouble("Field_zykd");
            dq_id = GetFieldInt("Field_dq_id");
            dq_city = GetFieldString("Field_dq_city");
            sf_id = GetFieldInt("Field_sf_id");
            sf_Province = GetFieldString("Field_sf_Province");
            jbfy = GetFieldDouble("Field_jbfy");
            ccdlb_id = GetFieldInt("Field_ccdlb_id");
            ccdlb_name = GetFieldString("Field_ccdlb_name");
            fzxs = GetFieldDouble("Field_fzxs");
            dfxs = GetFieldDouble("Field_dfxs");
        }
        /// <summary>
        /// Echoes the inputs back, numbers through SetDoubleField and captions through
        /// SetReportField; the *_id fields, sjybg and chkjc are not written. It then runs the
        /// common load steps and the branch-specific checks.
        /// </summary>
        private void SetValue()
        {
            SetDoubleField("Field_jjgd", jjgd);
            SetDoubleField("Field_jjcb", jjcb);
            SetDoubleField("Field_jjdb", jjdb);
            SetDoubleField("Field_xsK", xsK);
            SetDoubleField("Field_xsf0", xsf0);
            SetReportField("Field_jjcs_name", jjcs_name);
            SetDoubleField("Field_jjzzl", jjzzl);
            SetDoubleField("Field_dszzl", dszzl);
            SetDoubleField("Field_jjqdwz", jjqdwz);
            SetDoubleField("Field_fhzsjz", fhzsjz);
            SetDoubleField("Field_qdwz", qdwz);
            SetReportField("Field_jmlx_name", jmlx_name);
            SetReportField("Field_Floors", Floors);
            SetReportField("Field_xgxh_typecaption", xgxh_typecaption);
            SetDoubleField("Field_ggwj", ggwj);
            SetDoubleField("Field_ggbh", ggbh);
            SetDoubleField("Field_fqjds", fqjds);
            SetDoubleField("Field_y", y);
            SetDoubleField("Field_x1", x1);
            SetDoubleField("Field_x2", x2);
            SetDoubleField("Field_jj", jj);
            SetDoubleField("Field_bjyxs", bjyxs);
            SetDoubleField("Field_lfsds", lfsds);
            SetDoubleField("Field_aqxs", aqxs);
            SetDoubleField("Field_ybgzz", ybgzz);
            SetDoubleField("Field_ybgggwj", ybgggwj);
            SetDoubleField("Field_ybgggbh", ybgggbh);
            SetDoubleField("Field_ybgc", ybgc);
            SetDoubleField("Field_jl", jl);
            SetDoubleField("Field_jj1", jj1);
            SetDoubleField("Field_jj2", jj2);
            SetReportField("Field_zzj_typecaption", zzj_typecaption);
            SetReportField("Field_ztj_typecaption", ztj_typecaption);
            SetDoubleField("Field_dbhd", dbhd);
            SetReportField("Field_gjjb_type", gjjb_type);
            SetReportField("Field_qddj_type", qddj_type);
            SetDoubleField("Field_czl", czl);
            SetDoubleField("Field_fztxxs", fztxxs);
            SetDoubleField("Field_bhxs", bhxs);
            SetDoubleField("Field_zykd", zykd);
            SetReportField("Field_dq_city", dq_city);
            SetReportField("Field_sf_Province", sf_Province);
            SetDoubleField("Field_jbfy", jbfy);
            SetReportField("Field_ccdlb_name", ccdlb_name);
            SetDoubleField("Field_fzxs", fzxs);
            SetDoubleField("Field_dfxs", dfxs);

            // Must come first, because it sets Res_1–Res_15 and LFSGD, which ReturnResYbg,
            // ReturnResJJ and the foundation step read.
            ReturnRes();
            if (sjybg)
            {
                ReturnResYbg();
                // ReturnResJJ fills Res_32, so it has to run before ReturnResLfsJS reads it.
                ReturnResJJ();
                // ReturnResFzJS has an empty body, so the attachment branch adds nothing at this
                // step.
                if (jjcs_id == 1)
                {
                    ReturnResFzJS();
                }
                else
                {
                    ReturnResLfsJS();
                    // Recomputes the guy-rope tensions from Floors alone; it does not depend on
                    // the results of ReturnResJJ.
                    ReturnResLfsZZl();
                }
                if (chkjc)
                {
                    ReturnResJJCCGF();
                }
                else
                {
                    ReturnResJJCC();
                }
            }
            else
            {
                // Same sequence as the boom branch, minus ReturnResYbg; ReturnResJJ then skips its
                // boom pivot check, since sjybg is false.
                ReturnResJJ();
                if (jjcs_id == 1)
                {
                    ReturnResFzJS();
                }
                else
                {
                    ReturnResLfsJS();
                    ReturnResLfsZZl();
                }
                if (chkjc)
                {
                    ReturnResJJCCGF();
                }
                else
                {
                    ReturnResJJCC();
                }
            }
        }
        #region Load_CalBooks()
        private void Load_CalBooks()
        {
            AddCalBook("格勾式计算");
            if (sjybg)
            {
                SetReportField("Field_Book", "[[#格勾式井架1]]");
                SetReportField("Field_Books1", "[[#摇臂杆荷载]]");
                SetReportField("Field_Books2", "[[#井架荷载]]");
                SetReportField("Field_Books3", "[[#摇臂杆计算]]");
                SetReportField("Field_Books4", "[[#井架计算]]");
                // With a boom, the weight section goes into Field_Books7, so Field_LFBQ_Res is
                // emptied.
                SetReportField("Field_LFBQ_Res", "");
                if (jjcs_id == 1)
                {
                    SetReportField("Field_Books7", "[[#附墙架自重]]");
                    SetReportField("Field_Books5", "[[#附着计算]]");
                    SetReportField("Field_Books5", null);
                    SetReportField("Field_JJWDCS_Res", null);
                    SetReportField("Field_YBGZL_Res", "[[#摇臂杆张力井架计算2]]");
                }
                else
                {
                    SetReportField("Field_Books7", "[[#缆风绳自重]]");
                    SetReportField("Field_Books5", "[[#缆风绳的计算]]");
                    SetReportField("Field_JJWDCS_Res", "[[#缆风绳总重力]]");
                    SetReportField("Field_YBGZL_Res", "[[#摇臂杆张力井架计算]]");
                }
                if (chkjc)
                {
                    SetReportField("Field_Books6", "[[#井架基础验算规范做法]]");
                }
                else
                {
                    SetReportField("Field_Books6", "[[#井架基础验算]]");
                }
            }
            else
            {
                // Without a boom the sections move up one slot: loads go in Books1, the frame
                // check in Books2 and the foundation check in Books4.
                SetReportField("Field_Book", "[[#格勾式井架]]");
                SetReportField("Field_Books1", "[[#井架荷载]]");
                SetReportField("Field_Books2", "[[#井架计算]]");
                if (jjcs_id == 1)
                {
                    SetReportField("Field_LFBQ_Res", "[[#附墙架自重]]");
                    SetReportField("Field_Books5", "[[#附着计算]]");
                    SetReportField("Field_Books5", null); 
                }
                else
                {
                    SetReportField("Field_LFBQ_Res", "[[#缆风绳自重]]");
                    SetReportField("Field_JJWDCS_Res", "[[#缆风绳总重力]]");
                    SetReportField("Field_Books5", "[[#缆风绳的计算]]");
                }
                // Without a boom this clears the boom pages, so no result from an earlier
                // layout is shown and no slot of the book stays unfilled.
                SetReportField("Field_YBGZL_Res", "");
                SetReportField("Field_Books3", "");
                SetReportField("Field_Books6", "");
                SetReportField("Field_Books7", "");
                if (chkjc)
                {
                    SetReportField("Field_Books4", "[[#井架基础验算规范做法]]");
                }
                else
                {
                    SetReportField("Field_Books4", "[[#井架基础验算]]");
                }
            }
        }
        #endregion            

        #region 计算过程单元
        /// <summary>
        /// The boom loads go first because ReturnResJJHZ ends by calling ReturnResYbgZl_1 or _2,
        /// which read Res_3, Res_4 and Res_15 from ReturnResybg.
        /// </summary>
        private void ReturnRes()
        {
            if (sjybg)
            {
                ReturnResybg();                
            }
            ReturnResJJHZ();
        }
        /// <summary>
        /// Boom loads: Res_1 = xsK·qdwz, Res_2 = ybgzz·ybgc, Res_3 = xsf0·Res_1. Res_4 balances
        /// moments of Res_1 at length ybgc and Res_2 at ybgc/2, each times cos(jj2), plus
        /// Res_3·0.1, over ybgc·sin(jj1+jj2). Example: xsK 1.2, qdwz 10, ybgzz 0.5, ybgc 8, xsf0
        /// 0.1, jj1 = jj2 = 30 gives Res_1 12, Res_2 4, Res_3 1.2. The numerator is 83.14 + 13.86 +
        /// 0.12 = 97.12 and the denominator 8·sin 60° = 6.93, so Res_4 ≈ 14.02.
        /// </summary>
        private void ReturnResybg()
        {
            Res_1 = xsK * qdwz;
            Res_2 = ybgzz * ybgc;
            Res_3 = xsf0 * Res_1;
            double numerator = (Res_1 * ybgc * Math.Cos(jj2 * Math.PI / 180) + Res_2 * 0.5 * ybgc * Math.Cos(jj2 * Math.PI / 180)
                + Res_3 * 0.1);
            // Zero when ybgc is 0 or jj1 + jj2 is 0 or 180 degrees; double division then yields
            // Infinity or NaN, not an exception.
            double denominator = (ybgc * Math.Sin((jj2 + jj1) * Math.PI / 180));
            Res_4 = numerator / denominator;
            Res_5 = Res_1 * Sin(jj2 * Math.PI / 180) + Res_4 * Math.Cos((jj2 + jj1) * Math.PI / 180) + Res_3;
            // Res_6 adds half of the boom weight's component along the boom (0.5·Res_2), and
            // Res_15 the whole of it.
            Res_6 = Res_5 + 0.5 * Res_2 * Sin(jj2 * Math.PI / 180);
            Res_15 = Res_5 + Res_2 * Math.Sin(jj2 * Math.PI / 180);
            SetDoubleField("Field_Res_1", Res_1);
            SetDoubleField("Field_Res_2", Res_2);
            SetDoubleField("Field_Res_3", Res_3);
            SetDoubleField("Field_Res_4", Res_4);
            SetDoubleField("Field_Res_5", Res_5);
            SetDoubleField("Field_Res_6", Res_6);
            SetDoubleField("Field_Res_15", Res_15);
        }
        /// <summary>
        /// For each of the fqjds levels, Nq = jjzzl·(jjgd − H) is the frame weight above that
        /// level's height H. Example: jjzzl 1.5, jjgd 30, H 10 appends "Nq1=1.5×(30-10)=30". Each
        /// line is preceded by "\r\n", so the text starts with a line break.
        /// </summary>
        private void ReturnResFqjzz()
        {
            string res = "";
            for (int i = 0; i < fqjds; i++)
            {
                double Nq = 0;
                int idx = i + 1;
                string did = "Nq" + idx;
                // Floors is split again on each pass; if it has fewer entries than the count, or
                // an entry lacks field 1, indexing throws.
                string[] floor = Floors.Split(';')[i].Split(',');
                double H = double.Parse(floor[1]);//取在各楼层拉缆风绳的高度
                Nq = jjzzl * (jjgd - H);
                did = did + "=" + jjzzl + "×(" + jjgd + "-" + H + ")=" + Nq;
                res = res + "\r\n"+did;
            }            
            SetReportField("Field_FQJZZ_Res", res);
        }
        /// <summary>
        /// Same per-level weights as ReturnResFqjzz, but over lfsds levels, and it also tracks
        /// LFSGD as the largest height. Because LFSGD starts at 0, the first H is always taken, and
        /// later heights replace it only if greater.
        /// </summary>
        private void ReturnResLfszz()
        {
            string res = "";
            for (int i = 0; i < lfsds; i++)
            {
                double Nq = 0;
                int idx = i + 1;
                string did = "Nq" + idx;
                string[] floor = Floors.Split(';')[i].Split(',');
                double H = double.Parse(floor[1]);//取在各楼层拉缆风绳的高度
                if (LFSGD==0)
                {
                    LFSGD = H;
                }else if (H>LFSGD)
                {
                    LFSGD = H;
                }
                Nq = jjzzl * (jjgd - H);
                did = did + "=" + jjzzl + "×(" + jjgd + "-" + H + ")=" + Nq;
                res = res + "\r\n"+did;
            }
            SetReportField("Field_LFSZZ_Res", res);
        }
        /// <summary>
        /// YS = LD / cos(jj) is the sloped length for height LD. Nq = 0.032·YS² / (8·YS/300)
        /// reduces to 1.2·YS. Example: LD 20 and jj 60 give YS 40 and Nq 48, shown as
        /// "H(1)=20,T(1)=48;".
        /// </summary>
        private void ReturnResLfsZZl()
        {
            string res = "";
            for (int i = 0; i < lfsds; i++)
            {
                double Nq = 0;
                int idx = i + 1;                
                string[] floor = Floors.Split(';')[i].Split(',');
                double LD = double.Parse(floor[1]);//取在各楼层拉缆风绳的高度       
                double YS = LD/Math.Cos(jj*Math.PI/180);
                Nq = 0.032*YS*YS/(8*YS/300);
                res = res + "\r\nH("+idx+")="+LD+",T("+idx+")="+Nq+";";
            }
            SetReportField("Field_LFSZZL_Res", res);
        }
        /// <summary>
        /// Splits Res_4 and (Res_15 − Res_3) into components with jj1. Res_16 takes the boom moment
        /// without the Res_3·0.1 term, divides it by LFSGD and scales it by sin(jj). It needs
        /// ReturnResLfszz to have set LFSGD first; an LFSGD of 0 makes Res_16 Infinity.
        /// </summary>
        private void ReturnResYbgZl_1()
        {
            Res_11 = Res_4 * Math.Sin(jj1 * Math.PI / 180);
            Res_12 = Res_4 * Math.Cos(jj1 * Math.PI / 180);
            Res_13 = (Res_15 - Res_3) * Math.Cos(jj1 * Math.PI / 180);
            Res_14 = (Res_15 - Res_3) * Math.Sin(jj1 * Math.PI / 180);

            Res_16 = (Res_1 * ybgc * Math.Cos(jj2 * Math.PI / 180) + Res_2 * 0.5 * ybgc * Math.Cos(jj2 * Math.PI / 180)) / LFSGD * Math.Sin(this.jj * Math.PI / 180);
            Res_17 = Res_16 * Math.Cos(jj2 * Math.PI / 180);
            Res_18 = Res_16 * Math.Sin(jj2 * Math.PI / 180);
            SetDoubleField("Field_Res_11", Res_11);
            SetDoubleField("Field_Res_12", Res_12);
            SetDoubleField("Field_Res_13", Res_13);
            SetDoubleField("Field_Res_14", Res_14);
            SetDoubleField("Field_Res_16", Res_16);
            SetDoubleField("Field_Res_17", Res_17);
            SetDoubleField("Field_Res_18", Res_18);
            SetDoubleField("Field_LFSGD", LFSGD);
        }
        /// <summary>
        /// Attachment-branch version: the same four components as ReturnResYbgZl_1, with no
        /// Res_16–Res_18 and no use of LFSGD.
        /// </summary>
        private void ReturnResYbgZl_2()
        {
            Res_11 = Res_4 * Math.Sin(jj1 * Math.PI / 180);
            Res_12 = Res_4 * Math.Cos(jj1 * Math.PI / 180);
            Res_13 = (Res_15 - Res_3) * Math.Cos(jj1 * Math.PI / 180);
            Res_14 = (Res_15 - Res_3) * Math.Sin(jj1 * Math.PI / 180);

            SetDoubleField("Field_Res_11", Res_11);
            SetDoubleField("Field_Res_12", Res_12);
            SetDoubleField("Field_Res_13", Res_13);
            SetDoubleField("Field_Res_14", Res_14);
        }
        /// <summary>
        /// Tube boom check, with outer size D = ybgggwj, wall t = ybgggbh and inner d = D − 2t.
        /// Res_21 = π/4·(D²−d²), Res_22 = π(D⁴−d⁴)/(32D), Res_25 = π/64·(D⁴−d⁴), Res_26 =
        /// √(Res_25/Res_21) and Res_27 = ybgc·1000/Res_26. Example: D 100, t 5 and ybgc 8 give
        /// Res_21 ≈ 1492, Res_25 ≈ 1.688e6, Res_26 ≈ 33.6 and Res_27 ≈ 238.
        /// </summary>
        private void ReturnResYbg()
        {
            Res_19 = Res_1 * Math.Sin(jj2 * Math.PI / 180) * 0.25 + Res_3 * 0.1;
            Res_20 = 0.125 * ybgzz * Math.Cos(jj2 * Math.PI / 180) * ybgc * ybgc - Res_19 / 2;
            Res_21 = (Math.PI / 4) * (ybgggwj * ybgggwj - (ybgggwj - 2 * ybgggbh) * (ybgggwj - 2 * ybgggbh));
            Res_22 = Math.PI * (Math.Pow(ybgggwj, 4) - Math.Pow(ybgggwj - 2 * ybgggbh, 4)) / (32 * ybgggwj);
            Res_23 = Res_5 * Math.Pow(10, 3) / Res_21 + Res_19 * Math.Pow(10, 6) / (1.15 * Res_22);
            Res_25 = (Math.PI / 64) * (Math.Pow(ybgggwj, 4) - Math.Pow(ybgggwj - 2 * ybgggbh, 4));
            Res_26 = Math.Pow(Res_25 / Res_21, 0.5);
            Res_27 = ybgc * 1000 / Res_26;

            // Depends on Res_27 computed just above; it returns 0 when the table has no row for
            // the rounded value.
            double LSDBV = GetLSDBV();

            // N'Ex = π²·E·A/(1.1·λ²) with E = 206000 N/mm², as Res_43 below.
            Res_28 = 20.331385066244078 * Math.Pow(10, 5) * Res_21 / (1.1 * Res_27 * Res_27);
            // Axial Res_6 over φ·A, plus bending Res_20 over 1.15·W, amplified by 1/(1 −
            // 0.8·N/N'Ex). A φ of 0 from GetLSDBV makes the first term Infinity, which then fails
            // the 215 check.
            Res_29 = Res_6 * Math.Pow(10, 3) / (LSDBV * Res_21) + 1 * Res_20 * Math.Pow(10, 6) / (1.15 * Res_22 * (1 - 0.8 * Res_6 * Math.Pow(10, 3) / Res_28));
            SetDoubleField("Field_Res_19", Res_19);
            SetDoubleField("Field_Res_20", Res_20);
            SetDoubleField("Field_Res_21", Res_21);
            SetDoubleField("Field_Res_22", Res_22);
            SetDoubleField("Field_Res_23", Res_23);
            SetDoubleField("Field_Res_25", Res_25);
            SetDoubleField("Field_Res_26", Res_26);
            SetDoubleField("Field_Res_27", Res_27);
            SetDoubleField("Field_Res_28", Res_28);
            SetDoubleField("Field_Res_29", Res_29);
            SetReportField("Field_LSDB_1", LSDBV);
            string str = "";
            // 215 N/mm² is the limit written into both texts; when it is exceeded the text is
            // written in red.
            if (Res_23 <= 215)
            {
                str = "摇臂杆顶部截面计算强度σ=" + Res_23+ "N/mm2≤允许强度215N/mm2,满足要求!";
                SetReportField("Field_Res_24", str);

            }else
            {
                str = "摇臂杆顶部截面计算强度σ=" + Res_23 + "N/mm2>允许强度215N/mm2,不满足要求!";
                SetReportField("Field_Res_24", str,null,RtfColor.Red);
            }
            if (Res_29 <= 215)
            {
                str = "摇臂杆中部截面计算强度σ=" + Res_29 + "N/mm2≤允许强度215N/mm2,满足要求!";
                SetReportField("Field_Res_30", str);

            }
            else
            {
                str = "摇臂杆中部截面计算强度σ=" + Res_29 + "N/mm2>允许强度215N/mm2,不满足要求!";
                SetReportField("Field_Res_30", str, null, RtfColor.Red);
            }
        }
        /// <summary>
        /// Frame stress check. It reads the chord angle data, builds the section properties of four
        /// chords and derives the slenderness and φ. Per level it loads a beam model and computes σ
        /// = N/(φ·A) + M/(W·(1 − φN/N'Ex)), comparing it with 215. The loop runs over fqjds
        /// attachments or lfsds guy-rope levels.
        /// </summary>
        private void ReturnResJJ()
        {
            GetZJXgLxInfo();
            // Parallel-axis sum for four chords: 4·(Ixo + Ao·(jjcb·50 − Zo)²), with jjcb·50 as the
            // half-width. Example: jjcb 1.6, Ixo 100, Ao 10 and Zo 2 give 4·(100 + 10·78²) =
            // 243,760; Res_39 repeats it with jjdb.
            Res_38 = 4 * (ZJXGLX_Ixo + ZJXGLX_Ao * (jjcb * 50 - ZJXGLX_Zo) * (jjcb * 50 - ZJXGLX_Zo));
            Res_39 = 4 * (ZJXGLX_Ixo + ZJXGLX_Ao * (jjdb * 50 - ZJXGLX_Zo) * (jjdb * 50 - ZJXGLX_Zo));
            if (Res_39 > Res_38)
            {
                JJGXJ = Res_38;
            }
            else
            {
                JJGXJ = Res_39;
            }
            double Res_Iy = 0;
            Res_Iy = 0.5 * (Res_38 + Res_39);
            // Res_40 is jjgd (m, taken to cm) divided by the radius √(JJGXJ / (4 · Ao)) in cm. If
            // no row was found for zzj_typeid, Ao stays 0 and this divides by zero.
            Res_40 = jjgd * 100 / Math.Pow(JJGXJ / (4 * ZJXGLX_Ao), 0.5);
            // Combines Res_40 with 40·Ao/4.98 under a square root. Res_41b rounds it with
            // Convert.ToInt32 (halves go to the even integer), so GetV_1 gets an integer
            // slenderness.
            Res_41 = Math.Pow(Res_40 * Res_40 + 40 * ZJXGLX_Ao / 4.98, 0.5);
            int Res_41b = System.Convert.ToInt32(Res_41);
            // The second moment divided by the distance jjdb·50; the σ formulas below divide by it
            // times 1000.
            Res_42 = JJGXJ / (jjdb * 50);
            Res_43 = (20.331385066244078 * Math.Pow(10, 5)) * 4 * ZJXGLX_Ao * 100 / (1.1 * Res_40 * Res_40);
            string Res_31c = "";
            string Res_37c="";
            string Res_44c = "";
            string Res_45c = "";
            if (jjcs_id == 1)
            {
                Res_31c = "";
                // Fills Fqj_A and Fqj_Ix, which only this branch uses; the guy-rope branch uses
                // the fixed 4.89 and 1.59 instead.
                GetXgInfo();
                for (int i = 0; i < fqjds; i++)
                {
                    double Res_31 = 0;
                    int idx = i + 1;
                    // Floors holds one entry per level, split by ';', with fields split by ','.
                    // Field 1 is the height. There must be at least fqjds entries, or indexing
                    // throws.
                    string[] floor = Floors.Split(';')[i].Split(',');
                    double LD = double.Parse(floor[1]);//取在各楼层拉缆风绳的高度
                    Res_31 = jjzzl * (jjgd - LD);
                    double Res_36 = Get_E();
                    // The stiffness inputs to the beam model are E times the table area over 10000
                    // and E times Fqj_Ix over 100.
                    double Xg_A = Res_36 *Fqj_A/10000;
                    double Xg_I = Res_36 * Fqj_Ix / 100;
                    // LD·1000 and the truncated (int)LD are passed as they stand, so a height of
                    // 12.8 passes 12800 and 12; fhzsjz is passed as the load value.
                    LXLModel.LXLModel.LXLResult R = LXLModel.LXLModel.剪支梁_均布载荷_集中载荷(this.LXL, LD * 1000, (int)LD, true, fhzsjz, 0, Xg_A, Xg_I);
                    SetReportField("Field_Image_1", string.Empty, null, RtfColor.White, RtfColor.White, R.JgBmp, RtfType.AbsoluteImage);
                    SetReportField("Field_Image_2", string.Empty, null, RtfColor.White, RtfColor.White, R.WjBmp, RtfType.AbsoluteImage);
                    SetReportField("Field_Image_3", string.Empty, null, RtfColor.White, RtfColor.White, R.JlBmp, RtfType.AbsoluteImage);
                    Res_31c = Res_31c + "\r\n  各附着由下到上的内力分别为：R(" + idx + ")=" + R.MaxZZFL + ",M(" + idx + ")=" + R.MaxWJ;
                    // This local Res_33 hides the field of the same name. Res_11 and Res_14 stay
                    // at their initial 0 unless the boom tension split ran.
                    double Res_33 = Res_7 + Res_31 + Res_8 + Res_11 + Res_14 + Res_3;
                    Res_37c = Res_37c + "\r\n第" + idx + "道H1= " + LD + " m；\r\nN" + idx + "=G + Nq1 +S＋T1V＋NV1+NV2=" + Res_7 + "+" + Res_31 + "+" + Res_8 + "+" + Res_11 + "+" + Res_14 + "+" + Res_3 + "="+Res_33;
                    Res_44c = Res_44c + "\r\n" + "第" + idx + "道H1=" + LD + " m, N1= " + Res_33 + " kN ,M1=" + R.MaxWJ + " kN.m；";
                    double Res_42c = GetV_1(Res_41b);
                    // The units meet in N/mm²: N in kN·1000 over φ·(4·Ao cm²·100), and M in
                    // kN·m·10⁶ over Res_42·1000. The field Res_44 keeps only the last level's
                    // value, while Res_44c collects every level's text.
                    Res_44 = Res_33 * 1000 / (Res_42c * 4 * ZJXGLX_Ao * 100) + 1 * R.MaxWJ * Math.Pow(10, 6) / (Res_42 * 1000 * (1 - Res_42c * Res_33 * 1000 / Res_43));
                    Res_44c = Res_44c + "σ=" + System.Convert.ToInt32(Res_44);
                    if (Res_44 <= 215)
                    {
                        Res_44c = Res_44c + "\r\n"+"结论：第" + idx + "道附墙件处截面计算强度σ=" + System.Convert.ToInt32(Res_44) + "N/mm2≤允许强度215N/mm2,满足要求!";
                    }
                    else
                    {
                        Res_44c = Res_44c + "\r\n" + "结论：第" + idx + "道附墙件处截面计算强度σ=" + System.Convert.ToInt32(Res_44) + "N/mm2>允许强度215N/mm2,不满足要求!"; 
                    }
                    //求最大的附墙件受力
                    if (R.MaxZZFL > Res_32)
                    {
                        Res_32=R.MaxZZFL;
                    }
                }
            }
            else
            {
                for (int i = 0; i < lfsds; i++)
                {
                    double Res_31 = 0;
                    int idx = i + 1;
                    string[] floor = Floors.Split(';')[i].Split(',');
                    double HD = double.Parse(floor[1]);//取在各楼层拉缆风绳的高度
                    // HD and LD start from the same height; LD is then stretched by 1/cos(jj) to
                    // the sloped span, while the weight above the level still uses the vertical
                    // HD.
                    double LD = double.Parse(floor[1]);
                    double Res_36 = Get_E();
                    double Xg_A = Res_36 * 4.89 / 10000;
                    double Xg_I = Res_36 * 1.59 / 100;
                    LD = LD / Math.Cos(jj * Math.PI / 180);
                    Res_31 = jjzzl * (jjgd - HD);
                    LXLModel.LXLModel.LXLResult R = LXLModel.LXLModel.剪支梁_均布载荷_集中载荷(this.LXL, LD * 1000, (int)HD, true, fhzsjz, 0, Xg_A, Xg_I);
                    SetReportField("Field_Image_1", string.Empty, null, RtfColor.White, RtfColor.White, R.JgBmp, RtfType.AbsoluteImage);
                    SetReportField("Field_Image_2", string.Empty, null, RtfColor.White, RtfColor.White, R.WjBmp, RtfType.AbsoluteImage);
                    SetReportField("Field_Image_3", string.Empty, null, RtfColor.White, RtfColor.White, R.JlBmp, RtfType.AbsoluteImage);
                    double Res_33 = Res_7 + Res_31 + Res_8 + Res_11 + Res_14 + Res_3;
                    Res_37c = Res_37c + "\r\n第" + idx + "道H1= " + HD + " m；\r\nN" + idx + "=G + Nq1 +S＋T1V＋NV1+NV2=" + Res_7 + "+" + Res_31 + "+" + Res_8 + "+" + Res_11 + "+" + Res_14 + "+" + Res_3 + "=" + Res_33;
                    Res_31c = Res_31c + "\r\n  各缆风绳由下到上的内力分别为：R(" + idx + ")=" + R.MaxZZFL + ",M(" + idx + ")=" + R.MaxWJ;
                    Res_44c = Res_44c + "\r\n" + "第" + idx + "道H1=" + HD + " m, N1= " + Res_33 + " kN ,M1=" + R.MaxWJ + " kN.m；";
                    double Res_42c = GetV_1(Res_41b);
                    Res_44 = Res_33 * 1000 / (Res_42c * 4 * ZJXGLX_Ao * 100) + 1 * R.MaxWJ * Math.Pow(10, 6) / (Res_42 * 1000 * (1 - Res_42c * Res_33 * 1000 / Res_43));
                    Res_44c = Res_44c + "σ=" + System.Convert.ToInt32(Res_44);
                    if (Res_44 <= 215)
                    {
                        Res_44c = Res_44c + "\r\n" + "结论：第" + idx + "道缆风绳处截面计算强度σ=" + System.Convert.ToInt32(Res_44) + "N/mm2≤允许强度215N/mm2,满足要求!";
                    }
                    else
                    {
                        Res_44c = Res_44c + "\r\n" + "结论：第" + idx + "道缆风绳处截面计算强度σ=" + System.Convert.ToInt32(Res_44) + "N/mm2>允许强度215N/mm2,不满足要求!"; 
                    }
                    //求最大的附墙件受力
                    if (R.MaxZZFL > Res_32)
                    {
                        Res_32 = R.MaxZZFL;
                    }
                }
            }
            // Boom pivot check: the beam model spans ybgc·1000 and is loaded with Res_5. The axial
            // sum uses Res_10 (the frame above the boom support) in place of a level's weight, and
            // the height is shown as jjgd − jl.
            if (sjybg)
            {
                double Res_36 = Get_E();
                double Xg_A = Res_36 * 4.89 / 10000;
                double Xg_I = Res_36 * 1.58 / 100;
                LXLModel.LXLModel.LXLResult R = LXLModel.LXLModel.剪支梁_均布载荷_集中载荷(this.LXL, ybgc * 1000, 1, true, this.Res_5, 0, Xg_A, Xg_I);
                double Res_31 = 0;
                Res_31 = Res_7 + Res_10 + Res_8 + Res_11 + Res_14 + Res_3;
                Res_45c = Res_45c + "\r\n摇臂杆的支点截面处 H0=" + (jjgd - jl) + "m，N0= " + Res_31 + " kN ,M0= " + R.MaxWJ + " kN.m；";
                double Res_42c = GetV_1(Res_41b);
                Res_45 = Res_31 * 1000 / (Res_42c * 4 * ZJXGLX_Ao * 100) + 1 * R.MaxWJ * Math.Pow(10, 6) / (Res_42 * 1000 * (1 - Res_42c * Res_31 * 1000 / Res_43));
                Res_45c = Res_45c + "σ=" + System.Convert.ToInt32(Res_45);
                if (Res_45 > 215)
                {
                    Res_45c = Res_45c + "\r\n" + "结论：摇臂杆处截面计算强度σ=" + System.Convert.ToInt32(Res_45) + "N/mm2>允许强度215N/mm2,不满足要求!";

                }
                else
                {
                    Res_45c = Res_45c + "\r\n" + "结论：摇臂杆处截面计算强度σ=" + System.Convert.ToInt32(Res_45) + "N/mm2≤允许强度215N/mm2,满足要求!";
                }
            }
            SetDoubleField("Field_ZJXGLX_Zo", ZJXGLX_Zo);
            SetDoubleField("Field_ZJXGLX_Ixo", ZJXGLX_Ixo);
            SetDoubleField("Field_ZJXGLX_Ix", ZJXGLX_Ix);
            SetDoubleField("Field_ZJXGLX_Ao", ZJXGLX_Ao);
            SetDoubleField("Field_Res_38", Res_38);
            SetDoubleField("Field_Res_39", Res_39);
            SetDoubleField("Field_Res_40", Res_40);
            SetDoubleField("Field_Res_Iy", Res_Iy);
            SetDoubleField("Field_JJGXJ",JJGXJ);
            SetReportField("Field_Res_41", Res_41b);
            // GetV_1 is queried again with the same Res_41b, so this matches the φ used in the
            // loops.
            SetDoubleField("Field_Res_φ", GetV_1(Res_41b));
            SetDoubleField("Field_Res_42", Res_42);
            SetDoubleField("Field_Res_43", Res_43);
            SetReportField("Field_Res_31", Res_31c);
            SetReportField("Field_Res_37",Res_37c);
            SetReportField("Field_Res_44", Res_44c);
            SetReportField("Field_Res_45", Res_45c);
        }
        /// <summary>
        /// Res_33 = Res_32 / sin(jj) turns the largest reaction into a force along the rope, and
        /// Res_34 = √(11·Res_33/0.8). Example: Res_32 10 and jj 30 give Res_33 20 and Res_34 ≈
        /// 16.58. A jj of 0 gives Infinity.
        /// </summary>
        private void ReturnResLfsJS()
        {
            Res_33 = Res_32 / Math.Sin(jj * Math.PI / 180);
            Res_34 = Math.Pow(11 * Res_33 / 0.8, 0.5);
            SetDoubleField("Field_Res_32", Res_32);
            SetDoubleField("Field_Res_33", Res_33);
            SetDoubleField("Field_Res_34", Res_34);
        }
        /// <summary>
        /// Does nothing; in the attachment branch the values written here in the guy-rope branch
        /// (Res_32–Res_34) are not written.
        /// </summary>
        private void ReturnResFzJS()
        { 
        }
        /// <summary>
        /// Foundation check. Res_57 sums the vertical loads with the whole frame weight Res_9, and
        /// Res_58 is a quarter of it. Res_61 = Res_58·1000/(czl·10⁻³) and Res_62 = √Res_61, with
        /// Res_63 half of Res_62. The moment Res_65 = 0.5·q·l², where q = czl·Res_63·10⁻³ and l =
        /// Res_63·10⁻³. Example: Res_58 100 and czl 150 give Res_62 ≈ 816.5, Res_63 ≈ 408.2, q ≈
        /// 61.2 and Res_65 ≈ 5.10.
        /// </summary>
        private void ReturnResJJCC()
        {
            Res_57 = Res_7 + Res_9 + Res_8 + Res_11 + Res_14 + Res_3;
            Res_58 = Res_57 / 4;
            Res_59 = GetFc();
            Res_60 = Res_58 * 1000 / Res_59;
            Res_61 = Res_58 * 1000 / (czl * Math.Pow(10, -3));
            Res_62 = Math.Pow(Res_61, 0.5);
            Res_63 = Res_62 / 2;
            Res_64 = czl * Res_63 * Math.Pow(10, -3);
            Res_65 = 0.5 * Res_64 * (Res_63 * Math.Pow(10, -3)) * (Res_63 * Math.Pow(10, -3));
            Res_66 = dbhd - 20;
            // αs = M·10⁶/(fc·b·h0²), with b = Res_62 and h0 = dbhd − 20. Then ξ = 1 − √(1 − 2αs),
            // γs = 1 − ξ/2 and As = M·10⁶/(γs·h0·fy). If αs exceeds 0.5 the root is NaN, and an fc
            // of 0 from GetFc makes αs Infinity.
            Res_68 = Res_65 * Math.Pow(10, 6) / (1 * Res_59 * Res_62 * Res_66 * Res_66);
            Res_69 = 1 - Math.Pow(1 - 2 * Res_68, 0.5);
            Res_70 = 1 - Res_69 / 2;
            Res_71 = GetFy();
            Res_72 = Res_65 * Math.Pow(10, 6) / (Res_70 * Res_66 * Res_71);
            // Res_62 × dbhd × 0.15/100, a 0.15 % ratio applied to the section.
            Res_73 = Res_62 * dbhd * 0.15 / 100;
            SetDoubleField("Field_Res_57", Res_57);
            SetDoubleField("Field_Res_58", Res_58);
            SetDoubleField("Field_Res_59", Res_59);
            SetDoubleField("Field_Res_60", Res_60);
            SetDoubleField("Field_Res_61", Res_61);
            SetDoubleField("Field_Res_62", Res_62);
            SetDoubleField("Field_Res_63", Res_63);
            SetDoubleField("Field_Res_64", Res_64);
            SetDoubleField("Field_Res_65", Res_65);
            SetDoubleField("Field_Res_66", Res_66);
            SetDoubleField("Field_Res_68", Res_68);
            SetDoubleField("Field_Res_69", Res_69);
            SetDoubleField("Field_Res_70", Res_70);
            SetDoubleField("Field_Res_71", Res_71);
            SetDoubleField("Field_Res_72", Res_72);
            SetDoubleField("Field_Res_73", Res_73);
        }
        /// <summary>
        /// Only picks a text by comparing jjgd with 30; 30 itself takes the else text. The local
        /// string Res_73 hides the double field of the same name.
        /// </summary>
        private void ReturnResJJCCGF()
        {
            string Res_73 = "";
            if (jjgd > 30)
            {
                Res_73 = "本井架高度" + jjgd + " m,大于30m,为高架提升机";
            }
            else
            {
                Res_73 = "本井架高度" + jjgd + " m,小于30m,为低架提升机";
            }
            SetReportField("Field_Res_73", Res_73);
        }
        /// <summary>
        /// Frame loads: Res_7 = xsK·(jjqdwz + dszzl), Res_8 = xsf0·Res_7, and Res_9 = jjzzl·jjgd
        /// (e.g. 1.5·30 = 45). With a boom, Res_10 = jjzzl·jl. It then writes the per-level weights
        /// and splits the boom tension for the chosen branch.
        /// </summary>
        private void ReturnResJJHZ()
        {
            Res_7 = xsK * (jjqdwz + dszzl);
            Res_8 = xsf0 * Res_7;
            Res_9 = jjzzl * jjgd;
            SetDoubleField("Field_Res_7", Res_7);
            SetDoubleField("Field_Res_8", Res_8);
            SetDoubleField("Field_Res_9", Res_9);
            if (sjybg)
            {
                Res_10 = jjzzl * jl;
                string Res_10c = "摇臂杆支座处以上部分自重Nq0=" + jjzzl + "×" + jl + "= " + Res_10 + " kN；";
                SetReportField("Field_Res_10", Res_10c);
            }
            if (jjcs_id == 1)
            {
                ReturnResFqjzz();
                if (sjybg)
                {
                    ReturnResYbgZl_2();
                }
            }
            else
            {
                // Must precede ReturnResYbgZl_1, because it sets LFSGD, the divisor of Res_16.
                ReturnResLfszz();
                if (sjybg)
                {
                    ReturnResYbgZl_1();
                }
            }
        }
        #endregion
        /// <summary>
        /// 加载XML文件的值到DataSet集
        /// </summary>
        private void LoadData()
        {
            _ds = new DataSet();
            // The file is looked up next to the running program; a trailing backslash is added if
            // missing, so the file name can be appended.
            string path = AppDomain.CurrentDomain.BaseDirectory;
            if (!path.EndsWith("\\"))
            {
                path += "\\";
            }

            bool isBS = false;
            try
            {
                // Any exception while reading Field_IsBS is swallowed and leaves isBS false, so
                // the XML is then read straight from the base directory.
                isBS = GetFieldBool("Field_IsBS");
            }
            catch
            {
            }

            if (isBS)
            {
                // With isBS set, the file is read from the Soft//BasicComponents// subfolder;
                // DataSet.ReadXml throws if the file cannot be read.
                path += "Soft//BasicComponents//";
            }

            path += "JGDZDB.xml";
            _ds.ReadXml(path);
        }
        /// <summary>
        /// 根据X的值取得摇臂杆的B系数值
        /// </summary>
        private double GetLSDBV()
        {
            try
            {
                // Res_27 is rounded to the nearest integer (halves to even) and must equal a row's
                // x exactly. No match yields DBNull and falls through to 0. A NaN or infinite
                // Res_27 makes Convert throw, which also returns 0.
                int x = System.Convert.ToInt32(Res_27);
                string filterop = "x=" + x;
                object final = _ds.Tables["valueofb_fy"].Compute("max(Value)", filterop);
                if (final != DBNull.Value)
                {
                    return double.Parse(final.ToString());
                }
            }
            catch
            {
                return 0;
            }

            return 0;
        }
        /// <summary>
        /// 取得钢材的弹性模量E[N/mm2]
        /// </summary>
        private double Get_E()
        {
            try
            {
                // Takes the largest Value among rows named E; if none match, Compute gives DBNull
                // and the method falls back to 206000.
                string filterop = "Name='E'";
                object final = _ds.Tables["IntensionAndFlexibilityOfSteel"].Compute("max(Value)", filterop);
                if (final != DBNull.Value)
                {
                    return double.Parse(final.ToString());
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return 206000;//如果为赋上值则默认为206000
        }
        /// <summary>
        /// 得到附墙杆件的面积与回转半径
        /// </summary>
        private void GetXgInfo()
        {
           
            // The table is picked by jmlx_id; max() over the rows with the given typeid returns
            // the single value when each typeid appears once.
            if (jmlx_id == 1)//槽钢
            {
                string filterop = "typeid=" + xgxh_typeid;
                object res_r = _ds.Tables["SlotSteelParaOfHoriGirder"].Compute("max(A)", filterop);
                object Res_ix = _ds.Tables["SlotSteelParaOfHoriGirder"].Compute("max(i_x)", filterop);
                
                if (res_r != null)
                {
                    Fqj_A = double.Parse(res_r.ToString());
                    Fqj_Ix = double.Parse(Res_ix.ToString());
                }               
            }
            else if (jmlx_id == 0)//工字钢
            {
                string filterop = "typeid=" + xgxh_typeid;
                object res_r = _ds.Tables["OtherSteelParaOfHoriGirder"].Compute("max(A)", filterop);
                object Res_ix = _ds.Tables["OtherSteelParaOfHoriGirder"].Compute("max(i_x)", filterop);
                
                if (res_r != null)
                {
                    Fqj_A = double.Parse(res_r.ToString());
                    Fqj_Ix = double.Parse(Res_ix.ToString());
                }
            }
            else
            {                
                Fqj_Ix = 1;
                // Annulus area from outer size ggwj and wall ggbh: π(r² − (r − t)²) with r =
                // ggwj/2. Fqj_Ix is fixed at 1 in this case.
                Fqj_A = Math.PI * (ggwj / 2) * (ggwj / 2) - Math.PI * (ggwj / 2 - ggbh) * (ggwj / 2 - ggbh);
            }
        }
        /// <summary>
        /// 得到主肢型钢参数
        /// </summary>
        private void GetZJXgLxInfo()
        {
            // All four values come from the AngleIronSpec rows whose typeid equals zzj_typeid;
            // ReturnResJJ uses them as the chord area, second moment and offset.
            string filterop = "typeid=" + zzj_typeid;
            object res_r = _ds.Tables["AngleIronSpec"].Compute("max(A)", filterop);
            object Ix = _ds.Tables["AngleIronSpec"].Compute("max(Ix)", filterop);
            object ix = _ds.Tables["AngleIronSpec"].Compute("max(i_x)", filterop);
            object Ix0 = _ds.Tables["AngleIronSpec"].Compute("max(Ix0)", filterop);
            if (res_r!=null)
            {
                ZJXGLX_Ao = double.Parse(res_r.ToString());
                ZJXGLX_Ixo = double.Parse(Ix.ToString());
                ZJXGLX_Ix = double.Parse(Ix0.ToString());
                ZJXGLX_Zo = double.Parse(ix.ToString());
            }
        }
        /// <summary>
        /// 取得[2]B区心表的值
        /// </summary>
        private double GetV_1(int slenderness)
        {
            try
            {
                // The filter compares x with an integer slenderness, so callers round the value
                // first, as ReturnResJJ does with Res_41b.
                string filterop = "x<=" + slenderness;
                // φ falls as x rises, so the smallest Value among the rows with x at or below slenderness
                // is φ at slenderness. With no such row, Compute returns DBNull, not null, so Parse fails
                // on the empty text and the method returns 0.
                object phi = _ds.Tables["valueofb_fy"].Compute("min(Value)", filterop);
                if (phi != null)
                {
                    return double.Parse(phi.ToString());
                }
            }catch
            { }
            return 0;
        }
        /// <summary>
        /// 根据所选取的混凝土强度等级(typeid)取得混凝土轴心抗压强度fc
        /// </summary>
        private double GetFc()
        {
            try
            {
                // Any exception, such as a missing table or unparsable text, returns 0;
                // ReturnResJJCC then divides by this value.
                string filterop = "typeid=" + qddj_typeid;
                object res_r = _ds.Tables["ValueOffcm"].Compute("max(fc)", filterop);
                if (res_r != null)
                {
                    return double.Parse(res_r.ToString());
                }
            }
            catch
            { }
            return 0;
        }
        /// <summary>
        /// 根据所选取的钢筋级别(typeid)取得钢筋抗拉强度设计值fy
        /// </summary>
        private double GetFy()
        {
        try
            {
                // Looks up the row's Value by TypeId; like GetFc, any exception yields 0, and
                // ReturnResJJCC divides by the result.
                string filterop = "TypeId=" + gjjb_typeid;
                object res_r = _ds.Tables["ValueOffy"].Compute("max(Value)", filterop);
                if (res_r != null)
                {
                    return double.Parse(res_r.ToString());
                }
            }catch
            { }
            return 0;
        }
        /// <summary>
        /// 记录计算书
        /// </summary>
        protected override bool DoLoadCalBook(string calBooName, string tag, int idx, ReportResult rptResult)
        {
            // Adds nothing to the base behaviour; it passes every argument through and returns the
            // base result.
            return base.DoLoadCalBook(calBooName, tag, idx, rptResult);
        }
    }
}
