/*
 * Holds a sub-section node with NeedParameter, PowerFactor and LineLength values and a list of
 * equipment records kept outside the tree's Nodes. Records reach the list from a DataGridView
 * through CreateEquipmentList or from Equipment elements in XML, leave as XML through
 * SaveEquipmetList, and can be flattened to Key:value strings. Its XML reader claims its own
 * fields and the Equipment elements, so FromXmlChild never turns them into child tree nodes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using log4net;
using GalvaNix;
namespace RalteZo.TreeNodes
{
    public class ElecSubSectionNode : ElecBaseNode
    {
        /// <summary>
        /// Equipment lives here rather than in Nodes, so the child loop in SaveXmlEx never sees it;
        /// this class writes and reads it itself.
        /// </summary>
        private List<ElecEquipmentNode> _equipmentList = new List<ElecEquipmentNode>();
        internal List<ElecEquipmentNode> EquipmentList
        {
            get { return _equipmentList; }
            set { _equipmentList = value; }
        }
        private double _needParameter = 0;
        public double NeedParameter
        {
            get { return _needParameter; }
            set { _needParameter = value; }
        }
        private double _powerFactor = 0;
        public double PowerFactor
        {
            get { return _powerFactor; }
            set { _powerFactor = value; }
        }
        private double _LineLength=0;
        public double LineLength
        {
            get { return _LineLength; }
            set { _LineLength = value; }
        }
        public ElecSubSectionNode()
            : base()
        {

        }

        public ElecSubSectionNode(string name)
            : base(name)
        {

        }
        public ElecSubSectionNode(string name, double needPara, double powerFac,double len)
            : base(name)
        {
            _needParameter = needPara;
            _powerFactor = powerFac;
            _LineLength = len;
        }

        public ElecSubSectionNode(string id,string name, double needPara, double powerFac, double len)
            :base(name,id)
        {
            _needParameter = needPara;
            _powerFactor = powerFac;
            _LineLength = len;
        }

        #region 菜单
        /// <summary>
        /// Built anew on each read with the settings item and the shared Delete item.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                ContextMenu menu = new ContextMenu();
                MenuItem Property = new MenuItem("分箱设置");
                Property.Click+=new EventHandler(menuItemSubSectionProperty_Click);
                menu.MenuItems.Add(Property);
                MenuItem deleteItem = this.MenuItemDelete;
                menu.MenuItems.Add(deleteItem);
                return menu;
            }
            set
            {
                base.ContextMenu = value;
            }
        }

        /// <summary>
        /// Clearing the selection before reselecting makes the assignment a real change even when
        /// this node is already selected, so the tree's selection handling runs again.
        /// </summary>
        void menuItemSubSectionProperty_Click(object sender, EventArgs e)
        {
            this.TreeView.SelectedNode = null;
            this.TreeView.SelectedNode = this;
        }
        #endregion

        public override int MyImageIndex
        {
            get { return 3; }
        }

        public override int MySelectImageIndex
        {
            get { return 3; }
        }

        public const string ElecSubSectionNodeTag = "ElecSubSectionNode";
        protected override string XmlTag
        {
            get { return ElecSubSectionNodeTag; }
        }

        #region 重载父类的XML文件转换

        /// <summary>
        /// Each own tag returns true at once, so only Name, ID and unknown tags reach the base.
        /// Every Equipment element becomes one record appended to the list, so loading onto a node
        /// that already has records adds to them. Parse errors are logged and return false.
        /// </summary>
        protected override bool ReadBasicInfoFromXml(XmlNode current, string version)
        {
            try
            {
                switch (current.Name)
                {
                    case "NeedParameter":
                        _needParameter = Convert.ToDouble(current.InnerText);
                        return true;
                    case "PowerFactor":
                        _powerFactor = Convert.ToDouble(current.InnerText);
                        return true;
                    case "LineLength":
                        _LineLength = Convert.ToDouble(current.InnerText);
                        return true;
                    case "Equipment":
                        ElecEquipmentNode eqNode = ReadEquipmentNodeFromXml(current, version);
                        _equipmentList.Add(eqNode);
                        return true;
       
                }
                return base.ReadBasicInfoFromXml(current, version);
            }
            catch (Exception err)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(err);
                return false;
            }
          
        }

        /// <summary>
        /// Builds one equipment record by passing every child element to the record's own reader,
        /// ignoring whether each one was recognised.
        /// </summary>
        private ElecEquipmentNode ReadEquipmentNodeFromXml(XmlNode current, string version)
        {
            ElecEquipmentNode equipmentNode = new ElecEquipmentNode();
            foreach (XmlNode childnode in current.ChildNodes)
            {
                equipmentNode.ReadBasicInfoFromXml(childnode, version);
            }
            return equipmentNode;
        }

        /// <summary>
        /// Turns each record into one string of Key:value pairs separated by semicolons, with none
        /// after the last pair, e.g. MachineName:M1;MType:A;...;NodeType:T. Any exception is logged
        /// and null is returned, so callers must handle null as well as an empty list.
        /// </summary>
        public List<string> TransformDataGridViewRowCollection()
        {
            try
            {
                List<string> machineInfo = new List<string>();
                foreach (ElecEquipmentNode machine in EquipmentList)
                {
                    string item = string.Empty;
                    item += "MachineName:" + machine.MachineName + ";";
                    item += "MType:" + machine.MType + ";";
                    item += "P1:" + machine.P1 + ";";
                    item += "MaCos:" + machine.MaCos + ";";
                    item += "Mp:" + machine.Mp + ";";
                    item += "Shj:" + machine.Shj + ";";
                    item += "SelSwitch:" + machine.SelSwitch + ";";
                    item += "K:" + machine.K + ";";
                    item += "GroupID:" + machine.GroupID + ";";
                    item += "Counts:" + machine.Counts + ";";
                    item += "Guid:" + machine.MachineGuid + ";";
                    item += "NodeType:"+machine.NodeType;
                    machineInfo.Add(item);
                }
                return machineInfo;
            }
            catch(Exception err)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(err);
                return null;
            }
          
        }


        /// <summary>
        /// Writes the base fields, then the three numbers, then the equipment records, all under
        /// current. An exception is logged and swallowed, leaving whatever was already appended.
        /// </summary>
        protected override void SaveBasicInfoToXml(XmlDocument xmlDoc, XmlNode current, string version)
        {
            try
            {
                base.SaveBasicInfoToXml(xmlDoc, current, version);
                (current.AppendChild(xmlDoc.CreateElement("NeedParameter"))).InnerText = _needParameter.ToString();
                (current.AppendChild(xmlDoc.CreateElement("PowerFactor"))).InnerText = _powerFactor.ToString();
                (current.AppendChild(xmlDoc.CreateElement("LineLength"))).InnerText = _LineLength.ToString();
                SaveEquipmetList(xmlDoc,current,version);
            }
            catch(Exception err)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(err);
            }
            
        }

        private void SaveEquipmetList(XmlDocument xmlDoc,XmlNode current,string version)
        {
            foreach (ElecEquipmentNode machineInfo in _equipmentList)
            {
                machineInfo.SaveBaseInfoToXml(xmlDoc, current, version);
            }
        }
        #endregion

        public override bool SupportRename
        {
            get { return true; }
        }

        public override void OpenPropertity()
        {
        }

        /// <summary>
        /// Replaces the list with one record per grid row, reading cells by column name. Only MaCos
        /// may be null; a null in any other cell throws, which is logged and leaves the list
        /// holding the rows read before that one.
        /// </summary>
        public void CreateEquipmentList(DataGridViewRowCollection rows)
        {
            try
            {
                _equipmentList.Clear();
                foreach (DataGridViewRow item in rows)
                {
                    string machineName = item.Cells["MachineName"].Value.ToString();
                    string mType = item.Cells["MType"].Value.ToString();
                    string p1 = item.Cells["P1"].Value.ToString();
                    string k = item.Cells["K"].Value.ToString();
                    string maCos = item.Cells["MaCos"].Value == null ? string.Empty : item.Cells["MaCos"].Value.ToString();
                    string Mp = item.Cells["Mp"].Value.ToString();
                    string shj = item.Cells["Shj"].Value.ToString();
                    string selSwitch = item.Cells["SelSwitch"].Value.ToString();
                    string groupId = item.Cells["GroupId"].Value.ToString();
                    string count = item.Cells["Counts"].Value.ToString();
                    string guid = item.Cells["Guid"].Value.ToString();
                    string nodeType = item.Cells["NodeType"].Value.ToString();
                    ElecEquipmentNode elecEquipment = new ElecEquipmentNode(machineName, mType, p1, k, maCos, Mp, shj, selSwitch, groupId, count,guid,nodeType);
                    _equipmentList.Add(elecEquipment);
                }
            }
            catch(Exception err)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(err);
            }
            
        }


    }
}
