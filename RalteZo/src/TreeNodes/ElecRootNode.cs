/*
 * Acts as the root of the electricity-use calculation tree and holds one set of project
 * parameters, which come in from three places and go out to one. The constructors that take a work
 * unit first fill the parameters from the application's config file. FromXml, through the
 * ReadBasicInfoFromXml override, then replaces them with any ElecPara element in a saved tree, and
 * the settings dialog can overwrite them again. SaveBasicInfoToXml writes them back as an ElecPara
 * element, and the same parameter names tie reading to writing. The work unit gets tree XML
 * through its Field_Tree field.
 */
using System;
using System.Xml;
using log4net;
using System.IO;
using System.Windows.Forms;
using SolreRen;
using GalvaNix.UseElec;
using SolreRen.UserElec;
using ProjectSetting;

namespace RalteZo.TreeNodes
{
    /// <summary>
    /// 用电计算树型节点--根节点
    /// </summary>
    public class ElecRootNode : ElecBaseNode
    {
        /// <summary>
        /// Leaves the path empty, the work unit null and the parameters at their defaults; no
        /// config is read.
        /// </summary>
        public ElecRootNode()
        {
        }

        public ProjectSetting.WorkUnit WorkUnit
        {
            get { return _workunit; }
            set { _workunit = value; }
        }

        /// <summary>
        /// Stores the file path used by LoadXml and SaveXml; unlike the work-unit constructors, it
        /// reads no config defaults.
        /// </summary>
        public ElecRootNode(string name, string path)
            :base(name)
        {
            _elecXmlPath = path;
        }

        public ElecRootNode(string id, string name, string path)
            : base(name, id)
        {
            _elecXmlPath = path;
        }

        public ElecRootNode(string name)
            :base(name)
        {
        }

        /// <summary>
        /// Reading the config here gives the parameters their defaults before any saved tree is
        /// loaded, so a later ElecPara element overrides them.
        /// </summary>
        public ElecRootNode(string name, string path,ProjectSetting.WorkUnit wn)
            : base(name)
        {
            _elecXmlPath = path;
            _workunit = wn;
            InitProjectParameter();
        }

        public ElecRootNode(string id, string name, string path, ProjectSetting.WorkUnit wn)
            : base(name,id)
        {
            _elecXmlPath = path;
            _workunit = wn;
            InitProjectParameter();
        }

        /// <summary>
        /// 从配置文件读取项目参数
        /// </summary>
        private void InitProjectParameter()
        {
            try
            {
                // Builds the config path from the application's base directory and adds a
                // backslash only if one is absent, so a base directory ending in "bin" becomes
                // "bin\FenbeNex.exe.config".
                string configfilename = AppDomain.CurrentDomain.BaseDirectory;
                if (!configfilename.EndsWith(@"\"))
                {
                    configfilename += @"\";
                }
                configfilename += "FenbeNex.exe.config";
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities named in the file are not fetched.
                doc.XmlResolver = null;
                doc.Load(configfilename);
                string PNodeRoute = @"//UseElecProjectParameterSetting";
                // The leading "//" finds the first matching element anywhere in the config; when
                // there is none, the parameters keep their current values.
                XmlNode PNode = doc.SelectSingleNode(PNodeRoute);
                if (PNode != null)
                {
                    foreach (XmlNode node in PNode.ChildNodes)
                    {
                        if (node.NodeType == XmlNodeType.Comment) continue;
                        // Every attribute value is compared with the parameter names, so a child
                        // such as <add key="CircuitryVoltage" value="380"/> sets Voltage to 380
                        // whichever attribute holds the name.
                        foreach(XmlAttribute att in node.Attributes)
                        {
                            switch(att.Value)
                            {
                                case Para_EntironmentTemperature:               //环境温度
                                    _para.Temperature = node.Attributes["value"].Value.ToString();
                                    break;
                                case Para_CircuitryVoltage:                     //线路电压
                                    _para.Voltage=Convert.ToDouble(node.Attributes["value"].Value.ToString());
                                    break;
                                case Para_LeadCoreMaterial:                     //导线芯材料
                                    _para.LeadCoreMaterial= node.Attributes["value"].Value.ToString();
                                    break;
                                case Para_DielectricMaterial:                   //绝缘材料
                                    _para.DielectricMaterial= node.Attributes["value"].Value.ToString();
                                    break;
                                case Para_MainLeadLay:                          //主线路放置方式
                                    _para.GanLeadLay= node.Attributes["value"].Value.ToString();
                                    break;
                                case Para_ElecMachineLay:                       //电机线路放置方式
                                    _para.ElecleadLay = node.Attributes["value"].Value.ToString();
                                    break;
                                default:break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception, such as a matching child with no "value" attribute, ends the read;
                // parameters set before it keep their values and the constructor still completes.
                ILog log = LogManager.GetLogger(this.GetType());
                log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// The same names serve as attribute values in the config file and as element names inside
        /// ElecPara in the saved tree.
        /// </summary>
        private const string Para_EntironmentTemperature = "EntironmentTemperature";
        private const string Para_CircuitryVoltage = "CircuitryVoltage";
        private const string Para_LeadCoreMaterial="LeadCoreMaterial";
        private const string Para_DielectricMaterial="DielectricMaterial";
        private const string Para_MainLeadLay="MainLeadLay";
        private const string Para_ElecMachineLay="ElecMachineLay";

        /// <summary>
        /// 读取项目参数
        /// </summary>
        /// <param name="currentNode"></param>
        private void LoadProjectPara(XmlNode currentNode)
        {
            // Any exception is swallowed silently, and the parameters read up to that point stay
            // in place.
            try
            {
                // Children are matched by element name, so the order that SaveBasicInfoToXml
                // writes does not matter and unknown elements are skipped.
                foreach (XmlNode node in currentNode)
                {
                    switch (node.Name)
                    {
                        case Para_EntironmentTemperature:                    //环境温度
                            _para.Temperature = node.InnerText;
                            break;
                        case Para_CircuitryVoltage:                    //线路电压
                            // A bad voltage text keeps the earlier voltage; later siblings are
                            // still read.
                            double voltage;
                            if (double.TryParse(node.InnerText, out voltage))
                                _para.Voltage = voltage;
                            break;
                        case Para_LeadCoreMaterial:                    //导线芯材料
                            _para.LeadCoreMaterial = node.InnerText;
                            break;
                        case Para_DielectricMaterial:                  //绝缘材料
                            _para.DielectricMaterial = node.InnerText;
                            break;
                        case Para_ElecMachineLay:
                            _para.ElecleadLay = node.InnerText;
                            break;
                        case Para_MainLeadLay:
                            _para.GanLeadLay = node.InnerText;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch
            {
            }
        }

        override protected bool ReadBasicInfoFromXml(XmlNode current, string version)
        {
            try
            {
                // Only the ElecPara element is handled here and reported as read; every other
                // element goes to the base class, and any exception reports false.
                switch (current.Name)
                {
                    case XmlString_ElecPara:
                        LoadProjectPara(current);
                        return true;
                    default: break;
                }
                return base.ReadBasicInfoFromXml(current, version);
            }
            catch
            {
                return false;
            }

        }

        private const string XmlString_ElecPara ="ElecPara";

        protected override void SaveBasicInfoToXml(XmlDocument xmlDoc, XmlNode current, string version)
        {
            try
            {
                // The base content is written first, so ElecPara follows it as the last child of
                // current.
                base.SaveBasicInfoToXml(xmlDoc,current,version);

                #region 用电参数
                XmlNode elecParaNode = xmlDoc.CreateElement(XmlString_ElecPara);
                XmlNode paraNode = xmlDoc.CreateElement(Para_EntironmentTemperature);
                paraNode.InnerText = _para.Temperature;
                elecParaNode.AppendChild(paraNode);
                paraNode = xmlDoc.CreateElement(Para_CircuitryVoltage);
                // Voltage is written by the current culture, which matches the double.TryParse
                // that reads it back.
                paraNode.InnerText = _para.Voltage.ToString();
                elecParaNode.AppendChild(paraNode);
                paraNode = xmlDoc.CreateElement(Para_LeadCoreMaterial);
                paraNode.InnerText = _para.LeadCoreMaterial;
                elecParaNode.AppendChild(paraNode);
                paraNode = xmlDoc.CreateElement(Para_DielectricMaterial);
                paraNode.InnerText = _para.DielectricMaterial;
                elecParaNode.AppendChild(paraNode);
                paraNode = xmlDoc.CreateElement(Para_MainLeadLay);
                paraNode.InnerText = _para.GanLeadLay;
                elecParaNode.AppendChild(paraNode);
                paraNode = xmlDoc.CreateElement(Para_ElecMachineLay);
                paraNode.InnerText = _para.ElecleadLay;
                elecParaNode.AppendChild(paraNode);
                current.AppendChild(elecParaNode);
                #endregion
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(this.GetType());
                // An exception is logged, and current may then hold the base content without
                // ElecPara, because that element is appended only at the end.
                log.Error(ex);
            }
        }

        public GalvaNix.UseElec.ProjectParameter Para
        {
            get { return _para; }
            set { _para = value; }
        }

        public string ElecXmlPath
        {
            get { return _elecXmlPath; }
            set { _elecXmlPath = value; }
        }

        /// <summary>
        /// Starts with the library's defaults, so the parameters are not null unless the Para
        /// setter assigns null.
        /// </summary>
        GalvaNix.UseElec.ProjectParameter _para = new GalvaNix.UseElec.ProjectParameter();

        /// <summary>
        /// Must hold a loadable file path before LoadXml or SaveXml runs.
        /// </summary>
        string _elecXmlPath = string.Empty;

        private WorkUnit _workunit= null;
        private UserControl _parentControl = null;

        public UserControl ParentControl
        {
            get { return _parentControl; }
            set { _parentControl = value; }
        }

        public void LoadXml()
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(_elecXmlPath);

            XmlNode current = doc.DocumentElement;

            // EName is taken from the root element's whole text content before FromXml reads the
            // tree.
            this.EName = current.InnerText;
            this.FromXml(current, "1.0");
        }

        public void LoadXml(XmlDocument doc)
        {
            XmlNode current = doc.DocumentElement;

            // Unlike the path overload, this leaves EName unchanged.
            this.FromXml(current, "1.0");
        }

        private  void CreateFile(string path)
        {
            if (!File.Exists(path))
                using (File.Create(path)) { }
        }

        /// <summary>
        /// The root uses image 0 whether it is selected or not.
        /// </summary>
        public override int MyImageIndex
        {
            get { return 0; }
        }
        public override int MySelectImageIndex
        {
            get { return 0; }
        }

        protected override string XmlTag
        {
            get { return ElecRootNodeTag; }
        }

        public const string ElecRootNodeTag ="ElecRootNode";

        public void SaveXml()
        {
            XmlDocument doc = new XmlDocument();
            // The root element carries XmlTag, "ElecRootNode", and SaveXmlEx fills it; any
            // exception here reaches the caller.
            XmlNode node = doc.CreateElement(XmlTag);
            doc.AppendChild(node);
            SaveXmlEx(doc, node, "1.0");
            doc.Save(_elecXmlPath);
        }

        /// <summary>
        /// Writes the file like SaveXml() and also copies the same XML into the work unit's
        /// Field_Tree, marking the project unsaved; exceptions are logged instead of thrown, and
        /// the tree is written with version "1.0".
        /// </summary>
        public void SaveXml(string version)
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlNode node = doc.CreateElement(XmlTag);
                doc.AppendChild(node);
                SaveXmlEx(doc, node, "1.0");
                doc.Save(_elecXmlPath);

                this.ElecRootNode.WorkUnit.SetField("Field_Tree", doc.OuterXml);
                this.ElecRootNode.WorkUnit.Project.IsSaved = false;
            }
            catch (Exception ex)
            {
                ILog log = LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        public override ContextMenu ContextMenu
        {
            get
            {
                // A new menu is built on every access; of the three items and the separator, only
                // "工程参数" is visible.
                ContextMenu menu = new ContextMenu();

                MenuItem menuItem = new MenuItem("用电计算");
                menuItem.Click += new EventHandler(menuItemCalculate_Click);
                menuItem.Visible = false;
                menu.MenuItems.Add(menuItem);

                MenuItem line = new MenuItem("-");
                line.Visible = false;
                menu.MenuItems.Add(line);

                MenuItem menuItem2 = new MenuItem("工程参数");
                menuItem2.Click += new EventHandler(menuItemParameterSetting_Click);
                menu.MenuItems.Add(menuItem2);

                MenuItem menuItemImport = new MenuItem("导入文件");
                menuItemImport.Click += new EventHandler(menuItemImport_Click);
                menuItemImport.Visible = false;
                menu.MenuItems.Add(menuItemImport);

                return menu;

            }
            set { base.ContextMenu = value; }
        }

        private void menuItemParameterSetting_Click(object sender, EventArgs e)
        {
            SettingPara();
        }

        /// <summary>
        /// The dialog gets the tree file path; on OK the six values are copied into _para, and the
        /// dialog's XmlDoc, not this node's own output, is stored in Field_Tree.
        /// </summary>
        private void SettingPara()
        {
            UserELec_ProjectPara para = new UserELec_ProjectPara(this._elecXmlPath);
            if (para.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                _para.Temperature = para.EntironmentTemperature;
                _para.Voltage = Convert.ToDouble( para.CircuitryVoltage );
                _para.LeadCoreMaterial = para.LeadCoreMaterial;
                _para.DielectricMaterial = para.DielectricMaterial;
                _para.ElecleadLay = para.ElecMachineLay;
                _para.GanLeadLay = para.MainLeadLay;

                this.ElecRootNode.WorkUnit.SetField("Field_Tree", para.XmlDoc.OuterXml);
                this.ElecRootNode.WorkUnit.Project.IsSaved = false;
            }
        }

        /// <summary>
        /// Runs the base behaviour first, then opens the same parameter dialog as the menu item.
        /// </summary>
        public override void OpenPropertity()
        {
            base.OpenPropertity();
            SettingPara();
        }

        private void menuItemCalculate_Click(object sender, EventArgs e)
        {
        }

        private void menuItemImport_Click(object sender, EventArgs e)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// The root node refuses renaming.
        /// </summary>
        public override bool SupportRename
        {
            get { return false; }
        }
    }
}
