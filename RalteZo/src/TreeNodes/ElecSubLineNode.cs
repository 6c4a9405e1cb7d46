/*
 * Holds a line node in the electrical tree with a NeedParameter and a PowerFactor value, offers a
 * context menu for adding sub-section children, deleting, renaming and editing properties, and
 * extends the base XML hooks with its two numbers. Adding a child or accepting the property dialog
 * changes the tree or the fields and then saves the whole tree from the root with version 1.0.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using log4net;
using GalvaNix;
using SolreRen.UserElec;

namespace RalteZo.TreeNodes
{
    public class ElecSubLineNode : ElecBaseNode
    {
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

        public ElecSubLineNode()
            : base()
        {

        }

        public ElecSubLineNode(string name)
            : base(name)
        {

            this.ImageIndex = MyImageIndex;
            this.SelectedImageIndex = MySelectImageIndex;
        }
        public ElecSubLineNode(string name, double needPara, double powerFac)
            : base(name)
        {
            _needParameter = needPara;
            _powerFactor = powerFac;
        }
        public ElecSubLineNode(string id, string name, double needPara, double powerFac)
            :base(name,id)
        {
            _needParameter = needPara;
            _powerFactor = powerFac;
        }

        #region 菜单
        /// <summary>
        /// A new menu is built on every read, so each item's handler is bound to this node; the
        /// setter discards its value, so the menu cannot be replaced from outside.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                ContextMenu menu = new ContextMenu();
                MenuItem addSubSection = new MenuItem("添加分配电箱");
                addSubSection.Click+=new EventHandler(menuItemAddSubSection_Click);
                menu.MenuItems.Add(addSubSection);

                MenuItem deleteItem = this.MenuItemDelete;
               
                menu.MenuItems.Add(deleteItem);
                MenuItem renameItem = this.MenuItemRename;
                menu.MenuItems.Add(renameItem);
                MenuItem propertity = new MenuItem("干线属性");
                propertity.Click += new EventHandler(menuItemSubLinePropertity_Click);
                menu.MenuItems.Add(propertity);


                return menu;
            }
            set
            {
            }
        }

        void menuItemSubLinePropertity_Click(object sender, EventArgs e)
        {
            this.OpenPropertity();
        }


        void menuItemAddSubSection_Click(object sender, EventArgs e)
        {
            AddNode("1.0");
        }

        /// <summary>
        /// Creates a sub-section child whose name starts with the next ordinal, for example 3 when
        /// two children already exist, with a new GUID as ID and the defaults 0.35, 0.9 and 1. It
        /// is added to Nodes before the save so the written XML includes it, and is then selected
        /// in the tree. Errors are logged.
        /// </summary>
        private void AddNode(string version)
        {
            try
            {
                string NodeName = (this.Nodes.Count + 1) + "号分箱";

                string machineLan = "0.35";
                string machineForce = "0.9";
                string lineLength = "1";
                ElecSubSectionNode sectionNode;
                string sGUID = Guid.NewGuid().ToString();
                sectionNode = new ElecSubSectionNode(sGUID, NodeName, Convert.ToDouble(machineLan), Convert.ToDouble(machineForce), Convert.ToDouble(lineLength));
                sectionNode.EquipmentList.Clear();
                this.Nodes.Add(sectionNode);
                base.ElecRootNode.SaveXml("1.0");

                TreeView.SelectedNode = sectionNode; 
            }
            catch(Exception err)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(err);
            }
          
        }



        public override void AddNode()
        {
            try
            {

            }
            catch (Exception err)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(err);
            }
        }

        #endregion

        #region 属性
        /// <summary>
        /// Fills the parameter dialog with the current values as text and, on OK, parses them back,
        /// renames the node and saves the tree. If a value fails to parse, the exception is logged
        /// and the rename and save are skipped, but a NeedParameter parsed before the failure stays
        /// applied.
        /// </summary>
        public override void OpenPropertity()
        {
            try
            {
                base.OpenPropertity();
                UserElec_GanXianParameter userElec_GanXianParameter = new UserElec_GanXianParameter();
                userElec_GanXianParameter.SubLineName = this.EName;
                userElec_GanXianParameter.NeedParameter = _needParameter.ToString();
                userElec_GanXianParameter.PowerFactor = _powerFactor.ToString();

                if (userElec_GanXianParameter.ShowDialog() == DialogResult.OK)
                {
                    _needParameter = Convert.ToDouble(userElec_GanXianParameter.NeedParameter);
                    _powerFactor = Convert.ToDouble(userElec_GanXianParameter.PowerFactor);
                    this.EName = userElec_GanXianParameter.SubLineName;
                    this.Text = userElec_GanXianParameter.SubLineName;//节点名称
                    base.ElecRootNode.SaveXml("1.0");
                }

            }
            catch(Exception err)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(err);
            }
            
        }
        #endregion

        public override int MyImageIndex
        {
            get { return 2; }
        }

        public override int MySelectImageIndex
        {
            get { return 2; }
        }

        /// <summary>
        /// Must equal the matching case string in ElecBaseNode.CreateChildByTag so saved nodes load
        /// back as this type.
        /// </summary>
        public const string ElecSubLineNodeTag = "ElecSubLineNode";
        protected override string XmlTag
        {
            get { return ElecSubLineNodeTag; }
        }

        /// <summary>
        /// True, so the Rename menu item starts label editing on this node.
        /// </summary>
        public override bool SupportRename
        {
            get { return true; }
        }

        #region 重载父类XML读取保存函数

        /// <summary>
        /// Stores NeedParameter or PowerFactor and then still defers to the base, which returns
        /// false for these two tags; FromXmlChild then looks them up as child tags, finds no match
        /// and adds nothing. A parse error is logged and also returns false.
        /// </summary>
        protected override bool ReadBasicInfoFromXml(XmlNode current, string version)
        {
            try
            {
                switch (current.Name)
                {
                    case "NeedParameter":
                        _needParameter = Convert.ToDouble(current.InnerText);
                        break;
                    case "PowerFactor":
                        _powerFactor = Convert.ToDouble(current.InnerText);
                        break;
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
        /// Writes Name and ID first, then the two numbers as text in the current culture; reading
        /// matches elements by name, so their order does not matter.
        /// </summary>
        protected override void SaveBasicInfoToXml(XmlDocument xmlDoc, XmlNode current, string version)
        {
            base.SaveBasicInfoToXml(xmlDoc, current, version);
            (current.AppendChild(xmlDoc.CreateElement("NeedParameter"))).InnerText = _needParameter.ToString();
            (current.AppendChild(xmlDoc.CreateElement("PowerFactor"))).InnerText = _powerFactor.ToString();
        }
        #endregion
    }
}
