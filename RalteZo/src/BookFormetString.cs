/*
 * Turns site equipment lists and calculated distribution nodes into the text of an electrical load
 * calculation. It covers per-item demand loads, totals scaled by a synchro factor read from XML,
 * conductor and switch selection for each trunk group, the main box lead and the transformer. Most
 * generators return a template of "[[@tag]]" markers and store each passage in the shared _datas
 * dictionary, which GetByTag reads back, so a template can only be filled after its generating
 * call has run. Each section has a tab-and-newline text form and an HTML form whose values pass
 * through HtmlText; isBS or a version string picks the form. The working methods catch every
 * exception, log it through log4net and return an empty string, a null table or a zero factor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using log4net;
using System.Xml;
using System.Collections.Specialized;
using GalvaNix.UseElec;

namespace RalteZo
{
    /// <summary>
    /// Every member is static, so the passages one call writes into _datas stay visible to all
    /// later callers until the same tag is written again.
    /// </summary>
    class BookFormetString
    {

        #region 公有方法

        /// <summary>
        /// StringDictionary matches keys without regard to case, so "equipmenttitle1" finds the
        /// text stored as "EquipmentTitle1". A tag that no generator has written returns an empty
        /// string rather than throwing. A null tag throws, because ContainsKey rejects null.
        /// </summary>
        public static string GetByTag(string tag)
        {
            if (_datas.ContainsKey(tag))
            {
                return _datas[tag];
            }
            else
            {
                return string.Empty;
            }
        }

        ///<summary>
        /// 设置机械用电格式字符串
        /// </summary>
        /// <param name="equipList">机械设备列表</param>
        public static string SetEquipmentList(List<UseElecEquipments> equipList)
        {
            // Builds one line per entry, numbered from 1 and separated by "\n", with no newline
            // after the last line. The result is also left in formatStr. A null Name or Mtype
            // throws on .Length, and the catch turns the whole list into an empty string.
            try
            {
                formatStr = string.Empty;

                int id = 0;

                foreach (UseElecEquipments equip in equipList)
                {
                    id++;

                    formatStr += formatStr.Length > 0 ? "\n" : "";
                    formatStr += "\t" + id.ToString() + "\t";

                    // The name column is padded by length. More than 5 characters gets two tabs,
                    // fewer than 3 gets four, and 3 to 5 gets three. So a two-character name is
                    // followed by four tabs and a six-character name by two.
                    formatStr += equip.Name + (equip.Name.Length > 5 ? "\t\t" : (equip.Name.Length < 3 ? "\t\t\t\t" : "\t\t\t"));

                    // The model column gets one tab when it is longer than 5 characters and two
                    // otherwise, which keeps the power, count and total columns roughly aligned.
                    formatStr += equip.Mtype + (equip.Mtype.Length > 5 ? "\t" : "\t\t");

                    formatStr += equip.P1 + "\t\t\t" + equip.Count.ToString() + "\t\t" + equip.SumPower.ToString();
                }

                return formatStr;
            }
            catch (Exception ex)
            {
                // Every catch in this class fetches the logger by the same name, so all failures
                // land under "BookFormetString".
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return string.Empty;
            }
        }

        ///<summary>
        /// 设置机械用电表格
        /// </summary>
        /// <param name="equipList">机械设备列表</param>
        public static ProjectSetting.JYDTable SetEquipmentTable(List<UseElecEquipments> equipList)
        {
            // Defines six centred columns with fixed widths, then adds one row per entry whose
            // first cell is the running number from 1. Any failure, a null Name included, returns
            // null instead of a partial table, so callers have to check for null.
            try
            {
                ProjectSetting.JYDTable t = new ProjectSetting.JYDTable();

                ProjectSetting.JYDTable.JYDColumn col = null;

                col = t.AddColumn("序号"); col.Width = 25; col.Align = ProjectSetting.JYDTable.JYDAlign.CETNERs;
                col = t.AddColumn("机具名称"); col.Width = 80; col.Align = ProjectSetting.JYDTable.JYDAlign.CETNERs;
                col = t.AddColumn("型号"); col.Width = 60; col.Align = ProjectSetting.JYDTable.JYDAlign.CETNERs;
                col = t.AddColumn("安装功率(kW)"); col.Width = 65; col.Align = ProjectSetting.JYDTable.JYDAlign.CETNERs;
                col = t.AddColumn("数量"); col.Width = 30; col.Align = ProjectSetting.JYDTable.JYDAlign.CETNERs;
                col = t.AddColumn("合计功率(kW)"); col.Width = 70; col.Align = ProjectSetting.JYDTable.JYDAlign.CETNERs;

                int id = 0;

                foreach (UseElecEquipments equip in equipList)
                {
                    id++;

                    object[] values = new object[6];

                    values[0] = id;

                    // A name longer than 8 characters is broken after the eighth, so a
                    // 10-character name becomes 8 characters, a newline and the last 2. The > 8
                    // test guarantees Insert(8, ...) has enough characters to work with.
                    if (equip.Name.Length > 8)
                    {
                        string name = equip.Name;
                        values[1] = name.Insert(8, "\n"); 
                    }
                    else
                    {
                        values[1] = equip.Name; 
                    }

                    values[2] = equip.Mtype;
                    values[3] = equip.P1;
                    values[4] = equip.Count;
                    values[5] = equip.SumPower;

                    t.AddRow(values);
                }

                return t;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return null;
            }
        }

        ///<summary>
        /// 设置用电负荷计算
        /// </summary>
        public static string SetUseElecBurthen(List<UseElecEquipments> equipList, string xmlpath)
        {
            // Defaults to the plain-text form with an empty XML string, so the synchro factor is
            // read from the file at xmlpath.
            return SetUseElecBurthen(equipList, xmlpath, String.Empty, false);
        }

        ///<summary>
        /// 设置用电负荷计算(包含一个用来判断是外网还是内网)
        /// </summary>
        public static string SetUseElecBurthen(List<UseElecEquipments> equipList, string xmlpath, string xmlstr,bool isBS)
        {
            // When isBS is true, the HTML form runs and parses xmlstr as XML content. Otherwise
            // xmlpath is loaded as a file and the text form is produced. Only the argument that
            // matches the chosen form is used.
            if (isBS)
            {
                return SetUseElecBurthen(equipList, xmlstr, "1.0");
            }
            else
            {
                return SetUseElecBurthen(equipList, xmlpath, true);
            }
        }

        ///<summary>
        /// 设置用电负荷计算(外网)
        /// </summary>
        public static string SetUseElecBurthen(List<UseElecEquipments> equipList, string xmlstr, string version)
        {
            // Writes one title passage and one calculation passage per equipment entry. It then
            // writes a closing pair, numbered one past the last entry, for the totals. The
            // returned template holds only markers; the HTML itself lives in _datas.
            try
            {
                formatStr = string.Empty;

                // The factor is read from the XML string. A missing SynchroParameter node or
                // unreadable XML yields 0, which makes every total below 0 while the per-item
                // lines still print.
                double synchroParameter = GetSynchroParameter(xmlstr, "1.0");

                int id = 0;

                // These builders collect the rounded per-item figures joined with "+", so the
                // totals can print their sums term by term, e.g. "3+5".
                StringBuilder pjsStr = new StringBuilder();
                StringBuilder qjsStr = new StringBuilder();

                double pjsValue = 0;
                double qjsValue = 0;

                string formatL = string.Empty;

                foreach (UseElecEquipments equip in equipList)
                {
                    id++;

                    // K and MaCos are strings parsed with the current culture. An empty or
                    // non-numeric value throws, and the whole calculation returns an empty string.
                    double K = Convert.ToDouble(equip.K);
                    double COS = Convert.ToDouble(equip.MaCos);
                    double P1 = equip.SumPower;

                    // P1 is the entry's total power (power × 台数). Each item is rounded to two
                    // places before summing, so the totals add the rounded figures shown in the
                    // text. Example: K 0.3, P1 10, Cosφ 0.7 gives Pjs 3 and Qjs 3 × 1.02 = 3.06.
                    double pjs = Math.Round(K * P1, 2);

                    // A Cosφ outside -1..1 makes Acos return NaN, which raises no error here. In
                    // that case tgφ, Qjs and the reactive total print as NaN.
                    double tan = Math.Round(Math.Tan(Math.Acos(COS)), 2);

                    double qjs = Math.Round(pjs * tan, 2);

                    pjsValue += pjs;
                    qjsValue += qjs;

                    if (pjsStr.Length > 0)
                    {
                        pjsStr.Append("+");
                    }

                    if (qjsStr.Length > 0)
                    {
                        qjsStr.Append("+");
                    }

                    pjsStr.Append(pjs.ToString());
                    qjsStr.Append(qjs.ToString());

                    // Title and calculation tags share one index, so entry n always owns
                    // EquipmentTitlen and EquipmentBurthenn. The text form writes the same names,
                    // so whichever form ran last supplies the stored passage.
                    string tag = "EquipmentTitle" + id.ToString();

                    string txt = "<span style='padding-left:30px'>(" + id.ToString() + ")、" + HtmlText(equip.Name) + "</span><br>";

                    formatStr += "[[@" + tag + "]]";

                    _datas[tag] = txt;

                    tag = "EquipmentBurthen" + id.ToString();

                    formatStr += System.Environment.NewLine;

                    formatStr += "[[@" + tag + "]]";

                    formatL = string.Empty;

                    formatL += "<span style='padding-left:60px;' > Kx = " + HtmlText(equip.K) + ", Cosφ = " + HtmlText(equip.MaCos) + ", tgφ = " + tan.ToString() + "</span><br>";
                    formatL += "<span style='padding-left:60px;' > Pjs = " + HtmlText(equip.K) + " ×" + P1.ToString() + " = " + pjs.ToString() + " kW </span><br>";
                    formatL += "<span style='padding-left:60px;' > Qjs = Pjs × tgφ= " + pjs.ToString() + "× " + tan.ToString() + " = " + qjs.ToString() + " kvar </span><br>";

                    _datas[tag] = formatL;
                }

                // After the loop, id equals the number of entries, so the totals take the next
                // number. With three entries they become (4), stored under EquipmentTitle4 and
                // EquipmentBurthen4. With an empty list they become (1) and every sum is 0.
                id++;

                #region 总的计算负荷计算，总箱同期系数

                // This Kx is the synchro factor from the XML, not an entry's K, and it is printed
                // with default number formatting.
                string Kx = synchroParameter.ToString();

                string tag_1 = "EquipmentTitle" + id.ToString();

                string txt_1 = "<span style='padding-left:30px;' >(" + id.ToString() + ")、总的计算负荷计算，总箱同期系数取 Kx = " + Kx + " </span><br>";

                _datas[tag_1] = txt_1;

                formatStr += "[[@" + tag_1 + "]]";

                string tag_2 = "EquipmentBurthen" + id.ToString();

                string txt_2 = string.Empty;

                //总的有功功率
                txt_2 += "<span style='padding-left:60px;' >总的有功功率 </span><br>";
                // Worked totals: per-item Pjs 3 and 5, Qjs 3.06 and 5.1, and Kx 0.9. That gives
                // Pjs = 0.9 × 8 = 7.2 and Qjs = 0.9 × 8.16 = 7.344, rounded to 7.34.
                double drpjs = Math.Round(synchroParameter * pjsValue, 2);
                txt_2 += "<span style='padding-left:60px;' > Pjs = Kx×ΣPjs = " + Kx + " ×( " + pjsStr.ToString() + " ) = " + drpjs.ToString() + " kW </span><br>";

                //总的无功功率
                txt_2 += "<span style='padding-left:60px;' > 总的无功功率 </span><br>";
                double drqjs = Math.Round(synchroParameter * qjsValue, 2);
                txt_2 += "<span style='padding-left:60px;' > Qjs = Kx×ΣQjs = " + Kx + "×( " + qjsStr.ToString() + " ) = " + drqjs.ToString() + " kvar </span><br>";

                //总的视在功率
                txt_2 += "<span style='padding-left:60px;' > 总的视在功率 </span><br>";
                // Sjs is computed from the already rounded totals: √(7.2² + 7.34²) = √105.7156 ≈
                // 10.2818, rounded to 10.28. The "2" and "1/2" in the printed formula are plain
                // characters.
                double zzsz = Math.Round(Math.Sqrt(Math.Pow(drpjs, 2) + Math.Pow(drqjs, 2)), 2);
                txt_2 += "<span style='padding-left:60px;' > Sjs = ( Pjs2+Qjs2 )1/2 = ( " + drpjs + "2+" + drqjs + "2 )1/2  = " + zzsz + " kVA </span><br>";

                //总的计算电流计算
                txt_2 += "<span style='padding-left:60px;' >总的计算电流计算 </span><br>";
                // 0.65816 is the product 1.732 × 0.38 shown in the printed formula, so the current
                // is Sjs divided by it: 10.28 / 0.65816 ≈ 15.62 A.
                double zjsdl = Math.Round((zzsz / 0.65816), 2);
                txt_2 += "<span style='padding-left:60px;' > Ijs = Sjs/( 1.732×Ue ) = " + zzsz.ToString() + "/( 1.732×0.38 ) = " + zjsdl + " A </span><br> ";

                _datas[tag_2] = txt_2;

                formatStr += "[[@" + tag_2 + "]]";

                #endregion

                return formatStr;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return string.Empty;
            }
        }

        ///<summary>
        /// 设置用电负荷计算
        /// </summary>
        public static string SetUseElecBurthen(List<UseElecEquipments> equipList, string xmlpath,bool iscs)
        {
            // Runs the same calculation as the HTML form, but the passages are tab-indented plain
            // text ending in "\n", and names and values are inserted unencoded. The synchro factor
            // comes from loading the file at xmlpath.
            try
            {
                formatStr = string.Empty;

                // A missing file or bad path is caught inside GetSynchroParameter, so the
                // calculation still runs, with a factor of 0.
                double synchroParameter = GetSynchroParameter(xmlpath);

                int id = 0;

                StringBuilder pjsStr = new StringBuilder();
                StringBuilder qjsStr = new StringBuilder();

                double pjsValue = 0;
                double qjsValue = 0;

                string formatL = string.Empty;

                foreach (UseElecEquipments equip in equipList)
                {
                    id++;

                    double K = Convert.ToDouble(equip.K);
                    double COS = Convert.ToDouble(equip.MaCos);
                    double P1 = equip.SumPower;

                    // P1 is the entry's total power (power × 台数). Each item is rounded to two
                    // places before summing, so the totals add the rounded figures shown in the
                    // text. Example: K 0.3, P1 10, Cosφ 0.7 gives Pjs 3 and Qjs 3 × 1.02 = 3.06.
                    double pjs = Math.Round(K * P1, 2);

                    // With Cosφ 0.8, tan(acos 0.8) is 0.75. An entry with K 0.5 and P1 20 then
                    // prints Pjs 10 and Qjs 10 × 0.75 = 7.5.
                    double tan = Math.Round(Math.Tan(Math.Acos(COS)), 2);

                    double qjs = Math.Round(pjs * tan, 2);

                    pjsValue += pjs;
                    qjsValue += qjs;

                    if (pjsStr.Length > 0)
                    {
                        pjsStr.Append("+");
                    }

                    if (qjsStr.Length > 0)
                    {
                        qjsStr.Append("+");
                    }

                    pjsStr.Append(pjs.ToString());
                    qjsStr.Append(qjs.ToString());

                    string tag = "EquipmentTitle" + id.ToString();

                    // The title line has no trailing newline, while each calculation line in
                    // formatL ends in "\n".
                    string txt = "\t(" + id.ToString() + ")、" + equip.Name;

                    formatStr += "[[@" + tag + "]]";

                    _datas[tag] = txt;

                    tag = "EquipmentBurthen" + id.ToString();

                    formatStr += System.Environment.NewLine;

                    formatStr += "[[@" + tag + "]]";

                    formatL = string.Empty;

                    formatL += "\t\tKx = " + equip.K + ", Cosφ = " + equip.MaCos + ", tgφ = " + tan.ToString() + "\n";
                    formatL += "\t\tPjs = " + equip.K + " ×" + P1.ToString() + " = " + pjs.ToString() + " kW\n";
                    formatL += "\t\tQjs = Pjs × tgφ= " + pjs.ToString() + "× " + tan.ToString() + " = " + qjs.ToString() + " kvar \n";

                    _datas[tag] = formatL;
                }

                // Each call rewrites the tags for indexes 1..n+1 only. Tags left by an earlier,
                // longer list stay in _datas but are not named in this template.
                id++;

                #region 总的计算负荷计算，总箱同期系数

                string Kx = synchroParameter.ToString();

                string tag_1 = "EquipmentTitle" + id.ToString();

                string txt_1 = "\t(" + id.ToString() + ")、总的计算负荷计算，总箱同期系数取 Kx = " + Kx + " \n";

                _datas[tag_1] = txt_1;

                formatStr += "[[@" + tag_1 + "]]";

                string tag_2 = "EquipmentBurthen" + id.ToString();

                string txt_2 = string.Empty;

                //总的有功功率
                txt_2 += "\t\t总的有功功率 \n";
                // Rounding happens at every stage: per item, after Kx, and again for Sjs and Ijs.
                // The printed figures can therefore differ in the last digit from an unrounded
                // chain.
                double drpjs = Math.Round(synchroParameter * pjsValue, 2);
                txt_2 += "\t\tPjs = Kx×ΣPjs = " + Kx + " ×( " + pjsStr.ToString() + " ) = " + drpjs.ToString() + " kW \n";

                //总的无功功率
                txt_2 += "\t\t总的无功功率 \n";
                double drqjs = Math.Round(synchroParameter * qjsValue, 2);
                txt_2 += "\t\tQjs = Kx×ΣQjs = " + Kx + "×( " + qjsStr.ToString() + " ) = " + drqjs.ToString() + " kvar \n";

                //总的视在功率
                txt_2 += "\t\t总的视在功率 \n";
                double zzsz = Math.Round(Math.Sqrt(Math.Pow(drpjs, 2) + Math.Pow(drqjs, 2)), 2);
                txt_2 += "\t\tSjs = ( Pjs2+Qjs2 )1/2 = ( " + drpjs + "2+" + drqjs + "2 )1/2  = " + zzsz + " kVA \n";

                //总的计算电流计算
                txt_2 += "\t\t总的计算电流计算 \n";
                // Same divisor as the HTML form: an Sjs of 20 kVA gives 20 / 0.65816 ≈ 30.39 A.
                double zjsdl = Math.Round((zzsz / 0.65816), 2);
                txt_2 += "\t\tIjs = Sjs/( 1.732×Ue ) = " + zzsz.ToString() + "/( 1.732×0.38 ) = " + zjsdl + " A \n ";

                _datas[tag_2] = txt_2;

                formatStr += "[[@" + tag_2 + "]]";

                #endregion

                return formatStr;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return string.Empty;
            }
        }

        ///<summary>
        /// 获取总箱的同期系数
        /// </summary>
        private static double GetSynchroParameter(string xmlstr,string version)
        {
            // Parses xmlstr itself as XML content; the overload below takes a file path instead.
            try
            {
                double k = 0;

                XmlDocument doc = new XmlDocument();
                // With XmlResolver set to null, external DTDs and entities referenced by the
                // document are not fetched during loading.
                doc.XmlResolver = null;

                doc.LoadXml(xmlstr);

                // The leading // lets the path start anywhere in the document. SelectSingleNode
                // returns the first matching SynchroParameter and ignores any later ones.
                string xpath = "//ElecRootNode/ElecBoxNode/SynchroParameter";

                XmlNode node = doc.SelectSingleNode(xpath);
                if (null != node)
                {
                    // InnerText is parsed with the current culture. Non-numeric text throws, and
                    // the catch logs it and returns 0.
                    k = Convert.ToDouble(node.InnerText);
                }
                else
                {
                    k = 0;
                }
                return k;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return 0;
            }
        }

        ///<summary>
        /// 获取总箱的同期系数
        /// </summary>
        private static double GetSynchroParameter(string xmlpath)
        {
            // Loads the XML from the file or URI at xmlpath. A missing file, bad XML or a
            // non-numeric value is logged and yields 0.
            try
            {
                double k = 0;

                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;

                doc.Load(xmlpath);

                string xpath = "//ElecRootNode/ElecBoxNode/SynchroParameter";

                XmlNode node = doc.SelectSingleNode(xpath);
                if (null != node)
                {
                    k = Convert.ToDouble(node.InnerText);
                }
                else
                {
                    k = 0;
                }
                return k;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return 0;
            }
        }

        #region 干线计算  2017-04-27

        ///<summary>
        /// 设置干线计算
        /// </summary>
        public static string SetGanLead(List<UseElecEquipments> equipList,List<CalResultItem> resList, ProjectParameter para)
        {
            // Walks resList in order and gathers every node that is neither a main box nor a
            // trunk. When a trunk arrives, it is added to the gathered nodes, the group is
            // formatted as one numbered section, and the buffer is emptied. Each trunk must
            // therefore come after the switch boxes and distribution boxes that feed it.
            try
            {
                string tag_1 = string.Empty;

                string txt_1 = string.Empty;


                // Trunk sections are numbered from 3, so two trunks become sections 3 and 4.
                // SetMainLead and SetTransFormer derive their numbers from the same trunk count.
                int idx = 3;

                formatStr = string.Empty;

                string voltageRate = string.Empty;

                List<CalResultItem> items = new List<CalResultItem>();

                foreach (CalResultItem item in resList)
                {
                    // The main box's voltage-drop rate is kept for the trunk groups that follow. A
                    // trunk met before any main box has an empty rate, which fails to parse, so
                    // that group's text comes back empty while its header marker remains.
                    if (item.NodeType == EnumNodeType.ZXNODE)
                    {
                        voltageRate = item.MainBoxPara.VoltageRate;
                    }

                    if (item.NodeType == EnumNodeType.GXNODE)
                    {
                        tag_1 = "GanLead" + idx.ToString();

                        txt_1 = "\t" + idx.ToString() + "、" + item.Name + "线路上导线截面及分配箱、开关箱内电气设备选择: \n";

                        _datas[tag_1] = txt_1;

                        formatStr += "[[@" + tag_1 + "]]";

                        items.Add(item);

                        // idx++ passes the current number and then advances it, so the first trunk
                        // gets numId 3. The group's markers are appended straight after its header
                        // marker.
                        formatStr += SetGanLead(items, idx++, para, voltageRate);

                        // Clearing the buffer starts a fresh group for the next trunk. Nodes after
                        // the last trunk are gathered, but no section is written for them.
                        items.Clear();

                        continue;
                    }

                    // Main box nodes match neither earlier branch and are not gathered; this test
                    // keeps them out of the group.
                    if (item.NodeType != EnumNodeType.ZXNODE && item.NodeType != EnumNodeType.GXNODE)
                    {
                        items.Add(item);
                        continue;
                    }
                }

                return formatStr;

            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return string.Empty;
            }
        }

        ///<summary>
        /// 设置干线计算
        /// </summary>
        public static string SetGanLead(List<UseElecEquipments> equipList, List<CalResultItem> resList, ProjectParameter para, bool isBS)
        {
            // Uses the same grouping as the overload above. isBS chooses HTML or text for the
            // header and is passed on, so every group is formatted in the same form.
            try
            {
                string tag_1 = string.Empty;

                string txt_1 = string.Empty;


                int idx = 3;

                formatStr = string.Empty;

                string voltageRate = string.Empty;

                List<CalResultItem> items = new List<CalResultItem>();

                foreach (CalResultItem item in resList)
                {
                    if (item.NodeType == EnumNodeType.ZXNODE)
                    {
                        voltageRate = item.MainBoxPara.VoltageRate;
                    }

                    if (item.NodeType == EnumNodeType.GXNODE)
                    {
                        tag_1 = "GanLead" + idx.ToString();

                        if (isBS)
                        {
                            txt_1 = "<span style='padding-left:30px;'>" + idx.ToString() + "、" + HtmlText(item.Name) + "线路上导线截面及分配箱、开关箱内电气设备选择: </span><br>";
                        }
                        else
                        {
                            txt_1 = "\t" + idx.ToString() + "、" + item.Name + "线路上导线截面及分配箱、开关箱内电气设备选择: \n";
                        }

                        _datas[tag_1] = txt_1;

                        formatStr += "[[@" + tag_1 + "]]";

                        items.Add(item);

                        formatStr += SetGanLead(items, idx++, para, voltageRate,isBS);

                        items.Clear();

                        continue;
                    }

                    if (item.NodeType != EnumNodeType.ZXNODE && item.NodeType != EnumNodeType.GXNODE)
                    {
                        items.Add(item);
                        continue;
                    }
                }

                return formatStr;

            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return string.Empty;
            }
        }

        ///<summary>
        /// 选择干线
        /// </summary>
        private static string SetGanLead(List<CalResultItem> items, int numId, ProjectParameter para, string voltageRate,bool isBS)
        {
            // Sends a trunk group to the text formatter when isBS is false and to the HTML
            // formatter otherwise; the "1.0" string only selects the overload.
            if (!isBS)
            {
                return SetGanLead(items, numId, para, voltageRate);
            }
            else { return SetGanLead(items, numId, para, voltageRate,"1.0"); }
        }

        ///<summary>
        /// 选择干线
        /// </summary>
        private static string SetGanLead(List<CalResultItem> items, int numId, ProjectParameter para, string voltageRate,string version)
        {
            // Formats one trunk group in four blocks, collected separately and joined at the end:
            // switch boxes, distribution boxes feeding switch boxes, sub-box feeders, and the
            // trunk itself. Passages go into _datas under tags built from numId and the node's
            // position, and the returned string holds only markers. eitems, fitems, fitems_2 and
            // sumPower carry state between nodes, so each node sees only nodes listed before it.
            try
            {
                string tag_1 = string.Empty;

                string tag_2 = string.Empty;

                string txt = string.Empty;

                string formatL = string.Empty;

                string formatGZ = string.Empty;

                string formatSelection = string.Empty;

                string formatEnd = string.Empty;

                string formatKZ = string.Empty;

                string formatSz = string.Empty;

                // idx is the node's 1-based position in items, so with numId 3 the fifth node's
                // tags end in "35".
                int idx = 0;

                double sumPower = 0;


                List<CalResultItem> eitems = new List<CalResultItem>();

                List<CalResultItem> fitems = new List<CalResultItem>();

                List<CalResultItem> fitems_2 = new List<CalResultItem>();



                int eNum = 0;
                int fNum = 0;
                int fNum_2 = 0;
                int mNum = 0;

                int ENeedLineNum = 0;

                int FNeedLineNum = 0;

                int MNeedLineNum = 0;

                #region 计算数量
                ///显示数量 eNum 开关箱显示数量     fNum 分配箱显示数量   fNum_2 进线开关显示数据 

                foreach (CalResultItem item in items)
                {

                    if (item.NodeType == EnumNodeType.SBNode)
                    {
                        eNum++;
                    }

                    if (item.NodeType == EnumNodeType.FXTOSBNODE)
                    {
                        fNum++;
                    }

                    if (item.NodeType == EnumNodeType.FXNODE)
                    {
                        fNum_2++;
                    }

                }

                // Section numbers run on across the blocks. Switch boxes take 1..eNum,
                // distribution boxes continue from eNum + 1, feeders from eNum + fNum + 1, and the
                // trunk comes after those. Three switch boxes, one distribution box and one feeder
                // print (1)-(3), (4), (5) and trunk (6).
                ENeedLineNum = eNum;

                FNeedLineNum = eNum + fNum;

                MNeedLineNum = eNum + fNum + fNum_2;

                #endregion

                foreach (CalResultItem item in items)
                {
                    idx++;

                    #region 开关箱

                    //开关箱
                    if (item.NodeType == EnumNodeType.SBNode)
                    {
                        // mNum counts the switch boxes met so far, numbering them 1, 2, 3 in list
                        // order.
                        mNum++;

                        eitems.Add(item);

                        // This is single-unit current with a demand factor of 1: P1 / (0.65816 ×
                        // Cosφ). For P1 7.5 and Cosφ 0.7 that is 7.5 / 0.460712 ≈ 16.28 A.
                        double e_1 = Math.Round((Convert.ToDouble(item.EquipItem.P1) / (0.65816 * Convert.ToDouble(item.EquipItem.MaCos))), 2);

                        tag_1 = "EquipItem" + numId.ToString() + idx.ToString();

                        txt = "<span style='padding-left:30px;'> (" + mNum.ToString() + ")、" + HtmlText(item.Name) + "开关箱至" + HtmlText(item.Name) + "导线截面及开关箱内电气设备选择（开关箱以下机械启动后需要系数取1）:</span><br>";

                        _datas[tag_1] = txt;

                        formatGZ += "[[@" + tag_1 + "]]";

                        tag_1 = "EquipSelection" + numId.ToString() + idx.ToString();

                        formatSelection = string.Empty;

                        formatSelection += "<span style='padding-left:60px;'>i)计算电流 </span><br>";

                        formatSelection += "<span style='padding-left:60px;'>Kx = 1,  Cosφ = " + HtmlText(item.EquipItem.MaCos) + ",  tgφ = " + HtmlText(item.EquipItem.Tg) + " </span><br>";

                        formatSelection += "<span style='padding-left:60px;'>Ijs = Kx×Pe /( 1.732×Ue  ×Cosφ) = 1× " + HtmlText(item.EquipItem.P1) + " /( 1.732×0.38×" + HtmlText(item.EquipItem.MaCos) + " ) = " + e_1.ToString() + "A </span><br>";

                        formatSelection += "<span style='padding-left:60px;'>ii)选择导线</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>选择" + HtmlText(item.Lead) + "，" + HtmlText(para.ElecleadLay) + "时其安全载流量为" + HtmlText(item.SafeCarryCapability) + "A。</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>iii)选择电气设备</span><br>";

                        // For a multi-unit switch box, Ia must be two numbers joined by '×', and
                        // their product is rounded to a whole number: "16.28×2" gives 32.56,
                        // printed as 33. An Ia without '×' makes p[1] fail, and the catch empties
                        // the whole trunk group.
                        if (item.Count > 1)
                        {
                            string[] p = item.Ia.Split('×');
                            double dp = Math.Round(Convert.ToDouble(p[0]) * Convert.ToDouble(p[1]));
                            formatSelection += "<span style='padding-left:60px;'>由于开关控制" + item.Count.ToString() + "台机械，开关的电流为Ir= " + HtmlText(item.Ia) + "(台数)= " + dp.ToString() + " A。</span><br>";
                        }

                        formatSelection += "<span style='padding-left:60px;'>选择开关箱内开关为" + HtmlText(item.Switch) + "，";

                        // The fuse sentence is added only when Fusion holds text; both null and an
                        // empty string skip it.
                        if (item.Fusion != string.Empty && item.Fusion != null)
                        {
                            formatSelection += "熔断器" + HtmlText(item.Fusion) + ",其最大熔体电流为 IRD =" + HtmlText(item.Cal_Ia) + "A ,可根据实际电流的2.5倍选择额定电流较小的熔丝,";
                        }

                        formatSelection += "漏电保护器为" + HtmlText(item.LeakagePro) + "。</span><br>";

                        // The running total feeds the next distribution-box feeder and is reset
                        // there.
                        sumPower += Convert.ToDouble(item.EquipItem.P1) * item.Count;

                        _datas[tag_1] = formatSelection;

                        formatGZ += "[[@" + tag_1 + "]]";
                    }
                    #endregion

                    #region 连接一个或者多个开关箱的分配箱
                    //连接一个或者多个开关箱的分配箱
                    else if (item.NodeType == EnumNodeType.FXTOSBNODE)
                    {
                        // ENeedLineNum started at the switch-box count, so the first distribution
                        // box here is numbered eNum + 1.
                        ENeedLineNum++;

                        fitems.Add(item);

                        string gorup_id = item.GroupId;


                        string gorup_K = string.Empty;

                        string gorup_Cos = string.Empty;

                        string gorup_tg = string.Empty;

                        string gorupValueNames = string.Empty;


                        double pIjs = 0;

                        double sumIjs = 0;

                        double maxIjs = 0;

                        int gorupCount = 0;//一个分配箱下面有多个开关箱  组数

                        tag_2 = "EquipSelection" + numId.ToString() + idx.ToString();

                        formatSelection = string.Empty;

                        // Only switch boxes seen since the previous sub-box feeder are
                        // candidates, and only those whose GroupId matches this box are listed.
                        // eitems is emptied at the sub-box feeder, so the switch boxes must come before
                        // their distribution boxes in the list.
                        foreach (CalResultItem citem in eitems)
                        {
                            if (gorup_id == citem.GroupId)
                            {
                                // K and Cosφ are taken from each matched switch box in turn, so
                                // each printed line shows that box's own values.
                                gorup_K = citem.EquipItem.K;
                                gorup_Cos = citem.EquipItem.MaCos;
                                gorup_tg = System.Convert.ToString(Math.Round(Math.Tan(Math.Acos(Convert.ToDouble(gorup_Cos))), 2));

                                if (gorupValueNames != string.Empty) gorupValueNames += "、";

                                gorupValueNames += citem.Name;

                                // Per-box current is Kx × P1 × Count / (0.65816 × Cosφ). K 0.3, P1
                                // 7.5, Count 2 and Cosφ 0.7 give 4.5 / 0.460712 ≈ 9.77 A, which is
                                // added to sumIjs.
                                pIjs = Convert.ToDouble(gorup_K) * Convert.ToDouble(citem.EquipItem.P1) * (citem.Count) / (0.65816 * Convert.ToDouble(citem.EquipItem.MaCos));

                                pIjs = Math.Round(pIjs, 2);

                                sumIjs += pIjs;

                                formatSelection += "<span style='padding-left:60px;'>" + HtmlText(citem.Name) + "</span><br>";

                                formatSelection += "<span style='padding-left:60px;'>Kx = " + HtmlText(gorup_K) + ", Cosφ = " + HtmlText(gorup_Cos) + ", tgφ= " + gorup_tg + "</span><br>";

                                formatSelection += "<span style='padding-left:60px;'>Ijs = Kx×Pe×台数/(1.732×Ue×Cosφ) = " + HtmlText(gorup_K) + "×" + HtmlText(citem.EquipItem.P1) + "×" + citem.Count.ToString() + "/( 1.732 × 0.38 × " + HtmlText(gorup_Cos) + ") = " + pIjs + "</span><br>";

                                double igorupCount = 0.0;

                                // The switch current is the '×' product for a multi-unit box or Ia
                                // itself for a single unit. The largest value across the group
                                // becomes maxIjs.
                                if (citem.Count > 1)
                                {
                                    string[] p = citem.Ia.Split('×');
                                    igorupCount = Math.Round(Convert.ToDouble(p[0]) * Convert.ToDouble(p[1]));
                                }
                                else
                                {
                                    igorupCount = Convert.ToDouble(citem.Ia);
                                }

                                if (maxIjs < igorupCount)
                                {
                                    maxIjs = igorupCount;
                                }

                                gorupCount++;
                            }
                        }

                        // The calculation heading is placed in front only now, after the per-box
                        // lines exist. A box with no matching switch boxes still prints, with a
                        // group sum and a maximum of 0.
                        formatSelection = "<span style='padding-left:60px;'>i) 计算电流</span><br>" + formatSelection + "<span style='padding-left:60px;'>Ijs(" + HtmlText(item.GroupId) + "组电机 )=" + sumIjs + "A</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>该组中最大的开关箱电流Ijs= " + maxIjs + "A</span><br>";

                        // With more than one matched box, the text shows the larger of maximum and
                        // sum times 1.1: max 33 against sum 20 prints 33 × 1.1 = 36.3. maxIjs
                        // itself keeps the value without the factor.
                        if (gorupCount > 1)
                        {
                            formatSelection += "<span style='padding-left:60px;'>由于该组下有多个开关箱，所以最大电流需要乘以1.1的系数</span><br>";

                            maxIjs = maxIjs >= sumIjs ? maxIjs : sumIjs;

                            formatSelection += "<span style='padding-left:60px;'>两者中取大值Ijs=" + maxIjs.ToString() + "× 1.1 = " + Math.Round(maxIjs * 1.1, 2) + "A</span><br>";
                        }
                        else
                        {
                            maxIjs = maxIjs >= sumIjs ? maxIjs : sumIjs;

                            formatSelection += "<span style='padding-left:60px;'>两者中取大值Ijs=" + maxIjs.ToString() + "A</span><br>";
                        }

                        formatSelection += "<span style='padding-left:60px;'>ii)选择导线</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>选择" + HtmlText(item.Lead) + "，" + HtmlText(para.ElecleadLay) + "时其安全载流量为" + HtmlText(item.SafeCarryCapability) + "A</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>iii)选择电气设备</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>选择分配箱进线开关为" + HtmlText(item.Switch) + " ，其脱扣器整定电流值为Ir =" + HtmlText(item.TKIA) + "A。</span><br>";

                        _datas[tag_2] = formatSelection;

                        tag_1 = "EquipItem" + numId.ToString() + idx.ToString();

                        // The heading lists the matched switch-box names, joined with "、", in
                        // brackets after the box name.
                        txt = "<span style='padding-left:30px;'>(" + ENeedLineNum.ToString() + ")、" + HtmlText(item.Name) + "(" + HtmlText(gorupValueNames) + ")的开关箱的导线截面及分配箱内开关的选择</span><br>";

                        _datas[tag_1] = txt;

                        // The heading and selection markers go into formatKZ together, so each
                        // distribution box's pair stays adjacent in the output.
                        formatKZ += "[[@" + tag_1 + "]]";

                        formatKZ += "[[@" + tag_2 + "]]";
                    }
                    #endregion

                    #region 连接一个或者多个分配箱的进线开关箱
                    ///连接一个或者多个分配箱的进线开关箱
                    else if (item.NodeType == EnumNodeType.FXNODE)
                    {
                        // Feeder numbers continue after the distribution boxes because
                        // FNeedLineNum started at eNum + fNum.
                        FNeedLineNum++;

                        double needPara = Convert.ToDouble(item.FenBoxPara.NeedParameter);
                        double powerFactor = Convert.ToDouble(item.FenBoxPara.PowerFactor);
                        double pP = sumPower;
                        // Feeder current comes from the power summed over switch boxes since the
                        // previous feeder. Kx 0.7, ΣPe 30 and Cosφ 0.7 give 21 / 0.460712 ≈ 45.58
                        // A. sumPower includes every switch box in that stretch, whatever its
                        // group.
                        double pIjs = Math.Round((needPara * pP) / (0.65816 * powerFactor), 2);

                        //从总功率的最大那台机器取 选择数据
                        double maxIa = 0;

                        #region 从总功率的最大那台机器取 选择数据
                        foreach (CalResultItem citem in fitems)
                        {
                            if (Convert.ToDouble(citem.Ia) > maxIa)
                            {
                                maxIa = Convert.ToDouble(citem.Ia);
                            }
                        }
                        #endregion

                        tag_1 = "fxItem" + numId.ToString() + idx.ToString();

                        txt = "<span style='padding-left:30px;'>(" + FNeedLineNum.ToString() + ")、" + HtmlText(item.Name) + "进线及进线开关的选择</span><br>";

                        _datas[tag_1] = txt;

                        formatEnd += "[[@" + tag_1 + "]]";

                        tag_1 = "fxSelection" + numId.ToString() + idx.ToString();

                        formatSelection = string.Empty;

                        formatSelection += "<span style='padding-left:60px;'>i)计算电流</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>Kx = " + needPara.ToString() + "，Cosφ = " + powerFactor.ToString() + "</span><br>";
                        formatSelection += "<span style='padding-left:60px;'>Ijs = Kx×Pe  /(1.732×Ue  ×Cosφ) = " + needPara.ToString() + " × " + pP.ToString() + " /( 1.732×0.38× " + HtmlText(item.FenBoxPara.PowerFactor) + " ) = " + pIjs + "A</span><br>";
                        formatSelection += "<span style='padding-left:60px;'>该分箱下最大组线电流Ijs= " + maxIa + "A</span><br>";

                        // The "largest group current" printed above is the value before this
                        // comparison. From here on, maxIa is the larger of it and the calculated
                        // current.
                        maxIa = (maxIa > pIjs) ? maxIa : pIjs;

                        // The ×1.1 line appears only when the feeder serves more than one
                        // distribution box, and it changes only the text.
                        if (fitems.Count > 1)
                        {
                            formatSelection += "<span style='padding-left:60px;'>由于分配箱下有多组机械，所以最大电流需要乘以1.1的系数</span><br>";

                            double raisedIa = Math.Round((maxIa * 1.1), 2);

                            formatSelection += "<span style='padding-left:60px;'>两者中取大值Ijs=" + maxIa + " ×1.1= " + raisedIa + "A</span><br>";
                        }
                        else
                        {
                            formatSelection += "<span style='padding-left:60px;'>两者中取大值Ijs= " + maxIa + "A</span><br>";
                        }

                        formatSelection += "<span style='padding-left:60px;'>ii)选择导线</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>选择" + HtmlText(item.Lead) + "，" + HtmlText(para.GanLeadLay) + "时其安全载流量为" + HtmlText(item.SafeCarryCapability) + "A。</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>iii)选择电气设备</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>选择分配箱进线开关为 " + HtmlText(item.Switch) + " ，其脱扣器整定电流值为Ir = " + HtmlText(item.TKIA) + "A。</span><br>";

                        // Clearing these closes the feeder's stretch: later switch and
                        // distribution boxes belong to the next feeder. This feeder is handed to
                        // the trunk through fitems_2.
                        fitems.Clear();

                        eitems.Clear();

                        sumPower = 0;

                        fitems_2.Add(item);

                        _datas[tag_1] = formatSelection;

                        formatEnd += "[[@" + tag_1 + "]]";
                    }
                    #endregion

                    #region 获取连接分配箱的干
                    //获取连接分配箱的干
                    else if (item.NodeType == EnumNodeType.GXNODE)
                    {
                        // The trunk is the last node of its group, so by now fitems_2 holds every
                        // feeder formatted in this call.
                        MNeedLineNum++;

                        double needPara = Convert.ToDouble(item.GanLeadPara.NeedParameter);

                        double powerFactor = Convert.ToDouble(item.GanLeadPara.PowerFactor);

                        // Trunk current uses the trunk's own Power, not the sum of its feeders. Kx
                        // 0.7, Power 50 and Cosφ 0.7 give 35 / 0.460712 ≈ 75.97 A.
                        double pIjs = Math.Round((needPara * Convert.ToDouble(item.Power)) / (0.65816 * powerFactor), 2);

                        //总功率
                        double gorupPower = 0;

                        string gorupPowerValue = string.Empty;

                        //从总功率的最大那台机器取 选择数据
                        double maxIa = 0;

                        #region 从总功率的最大那台机器取 选择数据
                        foreach (CalResultItem citem in fitems_2)
                        {
                            if (Convert.ToDouble(citem.Ia) > maxIa)
                            {
                                maxIa = Convert.ToDouble(citem.Ia);
                            }
                            if (gorupPowerValue != string.Empty) gorupPowerValue += "+";

                            // The printed term shows LineLength in metres; the total used in S
                            // below divides it by 100, which the 0.01 of △U there undoes.
                            gorupPowerValue += citem.Power + "×" + Convert.ToString(citem.FenBoxPara.LineLength);

                            gorupPower += Math.Round(Convert.ToDouble(citem.Power) * citem.FenBoxPara.LineLength / 100.0, 2);
                        }
                        #endregion

                        tag_1 = "GXItem" + numId.ToString() + idx.ToString();

                        txt = "<span style='padding-left:30px;'>(" + MNeedLineNum.ToString() + ")、" + HtmlText(item.Name) + "导线截面及出线开关的选择</span><br>";

                        _datas[tag_1] = txt;

                        formatSz += "[[@" + tag_1 + "]]";

                        #region
                        tag_1 = "GXSelection" + numId.ToString() + idx.ToString();

                        formatSelection = "<span style='padding-left:60px;'>i) 计算电流：</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>按导线安全载流量：</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>Kx = " + HtmlText(item.GanLeadPara.NeedParameter) + " ，Cosφ = " + HtmlText(item.GanLeadPara.PowerFactor) + "</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>Ijs = Kx×ΣPe/(1.732×Ue×Cosφ) = " + needPara.ToString() + "×" + HtmlText(item.Power) + "/(1.732×0.38× " + powerFactor.ToString() + ") = " + pIjs.ToString() + "A</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>该干线下最大的分配箱电流Ijs=" + maxIa + "A</span><br>";

                        // The maximum printed above is the feeders' largest Ia. After this line,
                        // maxIa is the larger of it and pIjs.
                        maxIa = (pIjs >= maxIa) ? pIjs : maxIa;

                        if (fitems_2.Count > 1)
                        {
                            formatSelection += "<span style='padding-left:60px;'>由于该干线下有多个分配箱，所以最大电流需要乘以1.1的系数</span><br>";

                            double raisedIa = Math.Round(maxIa * 1.1, 2);

                            formatSelection += "<span style='padding-left:60px;'>选择的电流Ijs=" + maxIa + "×1.1= " + raisedIa + "A</span><br>";
                        }
                        else
                        {
                            formatSelection += "<span style='padding-left:60px;'>选择的电流Ijs=" + maxIa + "A</span><br>";
                        }

                        formatSelection += "<span style='padding-left:60px;'>按允许电压降：</span><br>";

                        // C is the material constant in the printed formula: aluminium ("铝") takes
                        // 42.2, and any other core material takes 68.4.
                        double c = 0.0;

                        if (para.LeadCoreMaterial == "铝")
                        {
                            c = 42.2;
                        }
                        else
                        {
                            c = 68.4;
                        }

                        // Worked case: Kx 0.7, with feeders of 30 kW at 50 m and 20 kW at 100 m,
                        // gives gorupPower 15 + 20 = 35. Aluminium with voltageRate "5" then gives
                        // 24.5 / (42.2 × 5 × 0.01) = 24.5 / 2.11 ≈ 11.6114 mm². An empty
                        // voltageRate fails to parse and empties the group.
                        double s = needPara * gorupPower / (c * Convert.ToDouble(voltageRate) * 0.01);

                        s = Math.Round(s, 4);

                        formatSelection += "<span style='padding-left:60px;'>S = Kx×Σ(P×L)/C△U = " + needPara + "×(" + HtmlText(gorupPowerValue) + ")/(" + c.ToString() + "×" + HtmlText(voltageRate) + ") = " + s.ToString() + "mm2</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>选择" + HtmlText(item.Lead) + "，" + HtmlText(para.GanLeadLay) + "时其安全载流量为" + HtmlText(item.SafeCarryCapability) + "A。</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>ii)选择出线开关</span><br>";

                        formatSelection += "<span style='padding-left:60px;'>" + HtmlText(item.Name) + "出线开关选择" + HtmlText(item.Switch) + " ，其脱扣器整定电流值为Ir =" + HtmlText(item.TKIA) + "A。</span><br>";

                        _datas[tag_1] = formatSelection;

                        formatSz += "[[@" + tag_1 + "]]";
                        #endregion
                    }
                    #endregion

                }

                // The blocks are joined in a fixed order regardless of list order, so every
                // switch-box passage comes first even when boxes of different feeders are
                // interleaved.
                formatL = formatGZ + formatKZ + formatEnd + formatSz;

                return formatL;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);
                return string.Empty;
            }
        }

        /// <summary>
        /// Plain-text twin of the HTML formatter above, with the same grouping, numbering, tags and
        /// formulas. It uses tab indents and "\n" line ends instead of spans, and inserts names and
        /// values unencoded. Both write the same tag names, so GetByTag returns whichever form ran
        /// last.
        /// </summary>
        private static string SetGanLead(List<CalResultItem> items, int numId, ProjectParameter para, string voltageRate)
        {
            try
            {
                string tag_1 = string.Empty;

                string tag_2 = string.Empty;

                string txt = string.Empty;

                string formatL = string.Empty;

                string formatGZ = string.Empty;

                string formatSelection = string.Empty;

                string formatEnd = string.Empty;

                string formatKZ = string.Empty;

                string formatSz = string.Empty;

                int idx = 0;

                double sumPower = 0;


                List<CalResultItem> eitems = new List<CalResultItem>();

                List<CalResultItem> fitems = new List<CalResultItem>();

                List<CalResultItem> fitems_2 = new List<CalResultItem>();



                int eNum = 0;
                int fNum = 0;
                int fNum_2 = 0;
                int mNum = 0;

                int ENeedLineNum = 0;

                int FNeedLineNum = 0;

                int MNeedLineNum = 0;

                #region 计算数量
                ///显示数量 eNum 开关箱显示数量     fNum 分配箱显示数量   fNum_2 进线开关显示数据 

                foreach (CalResultItem item in items)
                {

                    if (item.NodeType == EnumNodeType.SBNode)
                    {
                        eNum++;
                    }

                    if (item.NodeType == EnumNodeType.FXTOSBNODE)
                    {
                        fNum++;
                    }

                    if (item.NodeType == EnumNodeType.FXNODE)
                    {
                        fNum_2++;
                    }

                }

                ENeedLineNum = eNum;

                FNeedLineNum = eNum + fNum;

                MNeedLineNum = eNum + fNum + fNum_2;

                #endregion

                foreach (CalResultItem item in items)
                {
                    idx++;

                    #region 开关箱

                    //开关箱
                    if (item.NodeType == EnumNodeType.SBNode)
                    {
                        mNum++;

                        eitems.Add(item);

                        // Example with Cosφ 0.8: P1 11 gives 11 / (0.65816 × 0.8) = 11 / 0.526528
                        // ≈ 20.89 A.
                        double e_1 = Math.Round((Convert.ToDouble(item.EquipItem.P1) / (0.65816 * Convert.ToDouble(item.EquipItem.MaCos))), 2);

                        tag_1 = "EquipItem" + numId.ToString() + idx.ToString();

                        txt = "\t\t(" + mNum.ToString() + ")、" + item.Name + "开关箱至" + item.Name + "导线截面及开关箱内电气设备选择（开关箱以下机械启动后需要系数取1）:\n";

                        _datas[tag_1] = txt;

                        formatGZ += "[[@" + tag_1 + "]]";

                        tag_1 = "EquipSelection" + numId.ToString() + idx.ToString();

                        formatSelection = string.Empty;

                        formatSelection += "\t\ti)计算电流\n";

                        formatSelection += "\t\tKx = 1,  Cosφ = " + item.EquipItem.MaCos + ",  tgφ = " + item.EquipItem.Tg + " \n";

                        formatSelection += "\t\tIjs = Kx×Pe /( 1.732×Ue  ×Cosφ) = 1× " + item.EquipItem.P1 + " /( 1.732×0.38×" + item.EquipItem.MaCos + " ) = " + e_1.ToString() + "A\n";

                        formatSelection += "\t\tii)选择导线\n";

                        formatSelection += "\t\t选择" + item.Lead + "，" + para.ElecleadLay + "时其安全载流量为" + item.SafeCarryCapability + "A。\n";

                        formatSelection += "\t\tiii)选择电气设备\n";

                        if (item.Count > 1)
                        {
                            // Splitting on '×' gives the per-unit current and the unit count.
                            // "9.5×3" yields 28.5, which Math.Round turns into 28 because its
                            // default rounding sends halves to the even neighbour.
                            string[] p = item.Ia.Split('×');
                            double dp = Math.Round(Convert.ToDouble(p[0]) * Convert.ToDouble(p[1]));
                            formatSelection += "\t\t由于开关控制" + item.Count.ToString() + "台机械，开关的电流为Ir= " + item.Ia + "(台数)= " + dp.ToString() + " A。\n";
                        }

                        formatSelection += "\t\t选择开关箱内开关为" + item.Switch + "，";

                        if (item.Fusion != string.Empty && item.Fusion != null)
                        {
                            formatSelection += "熔断器" + item.Fusion + ",其最大熔体电流为 IRD =" + item.Cal_Ia + "A ,可根据实际电流的2.5倍选择额定电流较小的熔丝,";
                        }

                        formatSelection += "漏电保护器为" + item.LeakagePro + "。\n";

                        // The running total feeds the next distribution-box feeder and is reset
                        // there.
                        sumPower += Convert.ToDouble(item.EquipItem.P1) * item.Count;

                        _datas[tag_1] = formatSelection;

                        formatGZ += "[[@" + tag_1 + "]]";
                    }
                    #endregion

                    #region 连接一个或者多个开关箱的分配箱
                    //连接一个或者多个开关箱的分配箱
                    else if (item.NodeType == EnumNodeType.FXTOSBNODE)
                    {
                        ENeedLineNum++;

                        fitems.Add(item);

                        string gorup_id = item.GroupId;


                        string gorup_K = string.Empty;

                        string gorup_Cos = string.Empty;

                        string gorup_tg = string.Empty;

                        string gorupValueNames = string.Empty;


                        double pIjs = 0;

                        double sumIjs = 0;

                        double maxIjs = 0;

                        int gorupCount = 0;//一个分配箱下面有多个开关箱  组数

                        tag_2 = "EquipSelection" + numId.ToString() + idx.ToString();

                        formatSelection = string.Empty;

                        // Only switch boxes seen since the previous sub-box feeder are
                        // candidates, and only those whose GroupId matches this box are listed.
                        // eitems is emptied at the sub-box feeder, so the switch boxes must come before
                        // their distribution boxes in the list.
                        foreach (CalResultItem citem in eitems)
                        {
                            if (gorup_id == citem.GroupId)
                            {
                                gorup_K = citem.EquipItem.K;
                                gorup_Cos = citem.EquipItem.MaCos;
                                gorup_tg = System.Convert.ToString(Math.Round(Math.Tan(Math.Acos(Convert.ToDouble(gorup_Cos))), 2));

                                if (gorupValueNames != string.Empty) gorupValueNames += "、";

                                gorupValueNames += citem.Name;

                                // Count multiplies the load, so a box with Count 3, K 0.5, P1 4
                                // and Cosφ 0.8 gives 6 / 0.526528 ≈ 11.4 A.
                                pIjs = Convert.ToDouble(gorup_K) * Convert.ToDouble(citem.EquipItem.P1) * (citem.Count) / (0.65816 * Convert.ToDouble(citem.EquipItem.MaCos));

                                pIjs = Math.Round(pIjs, 2);

                                sumIjs += pIjs;

                                formatSelection += "\t\t" + citem.Name + "\n";

                                formatSelection += "\t\tKx = " + gorup_K + ", Cosφ = " + gorup_Cos + ", tgφ= " + gorup_tg + "\n";

                                formatSelection += "\t\tIjs = Kx×Pe×台数/(1.732×Ue×Cosφ) = " + gorup_K + "×" + citem.EquipItem.P1 + "×" + citem.Count.ToString() + "/( 1.732 × 0.38 × " + gorup_Cos + ") = " + pIjs + "\n";

                                double igorupCount = 0.0;

                                if (citem.Count > 1)
                                {
                                    string[] p = citem.Ia.Split('×');
                                    igorupCount = Math.Round(Convert.ToDouble(p[0]) * Convert.ToDouble(p[1]));
                                }
                                else
                                {
                                    igorupCount = Convert.ToDouble(citem.Ia);
                                }

                                if (maxIjs < igorupCount)
                                {
                                    maxIjs = igorupCount;
                                }

                                gorupCount++;
                            }
                        }

                        formatSelection = "\t\ti) 计算电流\n" + formatSelection + "\t\tIjs(" + item.GroupId + "组电机 )=" + sumIjs + "A\n";

                        formatSelection += "\t\t该组中最大的开关箱电流Ijs= " + maxIjs + "A\n";

                        // gorupCount counts matched boxes, not units, so a single box with several
                        // units takes the branch without the 1.1 line.
                        if (gorupCount > 1)
                        {
                            formatSelection += "\t\t由于该组下有多个开关箱，所以最大电流需要乘以1.1的系数\n";

                            maxIjs = maxIjs >= sumIjs ? maxIjs : sumIjs;

                            formatSelection += "\t\t两者中取大值Ijs=" + maxIjs.ToString() + "× 1.1 = " + Math.Round(maxIjs * 1.1, 2) + "A\n";
                        }
                        else
                        {
                            maxIjs = maxIjs >= sumIjs ? maxIjs : sumIjs;

                            formatSelection += "\t\t两者中取大值Ijs=" + maxIjs.ToString() + "A\n";
                        }

                        formatSelection += "\t\tii)选择导线\n";

                        formatSelection += "\t\t选择" + item.Lead + "，" + para.ElecleadLay + "时其安全载流量为" + item.SafeCarryCapability + "A\n";

                        formatSelection += "\t\tiii)选择电气设备\n";

                        formatSelection += "\t\t选择分配箱进线开关为" + item.Switch + " ，其脱扣器整定电流值为Ir =" + item.TKIA + "A。\n";

                        _datas[tag_2] = formatSelection;

                        tag_1 = "EquipItem" + numId.ToString() + idx.ToString();

                        txt = "\t(" + ENeedLineNum.ToString() + ")、" + item.Name + "(" + gorupValueNames + ")的开关箱的导线截面及分配箱内开关的选择\n";

                        _datas[tag_1] = txt;

                        formatKZ += "[[@" + tag_1 + "]]";

                        formatKZ += "[[@" + tag_2 + "]]";
                    }
                    #endregion

                    #region 连接一个或者多个分配箱的进线开关箱
                    ///连接一个或者多个分配箱的进线开关箱
                    else if (item.NodeType == EnumNodeType.FXNODE)
                    {
                        FNeedLineNum++;

                        double needPara = Convert.ToDouble(item.FenBoxPara.NeedParameter);
                        double powerFactor = Convert.ToDouble(item.FenBoxPara.PowerFactor);
                        double pP = sumPower;
                        // sumPower is 0 when no switch box came before this feeder. The current is
                        // then 0 and loses to any positive maxIa.
                        double pIjs = Math.Round((needPara * pP) / (0.65816 * powerFactor), 2);

                        //从总功率的最大那台机器取 选择数据
                        double maxIa = 0;

                        #region 从总功率的最大那台机器取 选择数据
                        foreach (CalResultItem citem in fitems)
                        {
                            if (Convert.ToDouble(citem.Ia) > maxIa)
                            {
                                maxIa = Convert.ToDouble(citem.Ia);
                            }
                        }
                        #endregion

                        tag_1 = "fxItem" + numId.ToString() + idx.ToString();

                        txt = "\t(" + FNeedLineNum.ToString() + ")、" + item.Name + "进线及进线开关的选择\n";

                        _datas[tag_1] = txt;

                        formatEnd += "[[@" + tag_1 + "]]";

                        tag_1 = "fxSelection" + numId.ToString() + idx.ToString();

                        formatSelection = string.Empty;

                        formatSelection += "\t\ti)计算电流\n";

                        formatSelection += "\t\tKx = " + needPara.ToString() + "，Cosφ = " + powerFactor.ToString() + "\n";
                        formatSelection += "\t\tIjs = Kx×Pe  /(1.732×Ue  ×Cosφ) = " + needPara.ToString() + " × " + pP.ToString() + " /( 1.732×0.38× " + item.FenBoxPara.PowerFactor + " ) = " + pIjs + "A\n";
                        formatSelection += "\t\t该分箱下最大组线电流Ijs= " + maxIa + "A\n";

                        maxIa = (maxIa > pIjs) ? maxIa : pIjs;

                        if (fitems.Count > 1)
                        {
                            formatSelection += "\t\t由于分配箱下有多组机械，所以最大电流需要乘以1.1的系数\n";

                            double raisedIa = Math.Round((maxIa * 1.1), 2);

                            formatSelection += "\t\t两者中取大值Ijs=" + maxIa + " ×1.1= " + raisedIa + "A\n";
                        }
                        else
                        {
                            formatSelection += "\t\t两者中取大值Ijs= " + maxIa + "A\n";
                        }

                        formatSelection += "\t\tii)选择导线\n";

                        formatSelection += "\t\t选择" + item.Lead + "，" + para.GanLeadLay + "时其安全载流量为" + item.SafeCarryCapability + "A。\n";

                        formatSelection += "\t\tiii)选择电气设备\n";

                        formatSelection += "\t\t选择分配箱进线开关为 " + item.Switch + " ，其脱扣器整定电流值为Ir = " + item.TKIA + "A。\n";

                        fitems.Clear();

                        eitems.Clear();

                        sumPower = 0;

                        fitems_2.Add(item);

                        _datas[tag_1] = formatSelection;

                        formatEnd += "[[@" + tag_1 + "]]";
                    }
                    #endregion

                    #region 获取连接分配箱的干
                    //获取连接分配箱的干
                    else if (item.NodeType == EnumNodeType.GXNODE)
                    {
                        MNeedLineNum++;

                        double needPara = Convert.ToDouble(item.GanLeadPara.NeedParameter);

                        double powerFactor = Convert.ToDouble(item.GanLeadPara.PowerFactor);

                        // A trunk whose group holds no feeders still prints, with maxIa 0, an
                        // empty Σ(P×L) term list and S equal to 0.
                        double pIjs = Math.Round((needPara * Convert.ToDouble(item.Power)) / (0.65816 * powerFactor), 2);

                        //总功率
                        double gorupPower = 0;

                        string gorupPowerValue = string.Empty;

                        //从总功率的最大那台机器取 选择数据
                        double maxIa = 0;

                        #region 从总功率的最大那台机器取 选择数据
                        foreach (CalResultItem citem in fitems_2)
                        {
                            if (Convert.ToDouble(citem.Ia) > maxIa)
                            {
                                maxIa = Convert.ToDouble(citem.Ia);
                            }

                            if (gorupPowerValue != string.Empty) gorupPowerValue += "+";

                            // The printed term shows LineLength in metres; the total used in S
                            // below divides it by 100, which the 0.01 of △U there undoes.
                            gorupPowerValue += citem.Power + "×" + Convert.ToString(citem.FenBoxPara.LineLength);

                            // Each term is rounded before summing: Power 12.5 at 33 m gives 4.125,
                            // which is stored as 4.12 because halves round to even.
                            gorupPower += Math.Round(Convert.ToDouble(citem.Power) * citem.FenBoxPara.LineLength / 100.0, 2);
                        }
                        #endregion

                        tag_1 = "GXItem" + numId.ToString() + idx.ToString();

                        txt = "\t(" + MNeedLineNum.ToString() + ")、" + item.Name + "导线截面及出线开关的选择\n";

                        _datas[tag_1] = txt;

                        formatSz += "[[@" + tag_1 + "]]";

                        #region
                        tag_1 = "GXSelection" + numId.ToString() + idx.ToString();

                        formatSelection = "\t\ti) 计算电流：\n";

                        formatSelection += "\t\t按导线安全载流量：\n";

                        formatSelection += "\t\tKx = " + item.GanLeadPara.NeedParameter + " ，Cosφ = " + item.GanLeadPara.PowerFactor + "\n";

                        formatSelection += "\t\tIjs = Kx×ΣPe/(1.732×Ue×Cosφ) = " + needPara.ToString() + "×" + item.Power + "/(1.732×0.38× " + powerFactor.ToString() + ") = " + pIjs.ToString() + "A\n";

                        formatSelection += "\t\t该干线下最大的分配箱电流Ijs=" + maxIa + "A\n";

                        maxIa = (pIjs >= maxIa) ? pIjs : maxIa;

                        if (fitems_2.Count > 1)
                        {
                            formatSelection += "\t\t由于该干线下有多个分配箱，所以最大电流需要乘以1.1的系数\n";

                            double raisedIa = Math.Round(maxIa * 1.1, 2);

                            formatSelection += "\t\t选择的电流Ijs=" + maxIa + "×1.1= " + raisedIa + "A\n";
                        }
                        else
                        {
                            formatSelection += "\t\t选择的电流Ijs=" + maxIa + "A\n";
                        }

                        formatSelection += "\t\t按允许电压降：\n";

                        double c = 0.0;

                        if (para.LeadCoreMaterial == "铝")
                        {
                            c = 42.2;
                        }
                        else
                        {
                            c = 68.4;
                        }

                        // With copper (68.4), Kx 0.6, ΣPL 40 and rate "4", the denominator is 68.4
                        // × 4 × 0.01 = 2.736, so S = 24 / 2.736 ≈ 8.7719 mm².
                        double s = needPara * gorupPower / (c * Convert.ToDouble(voltageRate) * 0.01);

                        s = Math.Round(s, 4);

                        formatSelection += "\t\tS = Kx×Σ(P×L)/C△U = " + needPara + "×(" + gorupPowerValue + ")/(" + c.ToString() + "×" + voltageRate + ") = " + s.ToString() + "mm2\n";

                        formatSelection += "\t\t选择" + item.Lead + "，" + para.GanLeadLay + "时其安全载流量为" + item.SafeCarryCapability + "A。\n";

                        formatSelection += "\t\tii)选择出线开关\n";

                        formatSelection += "\t\t" + item.Name + "出线开关选择" + item.Switch + " ，其脱扣器整定电流值为Ir =" + item.TKIA + "A。\n";

                        _datas[tag_1] = formatSelection;

                        formatSz += "[[@" + tag_1 + "]]";
                        #endregion
                    }
                    #endregion

                }

                // Only markers are returned; the literal tabs and newlines of the text form live
                // in the stored passages.
                formatL = formatGZ + formatKZ + formatEnd + formatSz;

                return formatL;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);
                return string.Empty;
            }
        }

        #endregion
        
        #region 总箱进线选择

        ///<summary>
        /// 设置总箱选择
        /// </summary>
        /// <param name="para">工程参数</param>
        /// <param name="items">计算出来的元素</param>
        public static string SetMainLead(ProjectParameter para, List<CalResultItem> items,bool isBS)
        {
            // When isBS is true, the "1.0" string picks the HTML overload; when false, the text
            // overload runs.
            if (isBS)
            {
                return SetMainLead(para, items,"1.0");
            }
            else
            {
                return SetMainLead(para, items);
            }
        }

        ///<summary>
        /// 设置总箱选择
        /// </summary>
        /// <param name="para">工程参数</param>
        /// <param name="items">计算出来的元素</param>
        public static string SetMainLead(ProjectParameter para, List<CalResultItem> items)
        {
            // Writes the section heading, numbered after the trunk sections, and the main-lead
            // selection. An empty list throws on items[0], and the method returns an empty string.
            try
            {
                formatStr = string.Empty;
                string tag_1 = string.Empty;
                string txt_1 = string.Empty;
                string formatL = string.Empty;

                // The number is 3 plus the trunk count, so with two trunks (sections 3 and 4) the
                // main lead becomes section 5.
                int idx = 3;


                foreach (CalResultItem item in items)
                {
                    if (item.NodeType == EnumNodeType.GXNODE)
                    {
                        idx++;
                    }
                }

                tag_1 = "mainLeadItem" + idx.ToString();
                txt_1 = "\t" + idx.ToString() + "、选择总箱的进线截面及进线开关:\n";

                _datas[tag_1] = txt_1;

                formatStr += "[[@" + tag_1 + "]]";

                // The selection is stored under the fixed tag mainLeadSelection and is also
                // appended to the template as literal text. The returned string is therefore one
                // marker followed by the passage itself.
                tag_1 = "mainLeadSelection";
                // Only the first item is read. Its current, conductor, switch and leakage
                // protector fill the passage, so the text describes whatever node is first in the
                // list.
                CalResultItem drItem = items[0];

                formatL += "\t\t根据最大的干线电流和前面第2部分计算的电流，两者中取大值。\n";
                formatL += "\t\tIjs=" + drItem.Ia + "A\n";
                formatL += "\t\t查表得室外架空线路" + para.Temperature + "°C时" + para.LeadCoreMaterial + "芯" + para.DielectricMaterial + "绝缘导线" + drItem.Lead + "，其安全载流量为" + drItem.SafeCarryCapability + "A，能够满足使用要求。由于由供电箱至动力总箱距离短，可不校核电压降的选择。\n";

                formatL += "\t\t(2)选择总进线开关：" + drItem.Switch + " ，其脱扣器整定电流值为Ir = " + drItem.TKIA + "A。\n";

                formatL += "\t\t(3)选择总箱中漏电保护器:" + drItem.LeakagePro + " 。\n";

                _datas[tag_1] = formatL;

                formatStr += formatL;

                return formatStr;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return string.Empty;
            }
        }

        ///<summary>
        /// 设置总箱选择
        /// </summary>
        /// <param name="para">工程参数</param>
        /// <param name="items">计算出来的元素</param>
        public static string SetMainLead(ProjectParameter para, List<CalResultItem> items,string version)
        {
            // HTML twin of the overload above, with the same numbering and tags; every inserted
            // value passes through HtmlText.
            try
            {
                formatStr = string.Empty;
                string tag_1 = string.Empty;
                string txt_1 = string.Empty;
                string formatL = string.Empty;

                int idx = 3;


                foreach (CalResultItem item in items)
                {
                    if (item.NodeType == EnumNodeType.GXNODE)
                    {
                        idx++;
                    }
                }

                tag_1 = "mainLeadItem" + idx.ToString();
                txt_1 = "<span style='padding-left:30px;'>" + idx.ToString() + "、选择总箱的进线截面及进线开关:</span><br>";

                _datas[tag_1] = txt_1;

                formatStr += "[[@" + tag_1 + "]]";
                tag_1 = "mainLeadSelection";
                CalResultItem drItem = items[0];

                formatL += "<span style='padding-left:60px;'>根据最大的干线电流和前面第2部分计算的电流，两者中取大值。</span><br>";
                formatL += "<span style='padding-left:60px;'>Ijs=" + HtmlText(drItem.Ia) + "A</span><br>";
                formatL += "<span style='padding-left:60px;'>查表得室外架空线路" + HtmlText(para.Temperature) + "°C时" + HtmlText(para.LeadCoreMaterial) + "芯" + HtmlText(para.DielectricMaterial) + "绝缘导线" + HtmlText(drItem.Lead) + "，其安全载流量为" + HtmlText(drItem.SafeCarryCapability) + "A，能够满足使用要求。由于由供电箱至动力总箱距离短，可不校核电压降的选择。</span><br>";

                formatL += "<span style='padding-left:60px;'>(2)选择总进线开关：" + HtmlText(drItem.Switch) + " ，其脱扣器整定电流值为Ir = " + HtmlText(drItem.TKIA) + "A。</span><br>";

                formatL += "<span style='padding-left:60px;'>(3)选择总箱中漏电保护器:" + HtmlText(drItem.LeakagePro) + " 。</span><br>";
                _datas[tag_1] = formatL;

                formatStr += formatL;

                return formatStr;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return string.Empty;
            }
        }

        #endregion

        #region 变压器选择

        ///<summary>
        /// 设置变压器
        /// </summary>
        public static string SetTransFormer(List<CalResultItem> items, bool isBS)
        {
            // When isBS is true, the "1.0" string selects the HTML overload; otherwise the text
            // overload runs.
            if (isBS)
            {
                return SetTransFormer(items, "1.0");
            }
            else
            {
                return SetTransFormer(items);
            }
        }

        ///<summary>
        /// 设置变压器
        /// </summary>
        public static string SetTransFormer(List<CalResultItem> items)
        {
            // The heading number is 4 plus the trunk count, one past the main-lead section, e.g. 6
            // with two trunks. Model, capacity and Power all come from items[0], and an empty list
            // ends in the catch with an empty string.
            try
            {
                string tag = string.Empty;
                string txt = string.Empty;
                string formatL = string.Empty;

                int id = 4;

                foreach (CalResultItem item in items)
                {
                    if (item.NodeType == EnumNodeType.GXNODE)
                    {
                        id++;
                    }
                }

                tag = "TransItem";
                txt = "\t" + id.ToString() + "、选择变压器:\n";

                _datas[tag] = txt;
                // formatStr is cleared after the heading is stored but before any marker is
                // appended, so the result starts with the TransItem marker.
                formatStr = string.Empty;

                formatStr += "[[@" + tag + "]]";

                tag = "TransSelection";

                // The two appends form one sentence. It is stored under TransSelection and also
                // appended to the returned string as literal text.
                formatL += "\t\t根据计算的总的视在功率与最大干线功率（以单个开关箱的最大功率逐级计算选择）取大值选择" + items[0].Transformer + "型三";
                formatL += "相电力变压器，它的容量为" + items[0].Capability + "kVA>" + items[0].Power + "kVA能够满足使用要求，其高压侧电压为10kV同施工现场外的高压架空线路的电压级别一致。\n";
                formatStr += formatL;

                _datas[tag] = formatL;

                return formatStr;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return string.Empty;
            }
        }

        ///<summary>
        /// 设置变压器
        /// </summary>
        public static string SetTransFormer(List<CalResultItem> items,string version)
        {
            // HTML twin of the overload above, with the same number and tags; the values are
            // encoded through HtmlText.
            try
            {
                string tag = string.Empty;
                string txt = string.Empty;
                string formatL = string.Empty;

                int id = 4;

                foreach (CalResultItem item in items)
                {
                    if (item.NodeType == EnumNodeType.GXNODE)
                    {
                        id++;
                    }
                }

                tag = "TransItem";
                txt = "<span style='padding-left:30px;'>" + id.ToString() + "、选择变压器:</span><br>";

                _datas[tag] = txt;
                formatStr = string.Empty;

                formatStr += "[[@" + tag + "]]";

                tag = "TransSelection";

                formatL += "<span style='padding-left:60px;'>根据计算的总的视在功率与最大干线功率（以单个开关箱的最大功率逐级计算选择）取大值选择" + HtmlText(items[0].Transformer) + "型三";
                formatL += "相电力变压器，它的容量为" + HtmlText(items[0].Capability) + "kVA>" + HtmlText(items[0].Power) + "kVA能够满足使用要求，其高压侧电压为10kV同施工现场外的高压架空线路的电压级别一致。</span><br>";
                formatStr += formatL;

                _datas[tag] = formatL;

                return formatStr;
            }
            catch (Exception ex)
            {
                log4net.ILog logger = log4net.LogManager.GetLogger("BookFormetString");
                logger.Error(ex);

                return string.Empty;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Converts any value to a string, giving an empty string for null, and HTML-encodes it.
        /// Characters such as &lt; and &amp; in names therefore appear as text inside the spans.
        /// </summary>
        private static string HtmlText(object value)
        {
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        #region 私有变量

        private static List<UseElecEquipments> _equipList = new List<UseElecEquipments>();

        /// <summary>
        /// Shared result buffer. The list, load, trunk-section, main-lead and transformer
        /// generators clear it first and return it, so after a call it holds the output of the last
        /// generator that ran.
        /// </summary>
        private static string formatStr = string.Empty;

        /// <summary>
        /// Tag-to-passage store filled by the generators and read by GetByTag. Indexer assignment
        /// adds or replaces, nothing removes entries, and keys compare case-insensitively.
        /// </summary>
        private static StringDictionary _datas = new StringDictionary();

        #endregion

    }
}
