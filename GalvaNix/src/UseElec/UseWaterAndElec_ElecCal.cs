/*
 * Sizes the electrical supply for a site from an XML tree of a main box (ElecBoxNode), its feeders
 * (ElecSubLineNode), their sub-boxes (ElecSubSectionNode) and each sub-box's Equipment, read
 * either from a file path or from an XML string. Work runs bottom-up: each Equipment node gets a
 * current, equipment is grouped by GroupID within a sub-box, and the groups roll up into the
 * sub-box, the sub-boxes into their feeder and the feeders into the main box. At each level the
 * current picks components from tables loaded by the constructor, and project parameters must be
 * read before any lead is chosen. Every result goes into one shared list, which a final check
 * scans for missing components.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Data;

namespace GalvaNix.UseElec
{
    /// <summary>
    /// 用电设备统计类
    /// </summary>
    public class UseWaterAndElec_ElecCal
    {
        /// <summary>
        /// Path of the project file. It is read by the XmlDoc property and by the file-based
        /// parameter reader, which can also write an ElecPara block back into this file.
        /// </summary>
        private string _useElecXmlFile = string.Empty;
        /// <summary>
        /// XML text used in place of the file by the string-based DoCalulate overload and by its
        /// parameter reader.
        /// </summary>
        private string _useElecXmlStr = string.Empty;
        private XmlDocument _xmlDoc = null;
        private DataSet _ContainerDs = new DataSet();
        /// <summary>
        /// Component tables filled by InitDataSet. Until then, or if loading fails, they are empty
        /// tables with no columns, so every lookup filter against them throws and the lookup
        /// methods return null.
        /// </summary>
        private DataTable _autoSwitchDt = new DataTable("AutoSwitch");
        private DataTable _elecLeadDt = new DataTable("ElecLead");
        private DataTable _transformerDt = new DataTable("Transformer");
        private DataTable _leakageProDt = new DataTable("LeakagePro");
        private DataTable _fusionDt = new DataTable("Fusion");
        /// <summary>
        /// Every level appends here in calculation order: equipment, then group, sub-box and feeder
        /// results, with the main box inserted at the front. Nothing in this class empties the
        /// list, so results from earlier calls stay in it.
        /// </summary>
        private List<CalResultItem> _resultItems = new List<CalResultItem>();
        /// <summary>
        /// Filled by GetProjectParameter at the start of a calculation. SetLead and
        /// SetSaftCarrayCapa read its temperature, materials and laying types, so it must be set
        /// before any lead is sized.
        /// </summary>
        private ProjectParameter _projectPara = new ProjectParameter();
        /// <summary>
        /// Receives one UseElecEquipments for each Equipment node that CalItemEquip sizes without
        /// error, in the order the nodes are visited.
        /// </summary>
        private List<UseElecEquipments> _equipmentStatisticList = new List<UseElecEquipments>();

        /// <summary>
        /// 用电设备列表
        /// </summary>
        public List<UseElecEquipments> EquipmentStatisticList
        {
            get { return _equipmentStatisticList; }
            // Replaces the list itself, so later calculations append to whatever list was assigned
            // here.
            set { _equipmentStatisticList = value; }
        }

        /// <summary>
        /// 工程参数实例
        /// </summary>
        public ProjectParameter ProjectPara
        {
            get { return _projectPara; }
            set { _projectPara = value; }
        }

        /// <summary>
        /// 计算结果集合
        /// </summary>
        public List<CalResultItem> ResultItems
        {
            // Returns the live list, so callers see the same object the calculation keeps
            // appending to.
            get { return _resultItems; }
        }

        /// <summary>
        /// Each read creates a new XmlDocument and loads _useElecXmlFile again. Two reads therefore
        /// return separate documents, and a missing or invalid file throws at the point of access.
        /// </summary>
        public XmlDocument XmlDoc
        {
            get
            {
                if (_xmlDoc != null)
                {
                    _xmlDoc = null;
                }
                _xmlDoc = new XmlDocument();
                _xmlDoc.Load(_useElecXmlFile);
                return _xmlDoc;
            }
        }

        public string UseElecXmlFile
        {
            get { return _useElecXmlFile; }
            set { _useElecXmlFile = value; }
        }

        /// <summary>
        /// 节点树String
        /// </summary>
        public string UseElecXmlString
        {
            get { return _useElecXmlStr; }
            set { _useElecXmlStr = value; }
        }

        /// <summary>
        /// 设置Path随着文件目录的变更而变更
        /// </summary>
        /// <param name="file"></param>
        public void SetElecXmlFile(string file)
        {
            // Same effect as the UseElecXmlFile setter. Later loads, and the ElecPara write-back
            // in GetProjectParaFromProjectXmlFile, use the new path.
            _useElecXmlFile = file;
        }

        //构造函数
        public UseWaterAndElec_ElecCal(string xmlFile)
        {
            // Only the path is stored; the file is read later, each time XmlDoc is accessed.
            _useElecXmlFile = xmlFile;
            InitDataSet();
        }

        //节点树String构造函数
        public UseWaterAndElec_ElecCal(string treeStr,string version)
        {
            // Keeps the XML as text for the string-based DoCalulate overload. UseElecXmlFile stays
            // empty with this constructor.
            _useElecXmlStr = treeStr;
            InitDataSet();
        }

        //实例化 DataSet
        private void InitDataSet()
        {
            try
            {
                // Each table is filled from the database under version "1.0". If one load throws,
                // the tables assigned before it keep their data and the rest remain the empty
                // tables from the field initializers.
                DataBase database = new DataBase();
                _autoSwitchDt = database.FillDataTable("AutoSwitch","1.0");
                _elecLeadDt = database.FillDataTable("ElecLead", "1.0");
                _leakageProDt = database.FillDataTable("LeakagePro", "1.0");
                _transformerDt = database.FillDataTable("Transformer", "1.0");
                // The fuse table is read from FusionDevice and replaces the table named Fusion
                // that the field initializer created.
                _fusionDt = database.FillDataTable("FusionDevice", "1.0");
            }
            catch (Exception ex)
            {
                // Failure is only logged. The object can still be used, but lookups against
                // unloaded tables return null, and CheckCalculateResult then reports the
                // components as missing.
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
            }
        }
        /// <summary>
        /// 用电计算的入口方法
        /// </summary>
        public bool DoCalulate()
        {
            // Order matters here. Preconditions are checked first, and project parameters are read
            // before any lead is sized. Equipment, sub-boxes, feeders and the main box are then
            // computed bottom-up, because each level consumes the results of the one below. Any
            // exception is logged and turns into false.
            try
            {
                XmlDoc.Load(_useElecXmlFile);
                // If feeders, sub-boxes or equipment are missing, CheckPrepareDataCondition has
                // already shown its dialog and the calculation ends with false.
                if (CheckPrepareDataCondition(XmlDoc))
                {
                    //获得工程参数
                    GetProjectParameter(_projectPara);
                    string ganLeadXPaths = "//ElecSubLineNode";
                    // Because XmlDoc reloads on each read, this node list belongs to its own
                    // document, separate from the one the main box node is taken from below.
                    XmlNodeList ganLeadNodeList = XmlDoc.SelectNodes(ganLeadXPaths);
                    List<CalResultItem> gandItems = new List<CalResultItem>();
                    foreach (XmlNode gan in ganLeadNodeList)
                    {
                        string fxXpaths = "./ElecSubSectionNode";
                        XmlNodeList fxList = gan.SelectNodes(fxXpaths);
                        // calFxItem gathers the equipment results of one sub-box and is emptied
                        // after each sub-box. fxToEquip holds the group results, and fxBoxItems
                        // gathers the sub-box results of this feeder.
                        List<CalResultItem> calFxItem = new List<CalResultItem>();
                        List<CalResultItem> fxToEquip = new List<CalResultItem>();
                        List<CalResultItem> fxBoxItems = new List<CalResultItem>();
                        //开始循环单个分箱
                        foreach (XmlNode fx in fxList)
                        {
                            // The text of the first child node is used as the sub-box name, so
                            // that child must be the name element.
                            string fxName = fx.ChildNodes[0].InnerText;
                            // Holds the distinct GroupIDs in first-seen order. For example,
                            // equipment with groups 1, 2, 1 gives [1, 2], which yields one group
                            // result for each.
                            List<string> groupID = new List<string>();
                            //得到所有的电器信息
                            string xpaths = "./Equipment";
                            XmlNodeList xmlNodeList = fx.SelectNodes(xpaths);
                            //循环计算分箱下所有的电机
                            foreach (XmlNode equip in xmlNodeList)
                            {
                                //从电器信息中读取电机号
                                string elecXPaths = "./GroupID";
                                XmlNode groups = equip.SelectSingleNode(elecXPaths);
                                // An Equipment node without a GroupID child throws here and fails
                                // the whole calculation.
                                if (groupID.IndexOf(groups.InnerText) == -1)
                                {
                                    groupID.Add(groups.InnerText);
                                }
                                //一个分箱下的计算电机结果集合
                                calFxItem.Add(CalItemEquip(equip));
                            }
                            // Must run before the Clear below, because CalFXToEquip reads
                            // calFxItem to build the group results.
                            fxToEquip = CalFXToEquip(fxName, groupID, calFxItem);
                            // Emptied so that the next sub-box starts without this sub-box's
                            // equipment. CalFXBox works from the group results in fxToEquip.
                            calFxItem.Clear();
                            fxBoxItems.Add(CalFXBox(calFxItem, fxToEquip,fx));
                        }
                        // A null sub-box item caused by an earlier failure makes this feeder
                        // calculation throw, and CalGanLead then logs the error and returns null;
                        // CalMainBox then throws, and the calculation fails.
                        gandItems.Add(CalGanLead(fxBoxItems,gan));
                    }
                    string mainBoxPath = "//ElecBoxNode";
                    // Only the first ElecBoxNode in the document is used as the main box.
                    XmlNode mainNode = XmlDoc.SelectSingleNode(mainBoxPath);
                    // Sizes the main box from all feeder results and inserts it at the head of
                    // ResultItems before the check runs.
                    CalMainBox(gandItems,mainNode);
                    // When the check fails, it shows a dialog listing the missing components
                    // before false is returned.
                    if (CheckCalculateResult())
                    {
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return false;
            }
        }

        /// <summary>
        /// Runs the same pipeline as DoCalulate(), but the tree comes from UseElecXmlString and
        /// parameters come only from that string. No dialog is shown; problems come back in
        /// errorMsg. There is no catch here, so parse errors and the exception rethrown by
        /// CalMainBox reach the caller.
        /// </summary>
        public bool DoCalulate(out string errorMsg,string version)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // LoadXml parses the stored text; an empty or malformed string throws before any check
            // runs.
            xmlDoc.LoadXml(_useElecXmlStr);
            errorMsg =string.Empty;
            // When this is false, errorMsg lists every feeder without a sub-box and every sub-box
            // without equipment.
            if (CheckPrepareDataCondition(xmlDoc,out errorMsg))
            {
                //获得工程参数
                GetProjectParameter(_projectPara,"1.0");
                string ganLeadXPaths = "//ElecSubLineNode";
                XmlNodeList ganLeadNodeList = xmlDoc.SelectNodes(ganLeadXPaths);
                List<CalResultItem> gandItems = new List<CalResultItem>();
                foreach (XmlNode gan in ganLeadNodeList)
                {
                    string fxXpaths = "./ElecSubSectionNode";
                    XmlNodeList fxList = gan.SelectNodes(fxXpaths);
                    List<CalResultItem> calFxItem = new List<CalResultItem>();
                    List<CalResultItem> fxToEquip = new List<CalResultItem>();
                    List<CalResultItem> fxBoxItems = new List<CalResultItem>();
                    //开始循环单个分箱
                    foreach (XmlNode fx in fxList)
                    {
                        // The name is taken from the first child node, as in the file-based
                        // overload.
                        string fxName = fx.ChildNodes[0].InnerText;
                        List<string> groupID = new List<string>();
                        //得到所有的电器信息
                        string xpaths = "./Equipment";
                        XmlNodeList xmlNodeList = fx.SelectNodes(xpaths);
                        //循环计算分箱下所有的电机
                        foreach (XmlNode equip in xmlNodeList)
                        {
                            //从电器信息中读取电机号
                            string elecXPaths = "./GroupID";
                            XmlNode groups = equip.SelectSingleNode(elecXPaths);
                            if (groupID.IndexOf(groups.InnerText) == -1)
                            {
                                groupID.Add(groups.InnerText);
                            }
                            //一个分箱下的计算电机结果集合
                            calFxItem.Add(CalItemEquip(equip));
                        }
                        // Must precede the Clear below, since the group results are built from
                        // calFxItem.
                        fxToEquip = CalFXToEquip(fxName, groupID, calFxItem);
                        calFxItem.Clear();
                        fxBoxItems.Add(CalFXBox(calFxItem, fxToEquip, fx));
                    }
                    // A feeder whose sizing failed is added as null.
                    gandItems.Add(CalGanLead(fxBoxItems, gan));
                }
                string mainBoxPath = "//ElecBoxNode";
                XmlNode mainNode = xmlDoc.SelectSingleNode(mainBoxPath);
                // In this overload the exception that CalMainBox rethrows is not caught, so it
                // ends the call with an exception instead of false.
                CalMainBox(gandItems, mainNode);
                errorMsg = string.Empty;
                // On success, errorMsg still holds the header text written by
                // CheckCalculateResult, so callers must rely on the return value rather than on
                // the message.
                if (CheckCalculateResult(out errorMsg))
                {
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        #region Private Method

        //检查计算结果正确性
        private bool CheckCalculateResult()
        {
            try
            {
                // iscorrect starts true. Any result missing a lead, leakage protector or switch
                // turns it false, and one item can add up to three lines to the message.
                bool iscorrect = true;
                // Header text placed before the list of items that have no matching component.
                string message = "以下电器的计算电流超出数据库选择范围，请点击菜单栏上的'数据'选择'电器元件维护'，在电器元件对话框中选择相应的电器元件类型，点击添加按钮进行添加，添加完成后按保存退出就可从新进行用电计算操作。\n";
                foreach (CalResultItem result in _resultItems)
                {
                    // Items are flagged for a missing Lead, LeakagePro or Switch; the text of a
                    // missing lead or leakage protector follows the item's node type.
                    if (result.Lead == string.Empty || result.Lead == null)
                    {
                        iscorrect = false;
                        // Only the SBNode text includes the unit count, for example "M1(3台)". A
                        // node type outside these five adds no lead line but still makes the check
                        // fail.
                        if (result.NodeType == EnumNodeType.ZXNODE)
                        {
                            message = message + result.Name + ":导线型号 ? ,其计算电流：" + result.Ia + "A\n";
                        }
                        else if (result.NodeType == EnumNodeType.GXNODE)
                        {
                            message = message + result.Name + ":导线型号 ? ,其计算电流：" + result.Ia + "A\n";
                        }
                        else if (result.NodeType == EnumNodeType.FXNODE)
                        {
                            message = message + result.Name + ":导线型号 ? ,其计算电流：" + result.Ia + "A\n";
                        }
                        else if (result.NodeType == EnumNodeType.FXTOSBNODE)
                        {
                            message = message + result.Name + ":导线型号 ? ,其计算电流: " + result.Ia + "A\n";
                        }
                        else if (result.NodeType == EnumNodeType.SBNode)
                        {
                            message = message + result.Name + "(" + result.Count + "台):导线型号 ? ,其计算电流:" + result.Ia + "A\n";
                        }
                    }
                    if (result.LeakagePro == string.Empty || result.LeakagePro == null)
                    {
                        iscorrect = false;
                        if (result.NodeType == EnumNodeType.ZXNODE)
                        {
                            message = message + result.Name + ":漏电保护器 ？ ，其计算电流：" + result.Ia + "A\n";
                        }
                        else if (result.NodeType == EnumNodeType.GXNODE)
                        {
                            message = message + result.Name + ":漏电保护器 ? ,其计算电流：" + result.Ia + "A\n";
                        }
                        else if (result.NodeType == EnumNodeType.FXNODE)
                        {
                            message = message + result.Name + ":漏电保护器 ? , 其计算电流：" + result.Ia + "A\n";
                        }
                        else if (result.NodeType == EnumNodeType.FXTOSBNODE)
                        {
                            message = message + result.Name + ":漏电保护器 ? ,其计算电流: " + result.Ia + "A\n";
                        }
                        else if (result.NodeType == EnumNodeType.SBNode)
                        {
                            message = message + result.Name + "(" + result.Count + "台):漏电保护器 ？ ，其计算电流:" + result.Ia + "A\n";
                        }

                    }
                    // The switch line has the same wording for every node type.
                    if (result.Switch == string.Empty || result.Switch == null)
                    {
                        iscorrect = false;
                        message = message + result.Name + ":开关型号 ? ,其计算电流：" + result.Ia + "A\n";
                    }
                }
                if (!iscorrect)
                {
                    // The dialog is modal and is disposed by using before the result is returned.
                    using (UseElecErrorInfo info = new UseElecErrorInfo(message))
                    {
                        info.ShowDialog();
                    }
                }
                return iscorrect;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return false;
            }
        }

        //检查计算结果正确性
        private bool CheckCalculateResult(out string msg)
        {
            // Variant without UI: it collects the same lines into msg instead of showing a dialog,
            // and it has no catch.
            bool iscorrect = true;
            // msg starts with the header even when every item is complete, so only the return
            // value tells success from failure.
            msg = "以下电器的计算电流超出数据库选择范围，请点击菜单栏上的'数据'选择'电器元件维护'，在电器元件对话框中选择相应的电器元件类型，点击添加按钮进行添加，添加完成后按保存退出就可从新进行用电计算操作。\n";
            foreach (CalResultItem result in _resultItems)
            {
                if (result.Lead == string.Empty || result.Lead == null)
                {
                    iscorrect = false;
                    if (result.NodeType == EnumNodeType.ZXNODE)
                    {
                        msg = msg + result.Name + ":导线型号 ? ,其计算电流：" + result.Ia + "A\n";
                    }
                    else if (result.NodeType == EnumNodeType.GXNODE)
                    {
                        msg = msg + result.Name + ":导线型号 ? ,其计算电流：" + result.Ia + "A\n";
                    }
                    else if (result.NodeType == EnumNodeType.FXNODE)
                    {
                        msg = msg + result.Name + ":导线型号 ? ,其计算电流：" + result.Ia + "A\n";
                    }
                    else if (result.NodeType == EnumNodeType.FXTOSBNODE)
                    {
                        msg = msg + result.Name + ":导线型号 ? ,其计算电流: " + result.Ia + "A\n";
                    }
                    else if (result.NodeType == EnumNodeType.SBNode)
                    {
                        msg = msg + result.Name + "(" + result.Count + "台):导线型号 ? ,其计算电流:" + result.Ia + "A\n";
                    }
                }
                if (result.LeakagePro == string.Empty || result.LeakagePro == null)
                {
                    iscorrect = false;
                    if (result.NodeType == EnumNodeType.ZXNODE)
                    {
                        msg = msg + result.Name + ":漏电保护器 ？ ，其计算电流：" + result.Ia + "A\n";
                    }
                    else if (result.NodeType == EnumNodeType.GXNODE)
                    {
                        msg = msg + result.Name + ":漏电保护器 ? ,其计算电流：" + result.Ia + "A\n";
                    }
                    else if (result.NodeType == EnumNodeType.FXNODE)
                    {
                        msg = msg + result.Name + ":漏电保护器 ? , 其计算电流：" + result.Ia + "A\n";
                    }
                    else if (result.NodeType == EnumNodeType.FXTOSBNODE)
                    {
                        msg = msg + result.Name + ":漏电保护器 ? ,其计算电流: " + result.Ia + "A\n";
                    }
                    else if (result.NodeType == EnumNodeType.SBNode)
                    {
                        msg = msg + result.Name + "(" + result.Count + "台):漏电保护器 ？ ，其计算电流:" + result.Ia + "A\n";
                    }

                }
                if (result.Switch == string.Empty || result.Switch == null)
                {
                    iscorrect = false;
                    msg = msg + result.Name + ":开关型号 ? ,其计算电流：" + result.Ia + "A\n";
                }
            }
            return iscorrect;
        }

        private void CalMainBox(List<CalResultItem> ganItems, XmlNode current)
        {
            // The main box current is the largest feeder current times 1.1, even with a single
            // feeder. For feeders of 30 A and 45 A, maxIa is 45 and Ia becomes 49.5. Power is then
            // 49.5 × 1.732 × 0.38 = 32.58, and the first transformer whose capability is at least
            // 32.58 is chosen.
            try
            {
                CalResultItem sbCalItem = new CalResultItem();
                UseElecMainBoxPara mainPara = new UseElecMainBoxPara();
                double maxIa=0;
                // With one feeder, this branch gives the same value as the loop below.
                if (ganItems.Count == 1)
                {
                    maxIa = Convert.ToDouble(ganItems[0].Ia);
                    sbCalItem.Ia = Convert.ToString(Math.Round(Convert.ToDouble(ganItems[0].Ia) * 1.1, 2));
                }
                else
                {
                    // Seeded with the first feeder so the loop needs no sentinel. A null feeder
                    // result throws here, and the catch rethrows.
                    maxIa = Convert.ToDouble(ganItems[0].Ia);
                    foreach (CalResultItem cal in ganItems)
                    {
                        double ia = Convert.ToDouble(cal.Ia);
                        if(ia>maxIa)
                        {
                            maxIa = ia;
                        }
                    }
                    sbCalItem.Ia = Convert.ToString(Math.Round(maxIa* 1.1, 2));
                }
                // The first child of ElecBoxNode supplies the main box name.
                sbCalItem.Name = current.ChildNodes[0].InnerText;
                sbCalItem.Switch = SetTypeAutoSwitch(sbCalItem.Ia);
                sbCalItem.LeakagePro = SetTypeLeakagePro(sbCalItem.Ia);
                // Converts the current back to power with 1.732 × 0.38, and the transformer choice
                // on the next line depends on this value.
                sbCalItem.Power = Convert.ToString(Math.Round(Convert.ToDouble(sbCalItem.Ia) * 1.732 * 0.38, 2));
                sbCalItem.Transformer = SetTypeTransformer(sbCalItem.Power);
                sbCalItem.Fusion = string.Empty;
                // true selects the trunk laying type for the main lead, and the ampacity lookup
                // below uses the same flag.
                sbCalItem.Lead = SetLead(sbCalItem.Ia,_projectPara,true);
                sbCalItem.TKIA = SetTKIAAutoSwitch(sbCalItem.Switch);
                // Both SelectSingleNode calls need the child element to exist. A missing
                // SynchroParameter or VoltageRate throws and fails the calculation.
                mainPara.SynchroParameter = current.SelectSingleNode("SynchroParameter").InnerText;
                sbCalItem.SafeCarryCapability = SetSaftCarrayCapa(_projectPara,sbCalItem.Lead,true);
                mainPara.VoltageRate = current.SelectSingleNode("VoltageRate").InnerText;
                sbCalItem.MainBoxPara = mainPara;
                // The capacity (kVA) of the chosen transformer, or null when none was found.
                sbCalItem.Capability = SetCapabilityTransFormer(sbCalItem.Transformer);
                sbCalItem.NodeType = EnumNodeType.ZXNODE;
                // Inserted at index 0 so that the main box is always the first entry in
                // ResultItems, ahead of the equipment, group, sub-box and feeder entries.
                _resultItems.Insert(0, sbCalItem);
            }
            catch (Exception ex)
            {
                // Without the main box there is no result: the calculation fails.
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up the capacity of a transformer type. A null type builds the filter Type='' and
        /// finds no row.
        /// </summary>
        private string SetCapabilityTransFormer(string type)
        {
            try
            {
                string queryStr = " Type ='" + type + "'";
                DataRow[] rows = _transformerDt.Select(queryStr);
                if (rows.Length > 0)
                {
                    return rows[0]["capability"].ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        private string SetTypeTransformer(string power)
        {
            try
            {
                // Picks the first transformer in table order whose capability is at least the
                // power. The power string is inserted as a number, so a null or empty power makes
                // the filter invalid, and the catch returns null.
                string queryStr = "capability>=" + power;
                DataRow[] rows = _transformerDt.Select(queryStr);
                if (rows.Length > 0)
                {
                    return rows[0]["Type"].ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        private CalResultItem CalGanLead(List<CalResultItem> fxItems, XmlNode current)
        {
            // A feeder follows the same rule as a sub-box. One sub-box passes its current through
            // unchanged, while several give the largest current times 1.1. Power is the sum over
            // the sub-boxes, so sub-boxes of 20 A / 8 and 25 A / 10 give a feeder of 27.5 A with
            // power 18.
            try
            {
                CalResultItem ganItem = new CalResultItem();
                UseElecGanLeadPara para = new UseElecGanLeadPara();
                // Fills the need factor and power factor from the feeder node; the sizing below
                // does not read them.
                SetGanLeadPara(para, current);
                double power = 0;
                //单个分箱
                if (fxItems.Count == 1)
                {
                    ganItem.Ia = fxItems[0].Ia;
                    // Power is passed through from the single sub-box, matching its current.
                    power = Convert.ToDouble(fxItems[0].Power);
                }
                //多个分箱
                else
                {
                    // Seeded with the first sub-box. A null sub-box result throws here, so the
                    // feeder returns null.
                    double doubleIA = Convert.ToDouble(fxItems[0].Ia);
                    foreach (CalResultItem item in fxItems)
                    {
                        double ia = Convert.ToDouble(item.Ia);
                        if (ia > doubleIA)
                        {
                            doubleIA = ia;
                        }
                        // Unlike the current, power is summed over every sub-box rather than taken
                        // as a maximum.
                        power = power + Convert.ToDouble(item.Power);
                    }
                    ganItem.Ia = Convert.ToString(Math.Round(doubleIA * 1.1, 2));
                }
                // The first child of the feeder node supplies its name.
                ganItem.Name = current.ChildNodes[0].InnerText;
                ganItem.Power = power.ToString();
                ganItem.Switch = SetTypeAutoSwitch(ganItem.Ia);
                ganItem.LeakagePro = SetTypeLeakagePro(ganItem.Ia);
                ganItem.Transformer = string.Empty;
                ganItem.Fusion = string.Empty;
                // true selects the trunk laying type, and the ampacity lookup below uses the same
                // flag.
                ganItem.Lead = SetLead(ganItem.Ia,_projectPara,true);
                ganItem.SafeCarryCapability = SetSaftCarrayCapa(_projectPara, ganItem.Lead,true);
                ganItem.TKIA = SetTKIAAutoSwitch(ganItem.Switch);
                ganItem.NodeType = EnumNodeType.GXNODE;
                ganItem.GanLeadPara = para;
                // Added after its sub-boxes, so each feeder follows them in ResultItems.
                _resultItems.Add(ganItem);
                return ganItem;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                // In this case no feeder entry is added to ResultItems, because the Add above was
                // not reached.
                return null;
            }
        }

        //设置干线参数
        private void SetGanLeadPara(UseElecGanLeadPara para, XmlNode current)
        {
            try
            {
                // Only NeedParameter and PowerFactor are read, and both are kept as text. Other
                // children are ignored.
                foreach (XmlNode node in current)
                {
                    switch (node.Name)
                    {
                        case "NeedParameter":
                            {
                                para.NeedParameter = node.InnerText;
                                break;
                            }
                        case "PowerFactor":
                            {
                                para.PowerFactor = node.InnerText;
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are only logged. The feeder is still sized, with whatever parameters were
                // set before the failure.
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
            }
        }

        //计算分箱下所有电机之和
        private CalResultItem CalFXBox(List<CalResultItem> equipItems,List<CalResultItem> fxToEquipItems, XmlNode current)
        {
            // Sizes a sub-box from its group results. One group passes its current and power
            // through unchanged. Several groups give the largest group current times 1.1 and the
            // summed power; for example, groups of 22 A and 15 A give 24.2 A.
            try
            {
                CalResultItem fenbox = new CalResultItem();
                UseElecFenBoxPara para = new UseElecFenBoxPara();
                double power = 0;
                // Copies the sub-box's need factor, power factor and line length into para before
                // sizing.
                SetPara(para, current);
                //单个电机
                if (fxToEquipItems.Count == 1)
                {
                    fenbox.Ia = fxToEquipItems[0].Ia;
                    power =Convert.ToDouble( fxToEquipItems[0].Power);
                }
                //多个电机
                else
                {
                    // A null group list, left by a failed CalFXToEquip, throws here, and the
                    // sub-box result becomes null.
                    double doubleIA = Convert.ToDouble(fxToEquipItems[0].Ia);
                    foreach (CalResultItem item in fxToEquipItems) 
                    {
                        power = power + Convert.ToDouble(item.Power);
                        double ia = Convert.ToDouble(item.Ia);
                        if (ia > doubleIA)
                        {
                            doubleIA = ia;
                        }
                    }
                    fenbox.Ia = Convert.ToString(Math.Round(doubleIA * 1.1, 2));
                }
                // The first child of the sub-box node supplies its name.
                fenbox.Name = current.ChildNodes[0].InnerText;
                fenbox.Power = power.ToString();
                fenbox.Switch = SetTypeAutoSwitch(fenbox.Ia);
                // Sub-box leads use the trunk laying type (true), and the ampacity lookup on the
                // next line uses the same flag.
                fenbox.Lead = SetLead(fenbox.Ia,_projectPara,true);
                fenbox.SafeCarryCapability = SetSaftCarrayCapa(_projectPara,fenbox.Lead,true);
                fenbox.LeakagePro = SetTypeLeakagePro(fenbox.Ia);
                fenbox.Transformer = string.Empty;
                fenbox.Fusion = string.Empty;
                fenbox.NodeType = EnumNodeType.FXNODE;
                fenbox.FenBoxPara = para;
                fenbox.TKIA = SetTKIAAutoSwitch(fenbox.Switch);
                // Keeps the group results, so the breakdown from each sub-box down to its
                // equipment groups stays reachable from the result.
                fenbox.Cal_FxToEquipItems = fxToEquipItems;
                // Added after its group results, so each sub-box follows its groups in
                // ResultItems.
                _resultItems.Add(fenbox);
                return fenbox;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        //设置分箱参数
        private void SetPara(UseElecFenBoxPara fxbox, XmlNode current)
        {
            try
            {
                // Copies NeedParameter, PowerFactor and LineLength. LineLength must parse as a
                // number; a failure stops the loop and leaves later children unread.
                foreach (XmlNode node in current)
                {
                    switch (node.Name)
                    {
                        case "NeedParameter":
                            {
                                fxbox.NeedParameter = node.InnerText;
                                break;
                            }
                        case "PowerFactor":
                            {
                                fxbox.PowerFactor = node.InnerText;
                                break;
                            }
                        case "LineLength":
                            {
                                fxbox.LineLength = Convert.ToDouble(node.InnerText);
                                break;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
            }
        }

        //分箱至电机   返回组计算值
        private List<CalResultItem> CalFXToEquip(string fxName,List<string> groups,List<CalResultItem> items)
        {
            // Builds one result per GroupID of a sub-box from that sub-box's equipment results.
            // Equipment with Count above one stores Ia as "single×count", so the product is used.
            // For "10×2" and "15" in one group, the currents are 20 and 15, and with two members
            // the group gets 20 × 1.1 = 22. A group with a single member keeps its current without
            // the 1.1 factor.
            try
            {
                List<CalResultItem> calItems = new List<CalResultItem>();
                //添加组信息
                foreach (string group in groups)
                {
                    // Groups are created first so each later pass can match equipment to them by
                    // GroupId.
                    CalResultItem item = new CalResultItem();
                    item.GroupId = group;
                    item.NodeType = EnumNodeType.FXTOSBNODE;
                    calItems.Add(item);
                }
                List<string> iaToCal = new List<string>();
                int counts = 0;
                double returnIa = 0;
                double power = 0;
                //从计算电机结果集合中得到电机的Count
                foreach (CalResultItem calitem in calItems)
                {
                    // Counters are declared outside the loop, so they are reset for each group.
                    counts = 0;
                    power = 0;
                    iaToCal.Clear();
                    List<CalResultItem> currentResult = new List<CalResultItem>();
                    foreach (CalResultItem equip in items)
                    {
                        if (equip.GroupId == calitem.GroupId)
                        {
                            currentResult.Add(equip);
                            // Every match writes the same name, built from the sub-box name and
                            // the group id.
                            calitem.Name = fxName + "至第" + equip.GroupId + "组电机";
                            counts++;
                            string iaStr = string.Empty;
                            if (equip.Count > 1)
                            {
                                // Splits on the × sign that CalItemEquip appends. Both parts must
                                // parse as numbers, or the whole method returns null.
                                string[] iaArrary = equip.Ia.Split('×');
                                double result = Math.Round(Convert.ToDouble(iaArrary[0]) * Convert.ToDouble(iaArrary[1]), 2);
                                iaStr = Convert.ToString(result);
                            }
                            else
                            {
                                iaStr = equip.Ia;
                            }
                            iaToCal.Add(iaStr);
                            // Power comes from the parsed equipment's SumPower, not from the
                            // result's Power string.
                            power = power + equip.EquipItem.SumPower;
                            calitem.Power = power.ToString();
                        }
                    }
                    if (counts > 1)
                    {
                        double iaMax = Convert.ToDouble(iaToCal[0]);
                        foreach (string iastr in iaToCal)
                        {
                            double valueOfia = Convert.ToDouble(iastr);
                            if (iaMax < valueOfia)
                            {
                                iaMax = valueOfia;
                            }
                        }
                        returnIa = Math.Round(iaMax * 1.1, 2);
                    }
                    else
                    {
                        // Only one entry is present here, because every group id was taken from
                        // these same equipment items.
                        returnIa = Math.Round(Convert.ToDouble(iaToCal[0]), 2);
                    }
                    //添加组Item中的计算集合
                    calitem.Cal_GroupEquipsItems = currentResult;
                    calitem.Ia = returnIa.ToString();
                    calitem.Transformer = string.Empty;
                    calitem.Switch =SetTypeAutoSwitch(calitem.Ia);
                    calitem.TKIA = SetTKIAAutoSwitch(calitem.Switch);
                    calitem.LeakagePro = SetTypeLeakagePro(calitem.Ia);
                    calitem.Power = power.ToString();
                    // Without the isGanLead flag, the group lead follows the motor-lead laying
                    // type.
                    calitem.Lead = SetLead(calitem.Ia,_projectPara);
                    calitem.SafeCarryCapability = SetSaftCarrayCapa(_projectPara, calitem.Lead);
                }
                // Group results are added after their equipment results and before the sub-box
                // result.
                _resultItems.AddRange(calItems);
                return calItems;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        private string SetTKIAAutoSwitch(string type)
        {
            try
            {
                // Reads the TKIA column of the chosen switch type. A null type matches no row and
                // gives null.
                string queryStr = "type='" + type + "'";
                DataRow[] rows = _autoSwitchDt.Select(queryStr);
                if (rows.Length > 0)
                {
                    return rows[0]["TKIA"].ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        //获得工程参数
        private void GetProjectParameter(ProjectParameter para)
        {
            // Config first, then the project file. Values in the file's ElecPara override the
            // config, and when the file has no ElecPara, the config values are the ones written
            // into it.
            GetProjectParaFromAppconfig(para);
            GetProjectParaFromProjectXmlFile(para);
        }

        private void GetProjectParameter(ProjectParameter para,string version)
        {
            // String-based path: only ElecPara in the XML text is read, with no config file and no
            // write-back.
            GetProjectParaFromProjectXmlFile(para,"1.0");
        }

        //从始配置文件获得配置参数
        private void GetProjectParaFromAppconfig(ProjectParameter para)
        {
            try
            {
                //公共配置文件目录
                string base_Directory = AppDomain.CurrentDomain.BaseDirectory;
                // Builds the path of the application's config file in the base directory, adding a
                // trailing backslash when it is missing.
                if (!base_Directory.EndsWith(@"\"))
                {
                    base_Directory += @"\";
                }
                base_Directory += "FenbeNex.exe.config";

                XmlDocument doc = new XmlDocument();
                doc.Load(base_Directory);
                string xpaths = "//UseElecProjectParameterSetting";
                XmlNode currentNodes = doc.SelectSingleNode(xpaths);
                // When the setting section is missing, nothing is read and no laying types are
                // derived.
                if (currentNodes != null)
                {
                    foreach (XmlNode childNode in currentNodes.ChildNodes)
                    {
                        // Comment nodes are skipped; every other child is expected to carry
                        // attributes.
                        if (childNode.NodeType == XmlNodeType.Comment)
                        {
                            continue;
                        }
                        else
                        {
                            foreach (XmlAttribute att in childNode.Attributes)
                            {
                                // Each attribute value is compared with the setting keys, and the
                                // setting itself comes from the child's value attribute. For
                                // example, a child with an attribute equal to CircuitryVoltage and
                                // value="380" sets Voltage to 380.
                                switch (att.Value)
                                {
                                    case "EntironmentTemperature":
                                        {
                                            para.Temperature = childNode.Attributes["value"].Value.ToString();
                                            break;
                                        }
                                    case "CircuitryVoltage":
                                        {
                                            // The voltage must parse as a number. A failure ends
                                            // the reading here, and the laying types below are not
                                            // set.
                                            para.Voltage = Convert.ToDouble(childNode.Attributes["value"].Value.ToString());
                                            break;
                                        }
                                    case "LeadCoreMaterial":
                                        {
                                            para.LeadCoreMaterial = childNode.Attributes["value"].Value.ToString();
                                            break;
                                        }
                                    case "DielectricMaterial":
                                        {
                                            para.DielectricMaterial = childNode.Attributes["value"].Value.ToString();
                                            break;
                                        }
                                    case "MainLeadLay":
                                        {
                                            para.GanLeadLay = childNode.Attributes["value"].Value.ToString();
                                            break;
                                        }
                                    case "ElecMachineLay":
                                        {
                                            para.ElecleadLay = childNode.Attributes["value"].Value.ToString();
                                            break;
                                        }
                                }
                            }

                        }
                    }
                    // The three laying strings map to enum values. Anything else falls back to
                    // open air (KQMF) and shows a message box, which blocks until it is closed.
                    if (para.ElecleadLay == "穿焊接钢管")
                    {
                        para.EleclayType = EnumLayType.CHJGG;
                    }
                    else if (para.ElecleadLay == "穿硬塑料管")
                    {
                        para.EleclayType = EnumLayType.CYSUG;
                    }
                    else if (para.ElecleadLay == "空气明敷")
                    {
                        para.EleclayType = EnumLayType.KQMF;
                    }
                    else
                    {
                        para.EleclayType = EnumLayType.KQMF;
                        System.Windows.Forms.MessageBox.Show("电机线敷设参数错误！");
                    }
                    // The trunk laying uses the same mapping and the same fallback to KQMF.
                    if (para.GanLeadLay == "穿焊接钢管")
                    {
                        para.GanlayType = EnumLayType.CHJGG;
                    }
                    else if (para.GanLeadLay == "穿硬塑料管")
                    {
                        para.GanlayType = EnumLayType.CYSUG;
                    }
                    else if (para.GanLeadLay == "空气明敷")
                    {
                        para.GanlayType = EnumLayType.KQMF;
                    }
                    else
                    {
                        para.GanlayType = EnumLayType.KQMF;
                        System.Windows.Forms.MessageBox.Show("干线敷设参数错误！");
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
            }
        }

        //从项目文件获得计算参数
        private void GetProjectParaFromProjectXmlFile(ProjectParameter para)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                //从*.puse文件中获得数据
                xmlDoc.Load(_useElecXmlFile);
                string xpaths = "//ElecPara";
                XmlNode currentNode = xmlDoc.SelectSingleNode(xpaths);
                if (currentNode != null)
                {
                    // Child element names select the field, and others are ignored.
                    // CircuitryVoltage must parse as a number, or reading stops and is only
                    // logged.
                    foreach (XmlNode node in currentNode)
                    {
                        switch (node.Name)
                        {
                            case "EntironmentTemperature":
                                {
                                    para.Temperature = node.InnerText;
                                    break;
                                }
                            case "CircuitryVoltage":
                                {
                                    para.Voltage = Convert.ToDouble(node.InnerText.ToString());
                                    break;
                                }
                            case "LeadCoreMaterial":
                                {
                                    para.LeadCoreMaterial = node.InnerText;
                                    break;
                                }
                            case "DielectricMaterial":
                                {
                                    para.DielectricMaterial = node.InnerText;
                                    break;
                                }
                            case "MainLeadLay":
                                {
                                    para.GanLeadLay = node.InnerText;
                                    break;
                                }
                            case "ElecMachineLay":
                                {
                                    para.ElecleadLay = node.InnerText;
                                    break;
                                }
                        }
                    }
                    // Same mapping as the config reader, applied again because the file may have
                    // changed the laying strings.
                    if (para.ElecleadLay == "穿焊接钢管")
                    {
                        para.EleclayType = EnumLayType.CHJGG;
                    }
                    else if (para.ElecleadLay == "穿硬塑料管")
                    {
                        para.EleclayType = EnumLayType.CYSUG;
                    }
                    else if (para.ElecleadLay == "空气明敷")
                    {
                        para.EleclayType = EnumLayType.KQMF;
                    }
                    else
                    {
                        para.EleclayType = EnumLayType.KQMF;
                        System.Windows.Forms.MessageBox.Show("电机线敷设参数错误！");
                    }
                    if (para.GanLeadLay == "穿焊接钢管")
                    {
                        para.GanlayType = EnumLayType.CHJGG;
                    }
                    else if (para.GanLeadLay == "穿硬塑料管")
                    {
                        para.GanlayType = EnumLayType.CYSUG;
                    }
                    else if (para.GanLeadLay == "空气明敷")
                    {
                        para.GanlayType = EnumLayType.KQMF;
                    }
                    else
                    {
                        para.GanlayType = EnumLayType.KQMF;
                        System.Windows.Forms.MessageBox.Show("干线敷设参数错误！");
                    }
                }
                else
                {
                    // With no ElecPara in the file, the current parameters (normally the ones from
                    // the config) are written as a new ElecPara after the root's first child. The
                    // file is then saved, so later runs read these values from the file.
                    XmlElement rootElement = xmlDoc.DocumentElement;
                    XmlElement childElement = xmlDoc.CreateElement("ElecPara");
                    XmlElement temperature = xmlDoc.CreateElement("EntironmentTemperature");
                    temperature.InnerText = para.Temperature;
                    childElement.AppendChild(temperature);
                    XmlElement voltage = xmlDoc.CreateElement("CircuitryVoltage");
                    voltage.InnerText = para.Voltage.ToString();
                    childElement.AppendChild(voltage);
                    XmlElement lcMaterial = xmlDoc.CreateElement("LeadCoreMaterial");
                    lcMaterial.InnerText = para.LeadCoreMaterial;
                    childElement.AppendChild(lcMaterial);
                    XmlElement dMaterial = xmlDoc.CreateElement("DielectricMaterial");
                    dMaterial.InnerText = para.DielectricMaterial;
                    childElement.AppendChild(dMaterial);
                    XmlElement ganLead = xmlDoc.CreateElement("MainLeadLay");
                    ganLead.InnerText = para.GanLeadLay;
                    childElement.AppendChild(ganLead);
                    XmlElement elecMachine = xmlDoc.CreateElement("ElecMachineLay");
                    elecMachine.InnerText = para.ElecleadLay;
                    childElement.AppendChild(elecMachine);
                    rootElement.InsertAfter(childElement, rootElement.FirstChild);
                    xmlDoc.Save(_useElecXmlFile);
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
            }
        }

        //从节点树String获得计算参数
        private void GetProjectParaFromProjectXmlFile(ProjectParameter para,string version)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                //从节点树String中获得数据
                xmlDoc.LoadXml(_useElecXmlStr);
                string xpaths = "//ElecPara";
                XmlNode currentNode = xmlDoc.SelectSingleNode(xpaths);
                // Without ElecPara in the string, nothing is read or written, and _projectPara
                // keeps its existing values.
                if (currentNode != null)
                {
                    foreach (XmlNode node in currentNode)
                    {
                        switch (node.Name)
                        {
                            case "EntironmentTemperature":
                                {
                                    para.Temperature = node.InnerText;
                                    break;
                                }
                            case "CircuitryVoltage":
                                {
                                    para.Voltage = Convert.ToDouble(node.InnerText.ToString());
                                    break;
                                }
                            case "LeadCoreMaterial":
                                {
                                    para.LeadCoreMaterial = node.InnerText;
                                    break;
                                }
                            case "DielectricMaterial":
                                {
                                    para.DielectricMaterial = node.InnerText;
                                    break;
                                }
                            case "MainLeadLay":
                                {
                                    para.GanLeadLay = node.InnerText;
                                    break;
                                }
                            case "ElecMachineLay":
                                {
                                    para.ElecleadLay = node.InnerText;
                                    break;
                                }
                        }
                    }
                    // An unknown laying string falls back to KQMF here without any message box.
                    if (para.ElecleadLay == "穿焊接钢管")
                    {
                        para.EleclayType = EnumLayType.CHJGG;
                    }
                    else if (para.ElecleadLay == "穿硬塑料管")
                    {
                        para.EleclayType = EnumLayType.CYSUG;
                    }
                    else if (para.ElecleadLay == "空气明敷")
                    {
                        para.EleclayType = EnumLayType.KQMF;
                    }
                    else
                    {
                        para.EleclayType = EnumLayType.KQMF;
                    }
                    if (para.GanLeadLay == "穿焊接钢管")
                    {
                        para.GanlayType = EnumLayType.CHJGG;
                    }
                    else if (para.GanLeadLay == "穿硬塑料管")
                    {
                        para.GanlayType = EnumLayType.CYSUG;
                    }
                    else if (para.GanLeadLay == "空气明敷")
                    {
                        para.GanlayType = EnumLayType.KQMF;
                    }
                    else
                    {
                        para.GanlayType = EnumLayType.KQMF;
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
            }
        }

        //检测必要设备是否添加
        private bool CheckPrepareDataCondition(XmlDocument xmlDoc)
        {
            try
            {
                // Walks every feeder and sub-box and gathers all the problems into one message
                // before deciding, so the user sees every missing sub-box and piece of equipment
                // at once. A tree with no feeder at all stops at the first check.
                string ganLeadXPaths = "//ElecSubLineNode";
                string mesg = string.Empty;
                XmlNodeList ganLeadNodeList = xmlDoc.SelectNodes(ganLeadXPaths);
                if (ganLeadNodeList.Count < 1)
                {
                    mesg = "总配电箱未设置干线，请添加干线。";
                    UseElecErrorInfo info = new UseElecErrorInfo(mesg);
                    // Shown modally; the calculation does not start after it.
                    info.ShowDialog();
                    return false;
                }
                else
                {
                    foreach (XmlNode gan in ganLeadNodeList)
                    {
                        string fxXpaths = "./ElecSubSectionNode";
                        XmlNodeList fxList = gan.SelectNodes(fxXpaths);
                        if (fxList.Count < 1)
                        {
                            // Feeder and sub-box names come from each node's first child.
                            mesg = mesg + gan.ChildNodes[0].InnerText + "未设置分箱, 请添加分箱！" + Environment.NewLine;
                        }
                        else
                        {
                            foreach (XmlNode fx in fxList)
                            {
                                string xpaths = "./Equipment";
                                XmlNodeList xmlNodeList = fx.SelectNodes(xpaths);
                                if (xmlNodeList.Count < 1)
                                {
                                    mesg = mesg + fx.ChildNodes[0].InnerText + "未设置电器，请添加电器！" + Environment.NewLine;
                                }
                            }
                        }
                    }
                    // A non-empty message means at least one feeder or sub-box is empty, and the
                    // whole calculation is refused.
                    if (mesg != string.Empty)
                    {
                        UseElecErrorInfo info = new UseElecErrorInfo(mesg);
                        info.ShowDialog();
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return false;
            }
        }

        //检测必要设备是否添加
        private bool CheckPrepareDataCondition(XmlDocument xmlDoc,out string errorMsg)
        {
            // Same checks as the other overload, but with no dialog and no catch, so exceptions
            // reach the caller.
            errorMsg = string.Empty;
            string ganLeadXPaths = "//ElecSubLineNode";
            XmlNodeList ganLeadNodeList = xmlDoc.SelectNodes(ganLeadXPaths);
            if (ganLeadNodeList.Count < 1)
            {
                errorMsg = "总配电箱未设置干线，请添加干线。";
                return false;
            }
            else
            {
                foreach (XmlNode gan in ganLeadNodeList)
                {
                    string fxXpaths = "./ElecSubSectionNode";
                    XmlNodeList fxList = gan.SelectNodes(fxXpaths);
                    if (fxList.Count < 1)
                    {
                        errorMsg = errorMsg + gan.ChildNodes[0].InnerText + "未设置分箱, 请添加分箱！" + Environment.NewLine;
                    }
                    else
                    {
                        foreach (XmlNode fx in fxList)
                        {
                            string xpaths = "./Equipment";
                            XmlNodeList xmlNodeList = fx.SelectNodes(xpaths);
                            if (xmlNodeList.Count < 1)
                            {
                                errorMsg = errorMsg + fx.ChildNodes[0].InnerText + "未设置电器，请添加电器！" + Environment.NewLine;
                            }
                        }
                    }
                }
                if (errorMsg != string.Empty)
                {
                    return false;
                }

                return true;
            }
        }

        //计算单个电机相关数值
        public CalResultItem CalItemEquip(XmlNode currentNode)
        {
            // Sizes one Equipment node. It parses the node, computes the single-unit current with
            // SetIA, and then chooses lead, ampacity, switch, leakage protector and, when a
            // selector switch is set, a fuse. Any failure is logged and returns null, with nothing
            // added to either list.
            try
            {
                CalResultItem item = new CalResultItem();
                UseElecEquipments eq = null;
                eq = SetEquipment(currentNode);
                SetIA(eq);
                item.Name = eq.Name;
                if (eq.Count > 1)
                {
                    // Power scales with the unit count; for example, P1 of 7.5 with Count 2 gives
                    // 15.
                    item.Power = Convert.ToString(Convert.ToDouble(eq.P1) * eq.Count);
                }
                else
                {
                    item.Power = eq.P1;
                }
                // SetIA is called a second time here; the first call above discarded its result. The
                // current stored in Ia is for a single unit only, and Power has already been
                // multiplied by Count above.
                item.Ia = SetIA(eq).ToString();
                item.Transformer = string.Empty;
                item.Lead = SetLead(item.Ia, _projectPara);
                item.SafeCarryCapability = SetSaftCarrayCapa(_projectPara, item.Lead);
                // The switch and leakage protector lookups need item.Ia to still be a plain
                // number.
                item.Switch = SetTypeAutoSwitch(item.Ia);
                item.Fusion = string.Empty;
                item.LeakagePro = SetTypeLeakagePro(item.Ia);
                item.GroupId = eq.GroupID;
                item.SelSwitch = eq.SelSwitch;
                item.Count = eq.Count;
                item.NodeType = EnumNodeType.SBNode;
                string newIa = string.Empty;
                // Called while item.Ia is still a plain number. The ×count suffix is appended only
                // afterwards, because the table filters need a numeric value.
                item.Fusion = SetTypeFusionDevice(item.SelSwitch, item.Ia, out newIa);
                item.Cal_Ia = newIa;
                item.EquipItem = eq;
                if (eq.Count > 1)
                {
                    // Produces the "single×count" form, for example "18.99×2", which CalFXToEquip
                    // parses back.
                    item.Ia = item.Ia + "×" + eq.Count.ToString();
                }
                _resultItems.Add(item);
                // The parsed equipment goes to the statistics list only after its result has been
                // stored.
                _equipmentStatisticList.Add(eq);
                return item;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        private string SetTypeFusionDevice(string selSwtich,string ia, out string currentIa)
        {
            try
            {
                // With an empty selector switch value, no fuse is chosen and currentIa stays
                // empty. Otherwise the first fuse with Current at or above ia is taken, and its
                // rated current is returned through currentIa.
                currentIa = string.Empty;
                if (selSwtich != string.Empty)
                {
                    string queryStr = " Current >=" + ia;
                    DataRow[] rows = _fusionDt.Select(queryStr);
                    if (rows.Length > 0)
                    {
                        currentIa= rows[0]["Current"].ToString();
                        return rows[0]["Type"].ToString();
                    }
                    return null;
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                currentIa= string.Empty;
                return null;
            }
        }

        //设置电器的安全载流量
        private string SetSaftCarrayCapa(ProjectParameter para, string lead, bool isGanLead = false)
        {
            try
            {
                DataBase database = new DataBase();
                string layType = string.Empty;
                // The ampacity column follows the laying type: the trunk laying for the trunk and
                // box leads, the motor-lead laying otherwise. MFZ for open air, GGZ for steel
                // conduit, and SLZ for anything else.
                EnumLayType lay = isGanLead ? para.GanlayType : para.EleclayType;
                if (lay == EnumLayType.KQMF)
                {
                    layType = "MFZ";
                }
                else if (lay == EnumLayType.CHJGG)
                {
                    layType = "GGZ";
                }
                else
                {
                    layType = "SLZ";
                }
                // Finds the exact lead type for the project's conductor and insulation materials.
                // A null lead matches no row and returns null.
                string queryStr = "DxCl = '" + para.LeadCoreMaterial + "' and JyCl='" + para.DielectricMaterial + "' and Type ='" + lead + "'";
                DataRow[] rows=  _elecLeadDt.Select(queryStr);
                if (rows.Length > 0)
                {
                    return rows[0][layType].ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        //设置漏电保护器
        private string SetTypeLeakagePro(string ia)
        {
            try
            {
                // Same rule as the switch: the first leakage protector in table order with IA at
                // or above the current. No match gives null, which CheckCalculateResult reports.
                string queryStr = "IA >=" + ia;
                DataRow[] rows = _leakageProDt.Select(queryStr);
                if (rows.Length > 0)
                {
                    return rows[0]["Type"].ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        //设置自动开关
        private string SetTypeAutoSwitch(string ia)
        {
            try
            {
                // The first switch with IA at or above the current is chosen, so the table must be
                // in ascending order. A null result is reported by CheckCalculateResult.
                string queryStr = "IA >=" + ia;
                DataRow[] rows = _autoSwitchDt.Select(queryStr);
                if (rows.Length > 0)
                {
                    return rows[0]["Type"].ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        //设置导线型号
        private string SetLead(string ia, ProjectParameter para, bool isGanLead = false)
        {
            try
            {
                string schema = string.Empty;
                DataBase database = new DataBase();
                string layType = string.Empty;
                // The temperature must parse as a number; if it does not, the error is logged and
                // no lead is chosen.
                double temPara = Convert.ToDouble(para.Temperature);
                // Derating factor sqrt((65 - T) / 45): at 20 it is 1.00, leaving the current
                // unchanged, and at 25 it is sqrt(40/45) = 0.94.
                double tem = Math.Round(Math.Sqrt((65 - temPara) / 45), 2);
                //根据温度系数来计算ia
                double temIA = Math.Round(Convert.ToDouble(ia) / tem, 2);

                // Trunk, sub-box and main-box leads (isGanLead) follow the trunk laying, the others
                // the motor-lead laying.
                EnumLayType lay = isGanLead ? para.GanlayType : para.EleclayType;
                if (lay == EnumLayType.KQMF)
                {
                    layType = "MFZ";
                }
                else if (lay == EnumLayType.CHJGG)
                {
                    layType = "GGZ";
                }
                else
                {
                    layType = "SLZ";
                }

                // The current is divided by the derating factor, so a hotter site needs a heavier
                // lead. For example, 40 A at T = 35 becomes 40 / 0.82 = 48.78 A, and that value is
                // compared against the ampacity column of the laying type chosen above. The first
                // matching row in table order is taken, so the ElecLead rows must be stored in
                // ascending ampacity for this to return the smallest lead that fits.
                string queryStr = "DxCl = '" + para.LeadCoreMaterial + "' and JyCl='" + para.DielectricMaterial + "' and " + layType + ">=" + temIA.ToString() + "";
                DataRow[] rows = _elecLeadDt.Select(queryStr);
                if (rows.Length > 0)
                {
                    return rows[0]["Type"].ToString();
                }
                return null;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }

        //计算电器Ia
        private double SetIA(UseElecEquipments eq)
        {
            try
            {
                double k = Convert.ToDouble(eq.K);
                // K is parsed and then overwritten with 1, so the K value in the project file
                // never affects the current. Parsing still runs, which means a non-numeric K
                // throws, and the catch below passes the error on.
                k = 1;
                // cos φ and P1 must be numbers. tan(acos(cos φ)) converts real power into reactive
                // power.
                double macos = Convert.ToDouble(eq.MaCos);
                double p1 = Convert.ToDouble(eq.P1);
                // Each step is rounded to two decimals. Worked example: P1 = 10 and cos φ = 0.8
                // give pjs 10, tan 0.75, qjs 7.5 and apparent power sjs 12.5.
                double pjs = Math.Round(p1 * k, 2);
                double tg = Math.Tan(Math.Acos(macos));
                double qjs = Math.Round(pjs * tg, 2);
                double sjs = Math.Round(Math.Sqrt(Math.Pow(pjs, 2) + Math.Pow(qjs, 2)), 2);
                // Divides by 1.732 × 0.38 = 0.65816, so 12.5 becomes 18.99. CalMainBox uses the
                // same factor to turn current back into power.
                return Math.Round(sjs / 0.65816, 2);
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                // Rethrown so that CalItemEquip logs the error again and returns null instead of
                // producing a result.
                throw;
            }
        }

        //  计算Equipment
        private UseElecEquipments SetEquipment(XmlNode current)
        {
            try
            {
                UseElecEquipments eq = null;
                string name = string.Empty;
                string mType = string.Empty;
                string k = string.Empty;
                string macos = string.Empty;
                string p1 = string.Empty;
                string mp = string.Empty;
                string shj = string.Empty;
                string selSwitch = string.Empty;
                string groupId = string.Empty;
                int counts = 1;
                string tempstr=string.Empty;
                // Reads only the known child names. Missing children stay empty strings, and the
                // count stays 1.
                foreach (XmlNode node in current.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "Name":
                            {
                                name = node.InnerText;
                                break;
                            }
                        case "MType":
                            {
                                mType = node.InnerText;
                                break;
                            }
                        case "K":
                            {
                                k = node.InnerText;
                                break;
                            }
                        case "P1":
                            {
                                p1 = node.InnerText;
                                break;
                            }
                        case "MaCos":
                            {
                                macos = node.InnerText;
                                break;
                            }
                        case "Mp":
                            {
                                mp = node.InnerText;
                                break;
                            }
                        case "Shj":
                            {
                                shj = node.InnerText;
                                break;
                            }
                        case "SelSwitch":
                            {
                                selSwitch = node.InnerText;
                                break;
                            }
                        case "GroupID":
                            {
                                groupId = node.InnerText;
                                break;
                            }
                        case "Counts":
                            {
                                // An empty Counts means one unit. Non-numeric text throws, and the
                                // method then returns null.
                                counts = node.InnerText == string.Empty ? 1 : Convert.ToInt32(node.InnerText);
                                break;
                            }
                    }
                }
                if (eq != null)
                {
                    eq = null;
                }
                // Numeric values are passed on as text; SetIA and CalItemEquip parse them later.
                eq = new UseElecEquipments(name, mType, k, macos, p1, mp, shj, selSwitch, counts, groupId);
                return eq;
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(GetType());
                log.Error(ex);
                return null;
            }
        }
        #endregion
    }
}
