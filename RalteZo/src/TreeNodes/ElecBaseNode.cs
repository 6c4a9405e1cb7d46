/*
 * Provides the shared base for the electrical tree nodes: a WinForms TreeNode with a name and an
 * ID that saves its subtree to XML, rebuilds a subtree from XML, and supplies Delete and Rename
 * menu items. Saving writes the node's own fields through SaveBasicInfoToXml, then appends one
 * element per child, named by the child's XmlTag, and recurses. Loading offers each XML child
 * element to ReadBasicInfoFromXml first; any element it does not claim is treated as a child-node
 * tag and built by CreateChildByTag. Subclasses extend both hooks and supply the image indexes and
 * the tag.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using log4net;

namespace RalteZo.TreeNodes
{
    public abstract class ElecBaseNode : TreeNode
    {
        private string _name = string.Empty;
        private string _id = string.Empty;
        public string ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string EName
        {
            get { return _name; }
            set { _name = value; }
        }
        /// <summary>
        /// Read by the constructors, before the subclass constructor body has run, and again after
        /// a child is loaded from XML, so overrides must not depend on subclass fields.
        /// </summary>
        public abstract int MyImageIndex
        {
            get;
        }
        public abstract int MySelectImageIndex
        {
            get;
        }
        public ElecBaseNode()
        {

        }

        public ElecBaseNode(string name)
        {
            _name = name;
            this.Text = name;
            this.ImageIndex = MyImageIndex;
            this.SelectedImageIndex = MySelectImageIndex;

        }

        public ElecBaseNode(string name, string id)
        {
            _name = name;
            this.Text = name;
            _id = id;
            this.ImageIndex = MyImageIndex;
            this.SelectedImageIndex = MySelectImageIndex;
        }
        public override ContextMenu ContextMenu
        {
            get
            {
                return base.ContextMenu;
            }
            set
            {
                base.ContextMenu = value;
            }
        }

        #region 保存到XML
        /// <summary>
        /// Writes this node's fields into current, then for each child tree node appends an element
        /// named by the child's XmlTag and fills it recursively, so the XML has the shape of the
        /// tree. Every child must be an ElecBaseNode; any exception is logged and swallowed, which
        /// can leave the element partly written.
        /// </summary>
        public void SaveXmlEx(XmlDocument xmlDoc, XmlNode current, string version)
        {
            try
            {
                SaveBasicInfoToXml(xmlDoc, current, version);
                foreach (ElecBaseNode childNode in Nodes)
                {
                    XmlNode temp = current.AppendChild(xmlDoc.CreateElement(childNode.XmlTag));
                    childNode.SaveXmlEx(xmlDoc, temp, version);
                }

            }
            catch (Exception err)
            {
                ILog logger = LogManager.GetLogger(GetType());
                logger.Error(err);
            }
        }
        #endregion

        #region 从XML中读取初始化
        /// <summary>
        /// Returns true when the element was consumed as a field of this node; false tells
        /// FromXmlChild that the element may name a child node. Overrides handle their own tags and
        /// then fall back to this method.
        /// </summary>
        protected virtual bool ReadBasicInfoFromXml(XmlNode current, string version)
        {
            switch (current.Name)
            {
                case "Name":
                    _name = current.InnerText;
                    this.Text = _name;
                    return true;
                case "ID":
                    _id = current.InnerText;
                    return true;
            }
            return false;
        }
        protected virtual void SaveBasicInfoToXml(XmlDocument xmlDoc, XmlNode current, string version)
        {
            (current.AppendChild(xmlDoc.CreateElement("Name"))).InnerText = _name;
            (current.AppendChild(xmlDoc.CreateElement("ID"))).InnerText = _id;
        }

        public void FromXml(XmlNode current, string version)
        {
            foreach (XmlNode childnode in current.ChildNodes)
            {
                this.FromXmlChild(childnode, true, version);
            }
        }
        /// <summary>
        /// An element that no field claims, when haveChild is set, becomes a child node chosen by
        /// its tag; unknown tags give null and are skipped. The child is attached before its
        /// subtree is read, and its image indexes are set afterwards because the base parameterless
        /// constructor does not set them. Exceptions are logged here, so the loop in FromXml goes
        /// on with the next sibling.
        /// </summary>
        public void FromXmlChild(XmlNode current, bool haveChild, string version)
        {
            try
            {
                if (!ReadBasicInfoFromXml(current, version) && haveChild)
                {
                    ElecBaseNode childNode = this.CreateChildByTag(current.Name, version);
                    if (childNode != null)
                    {
                        Nodes.Add(childNode);
                        childNode.FromXml(current, version);
                        childNode.ImageIndex = childNode.MyImageIndex;
                        childNode.SelectedImageIndex = childNode.MySelectImageIndex;
                    }
                }
            }
            catch (Exception err)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(err);
            }

        }

        /// <summary>
        /// Maps an element name to a new, empty node; each string must equal the XmlTag the
        /// matching type saves under, such as ElecSubLineNode.ElecSubLineNodeTag, or saved nodes of
        /// that type will not load back.
        /// </summary>
        public ElecBaseNode CreateChildByTag(string tag, string version)
        {
            switch (tag)
            {
                case "ElecRootNode":
                    return new ElecRootNode();
                case "ElecBoxNode":
                    return new ElecBoxNode();
                case "ElecSubLineNode":
                    return new ElecSubLineNode();
                case "ElecSubSectionNode":
                    return new ElecSubSectionNode();

            }
            return null;
        }
        protected abstract string XmlTag
        {
            get;
        }
        #endregion

        #region 公共菜单

        #region 删除元素
        public MenuItem MenuItemDelete
        {
            get
            {
                MenuItem deleteItem = new MenuItem("删除");
                deleteItem.Click += new EventHandler(deleteItem_Click);
                deleteItem.Shortcut = Shortcut.CtrlDel;
                return deleteItem;
            }
        }

        /// <summary>
        /// The parent is captured before Remove because a removed node has no Parent any more; the
        /// tree is then saved through the parent's root with version 1.0.
        /// </summary>
        void deleteItem_Click(object sender, EventArgs e)
        {
            ElecBaseNode parentNode = this.Parent as ElecBaseNode;
            this.Remove();
            parentNode.ElecRootNode.SaveXml("1.0");
        }
        #endregion

        #region 重命名元素
        public MenuItem MenuItemRename
        {
            get
            {
                MenuItem renameItem = new MenuItem("重命名");
                renameItem.Click += new EventHandler(renameItem_Click);
                renameItem.Shortcut = Shortcut.F2;
                return renameItem;
            }
        }

        /// <summary>
        /// Editing starts only where SupportRename is true; the tree's LabelEdit is switched on
        /// first because WinForms refuses BeginEdit on a tree whose LabelEdit is off.
        /// </summary>
        void renameItem_Click(object sender, EventArgs e)
        {
            try
            {
                ElecTree etree = this.TreeView as ElecTree;
                if (this.SupportRename)
                {
                    etree.LabelEdit = true;
                    this.BeginEdit();
                }
            }
            catch (Exception err)
            {
                ILog logger = LogManager.GetLogger(this.GetType());
                logger.Error(err);
            }
        }
        #endregion

        #endregion

        #region 属性

        public virtual void OpenPropertity()
        {

        }

        public virtual void AddNode()
        {
        }
        #endregion

        /// <summary>
        /// Walks up through Parent starting at this node itself and returns the first ElecRootNode;
        /// it yields null when none is found or when an ancestor is not an ElecBaseNode.
        /// </summary>
        public ElecRootNode ElecRootNode
        {
            get
            {
                ElecBaseNode p = this;
                while (p != null)
                {
                    if (p is ElecRootNode)
                    {
                        return p as ElecRootNode;
                    }
                    else
                    {
                        p = p.Parent as ElecBaseNode;
                    }
                }
                return null;
            }
        }

        public virtual bool SupportRename
        {
            get
            {
                return false;
            }
        }
    }
}
