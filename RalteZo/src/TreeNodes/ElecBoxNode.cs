/*
 * Represents the main distribution box in the electricity tree. It carries two values,
 * SynchroParameter and VoltageRate (the allowed voltage loss), and writes them to XML after the
 * base node's own fields. Through dialogs it lets the user add ElecSubLineNode children or edit
 * those two values. Both dialog paths end by calling SaveXml("1.0") on the root node, so each
 * confirmed change is written for the whole tree at once. Reading takes one XML child element per
 * call: this class handles its two elements and passes every other name to the base class.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using SolreRen.UserElec;

namespace RalteZo.TreeNodes
{
    /// <summary>
    /// 总配电箱
    /// </summary>
    internal class ElecBoxNode : ElecBaseNode
    {
        /// <summary>
        /// Element name this node type writes. ElecTree's default tree XML uses the same name for
        /// its box element.
        /// </summary>
        public const string ElecBoxNodeTag = "ElecBoxNode";

        /// <summary>
        /// Both values stay 0 until a constructor, the properties dialog or ReadBasicInfoFromXml
        /// sets them.
        /// </summary>
        private double _synchroParameter = 0;
        private double _voltageRate = 0;

        /// <summary>
        /// 同步系数
        /// </summary>
        public double SynchroParameter
        {
            get { return _synchroParameter; }
            set { _synchroParameter = value; }
        }

        /// <summary>
        /// 电压损失允许值
        /// </summary>
        public double VoltageRate
        {
            get { return _voltageRate; }
            set { _voltageRate = value; }
        }

        #region Constructor
        public ElecBoxNode()
            : base()
        { }

        public ElecBoxNode(string name)
            : base(name)
        { }

        public ElecBoxNode(string name, double synchroPara, double volta)
            : base(name)
        {
            this._synchroParameter = synchroPara;
            this.VoltageRate = volta;
        }

        /// <summary>
        /// The base call takes name before id, which is the reverse of this constructor's parameter
        /// order.
        /// </summary>
        public ElecBoxNode(string id, string name, double synchroPara, double volta)
            : base(name, id)
        {
            this._synchroParameter = synchroPara;
            this.VoltageRate = volta;
        }
        #endregion

        #region override method
        /// <summary>
        /// The normal and the selected state both use image index 1.
        /// </summary>
        public override int MyImageIndex
        {
            get
            {
                return 1;
            }
        }

        public override int MySelectImageIndex
        {
            get
            {
                return 1;
            }
        }

        protected override string XmlTag
        {
            get
            {
                return ElecBoxNodeTag;
            }
        }

        /// <summary>
        /// The getter builds a fresh menu on every read, with Ctrl+P for properties and Ctrl+A for
        /// adding a sub-line, and wires both items to this node. The setter only forwards to the
        /// base, so it does not change what the getter returns. ElecTree reads this property on
        /// each click.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                ContextMenu cm = new ContextMenu();
                MenuItem mi = new MenuItem("总配电箱属性");
                mi.Click += new EventHandler(menuItemElecRootPropertity_Click);
                mi.Shortcut = Shortcut.CtrlP;
                cm.MenuItems.Add(mi);
                mi = new MenuItem("添加子干线");
                mi.Click += new EventHandler(menuItemAddSubLine_Click);
                mi.Shortcut = Shortcut.CtrlA;
                cm.MenuItems.Add(mi);

                return cm;
            }
            set
            {
                base.ContextMenu = value;
            }
        }

        #endregion

        #region contextMenu Event
        private void menuItemAddSubLine_Click(object sender, EventArgs e)
        {
            this.AddNode();
        }

        private void menuItemElecRootPropertity_Click(object sender, EventArgs e)
        {
            this.OpenPropertity();
        }
        #endregion

        #region method

        public override void AddNode()
        {
            try
            {
                using (UserElec_GanXianParameter frm = new UserElec_GanXianParameter())
                {
                    frm.SubLineName = (Nodes.Count + 1).ToString() + "号干线";
                    frm.NeedParameter = "0.35";
                    frm.PowerFactor = "0.9";
                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        string id = System.Guid.NewGuid().ToString();
                        ElecSubLineNode elecSubLineNode;
                        elecSubLineNode = new ElecSubLineNode(id, frm.SubLineName, Convert.ToDouble(frm.NeedParameter), Convert.ToDouble(frm.PowerFactor));

                        Nodes.Add(elecSubLineNode);
                        this.TreeView.SelectedNode = elecSubLineNode;

                        this.ElecRootNode.SaveXml("1.0");
                    }
                }

            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        protected override bool ReadBasicInfoFromXml(XmlNode current,string version)
        {
            try
            {
                switch (current.Name)
                {
                    case "SynchroParameter":
                        _synchroParameter = Convert.ToDouble(current.InnerText);
                        return true;
                    case "VoltageRate":
                        _voltageRate = Convert.ToDouble(current.InnerText);
                        return true;
                    default:
                        return base.ReadBasicInfoFromXml(current,version);
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
                return false;
            }
        }

        protected override void SaveBasicInfoToXml(XmlDocument xmlDoc, XmlNode current,string version)
        {
            try
            {
                base.SaveBasicInfoToXml(xmlDoc, current, version);
                XmlNode node = current.AppendChild(xmlDoc.CreateElement("SynchroParameter"));
                node.InnerText = _synchroParameter.ToString();

                node = current.AppendChild(xmlDoc.CreateElement("VoltageRate"));
                node.InnerText = _voltageRate.ToString();

            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        #endregion

        /// <summary>
        /// Runs the base property handling first, then shows the box dialog with the current values
        /// as text. Only on OK are both values parsed, stored and saved. If the first parse
        /// succeeds and the second throws, SynchroParameter already holds the new value but nothing
        /// is saved.
        /// </summary>
        public override void OpenPropertity()
        {
            try
            {
                base.OpenPropertity();

                using (UserElec_PeiDianBoxSet frm = new UserElec_PeiDianBoxSet())
                {
                    frm.SynchroParameter = _synchroParameter.ToString();
                    frm.VoltageRate = _voltageRate.ToString();

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        _synchroParameter = System.Convert.ToDouble(frm.SynchroParameter);
                        _voltageRate = Convert.ToDouble(frm.VoltageRate);

                        this.ElecRootNode.SaveXml("1.0");
                    }
                }

            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        /// <summary>
        /// Lets ElecTree's BeforeLabelEdit allow in-place renaming of this node.
        /// </summary>
        public override bool SupportRename
        {
            get
            {
                return true;
            }
        }
    }
}
