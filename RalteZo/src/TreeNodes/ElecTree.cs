/*
 * A TreeView that shows an electricity plan as a tree of ElecBaseNode objects under one
 * ElecRootNode. The tree loads either from an XML file or, when a work unit is given, from the
 * work unit's Field_Tree text. That text is first written to the file path so the root node can
 * read it from there. User actions are routed to the nodes: a click shows the selected node's
 * context menu, and a double click opens its property dialog. Label editing is allowed only for
 * nodes whose SupportRename is true, and each accepted rename saves the whole tree through the
 * root node.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Xml;

namespace RalteZo.TreeNodes
{
    public class ElecTree : TreeView
    {
        private string _xmlPath = string.Empty;
        private ElecBaseNode _currentNode = null;

        /// <summary>
        /// These two constructors only create the component container. They neither load a tree nor
        /// hook the event handlers.
        /// </summary>
        public ElecTree()
        {
            InitializeComponent();
        }

        public ElecTree(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
        }

        public ElecTree(string filePath)
        {
            this.ElecTreeCtor(filePath, null);           
        }

        public ElecTree(string filePath, ProjectSetting.WorkUnit wn)
        {
            this.ElecTreeCtor(filePath, wn);
        }

        /// <summary>
        /// Shared body of the path constructors. It hooks the five event handlers, enables in-place
        /// label editing and fills the parent, then loads the tree.
        /// </summary>
        private void ElecTreeCtor(string filePath, ProjectSetting.WorkUnit wn)
        {
            this.BeforeSelect += new TreeViewCancelEventHandler(ElecTree_BeforeSelect);
            this.DoubleClick += new EventHandler(ElecTree_DoubleClick);
            this.Click += new EventHandler(ElecTree_Click);
            this.BeforeLabelEdit += new NodeLabelEditEventHandler(ElecTree_BeforeLabelEdit);
            this.AfterLabelEdit += new NodeLabelEditEventHandler(ElecTree_AfterLabelEdit);

            this.LabelEdit = true;
            this.Dock = DockStyle.Fill;

            // Without a work unit the tree is read from the file itself.
            if (wn == null)
                LoadChildren(filePath);
            else
                LoadChildren(filePath,wn);
        }

        #region Control Inherit

        /// <summary>
        /// Records the node about to be selected; this is null when that node is not an
        /// ElecBaseNode.
        /// </summary>
        private void ElecTree_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (e.Node != null)
                _currentNode = e.Node as ElecBaseNode;
        }
        #endregion


        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container created in InitializeComponent, then the base TreeView.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code Generate By VisualEdit

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary>
        /// The root node reads the file at path itself. This method only adds the root to the tree
        /// and starts the load.
        /// </summary>
        public void LoadChildren(string path)
        {
            ElecRootNode elecRootNode = new ElecRootNode("工地用电方案", path);
            this.Nodes.Add(elecRootNode);
            elecRootNode.LoadXml();
        }

        /// <summary>
        /// Any exception while reading the field, building the default, parsing the XML or writing
        /// the file makes the method return with no root node, leaving the tree empty. The file at
        /// path is overwritten with the field's XML on every call, so the tree always loads from
        /// the work unit's copy. isNew causes one SaveXml after LoadXml, and only for a freshly
        /// built default tree.
        /// </summary>
        protected void LoadChildren(string path, ProjectSetting.WorkUnit wn)
        {
            //读取工作组件的树信息（保存在数据库中）
            string curXml;
            bool isNew = false;
            try
            {
                curXml = wn.GetByField("Field_Tree");
                // Treats anything under 10 characters as no saved tree yet, e.g. an empty, blank
                // or missing field. A default tree is then built and stored back.
                if (curXml == null || curXml.Length < 10)
                {
                    // The default tree has one main distribution box with coincidence factor 0.9
                    // and allowed voltage loss 5. Both get fresh GUIDs as IDs. Its site parameters
                    // are the defaults that the root node reads from the config file; they are
                    // written into the tree once it is loaded.
                    curXml = string.Format("<ElecRootNode><Name>工地用电方案</Name><ID>{0}</ID>" + 
                        "<ElecBoxNode><Name>总配电箱</Name><ID>{1}</ID><SynchroParameter>0.9</SynchroParameter><VoltageRate>5</VoltageRate></ElecBoxNode>"
                        + "</ElecRootNode>"
                        , Guid.NewGuid().ToString(), Guid.NewGuid().ToString());
                    wn.SetField("Field_Tree", curXml);
                    isNew = true;
                }

                XmlDocument tempXml = new XmlDocument();
                tempXml.LoadXml(curXml);
                tempXml.Save(path);
            }
            catch
            {
                return;
            }
            ElecRootNode elecRootNode = new ElecRootNode("工地用电方案", path, wn);
            this.Nodes.Add(elecRootNode);
            elecRootNode.LoadXml();
            if (isNew)
                elecRootNode.SaveXml("1.0");
        }

        /// <summary>
        /// Runs after the user finishes an in-place edit. Label is null when the text was left
        /// unchanged, and empty text is ignored too. Only a real new name updates both Text and
        /// EName and saves the whole tree.
        /// </summary>
        private void ElecTree_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                ElecBaseNode node = e.Node as ElecBaseNode;
                if (node != null)
                {
                    if (!e.CancelEdit)
                    {
                        if (e.Label != null && e.Label != string.Empty)
                        {
                            node.Text = e.Label;
                            node.EName = e.Label;

                            node.ElecRootNode.SaveXml("1.0");
                        }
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
        /// Cancels editing for any node that is not an ElecBaseNode, and for nodes whose
        /// SupportRename is false.
        /// </summary>
        private void ElecTree_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            try
            {
                ElecBaseNode node = e.Node as ElecBaseNode;
                if (node != null)
                {
                    if (!node.SupportRename)
                    {
                        e.CancelEdit = true;
                    }
                }
                else
                {
                    e.CancelEdit = true;
                }
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        /// <summary>
        /// Replaces the tree's context menu with the one the selected node builds, so the menu
        /// matches that node's type.
        /// </summary>
        private void ElecTree_Click(object sender,EventArgs e)
        {
            if (this.SelectedNode != null)
            {
                this.ContextMenu = (this.SelectedNode as ElecBaseNode).ContextMenu;
            }
        }

        #region DoubleClick Event
        /// <summary>
        /// Opens the property dialog of the selected node; each node type decides what its dialog
        /// shows and saves.
        /// </summary>
        private void ElecTree_DoubleClick(object sender, EventArgs e)
        {
            if (this.SelectedNode != null)
            {
                ElecBaseNode node = this.SelectedNode as ElecBaseNode;
                node.OpenPropertity();
            }
        }
        #endregion

        #region 改用托管数据库后 已不需要读取已知的xml文件。
        private void CreateFile(string path)
        {
            if (!System.IO.File.Exists(path))
            {
                using (System.IO.File.Create(path))
                {
                }
            }
        }

        private void ConstrucChildren(string path)
        {
            try
            {
                //先生成一个根节点
                string id = System.Guid.NewGuid().ToString();

                ElecRootNode elecRootNode = new ElecRootNode(id, "工地用电方案", path);
                this.Nodes.Add(elecRootNode);

                //默认添加一个总配电箱
                id = Guid.NewGuid().ToString();

                ElecBoxNode elecBoxNode = new ElecBoxNode(id, "总配电箱", 0.9, 5);
                elecRootNode.Nodes.Add(elecBoxNode);

                this.SelectedNode = elecBoxNode;

                elecRootNode.SaveXml();
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        private void ConstructChildren(string path,ProjectSetting.WorkUnit wn)
        {
            try
            {
                //先生成一个根节点
                string id = System.Guid.NewGuid().ToString();

                ElecRootNode elecRootNode = new ElecRootNode(id, "工地用电方案", path, wn);
                this.Nodes.Add(elecRootNode);

                //默认添加一个总配电箱
                id = Guid.NewGuid().ToString();

                ElecBoxNode elecBoxNode = new ElecBoxNode(id, "总配电箱", 0.9, 5);
                elecRootNode.Nodes.Add(elecBoxNode);

                this.SelectedNode = elecBoxNode;

                elecRootNode.SaveXml("1.0");
            }
            catch (Exception ex)
            {
                log4net.ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }

        }
        #endregion
    }
}
