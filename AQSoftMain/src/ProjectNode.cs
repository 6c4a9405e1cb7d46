/*
 * Tree node for one project. It wraps a ProjectSetting.Project and offers a context menu for
 * adding calculation groups, deleting the project or renaming it. It also turns the project's
 * child objects into typed tree nodes. Each add command builds a group model with a fixed name,
 * wraps it in the node class for that group and hands it to base.AddChildNode. CreateChildNode
 * holds the same model-to-node pairing, so both places must change together when a group kind is
 * added.
 */
namespace AQSoftMain
{
    using AQSoftMain.JPWaterWorkUI;
    using AQSoftMain.JSJWorkUI;
    using AQSoftMain.AlvoNexUI;
    using OtherWorkUI;
    using ProjectSetting;
    using JPWaterWork;
    using JSJWork;
    using AlvoNex;
    using System;
    using System.Windows.Forms;
    using UIBase;
    using OtherWork;

    public class ProjectNode : UIBase.ProjectNode
    {
        /// <summary>
        /// Deletion goes through the manager that the main window loaded the projects with.
        /// </summary>
        private ProjectDocumentMrg _mrg = FormMain.DocumentMrg;

        /// <summary>
        /// Wraps a fresh Project that is not put into the document manager's list.
        /// </summary>
        public ProjectNode()
            : base(new Project())
        {
        }

        public ProjectNode(Project prj)
            : base(prj)
        {
        }

        public ProjectSetting.Project Project
        {
            // The as-cast yields null if the wrapped object is not a ProjectSetting.Project.
            get { return this._myObject as ProjectSetting.Project; }
        }

        /// <summary>
        /// A new menu with new handlers is built on each read, so handlers never pile up on old
        /// items; every entry is followed by a separator, and the rename item from the base class
        /// comes last.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                ContextMenu menu = new ContextMenu();
                MenuItem jsjItem = new MenuItem("脚手架工程");
                MenuItem mbItem = new MenuItem("模板工程");
                MenuItem waterElecItem = new MenuItem("用水用电工程");
                MenuItem tdItem = new MenuItem("塔吊验算");
                MenuItem jpWaterItem = new MenuItem("降排水");
                MenuItem gjzjItem = new MenuItem("钢筋工程");
                MenuItem hntItem = new MenuItem("混凝土");
                MenuItem jgdzItem = new MenuItem("结构吊装");
                MenuItem qjkItem = new MenuItem("浅基坑工程");
                MenuItem deleteItem = new MenuItem("删除工程");


                // Menu labels are only display text; each Add method sets the group's own Name,
                // which differs from the label for three of the groups.
                jsjItem.Click += new EventHandler(this.addJSJGroup_Click);
                mbItem.Click += new EventHandler(this.addMBGroup_Click);
                waterElecItem.Click += new EventHandler(this.addWaterElecGroup_Click);
                tdItem.Click += new EventHandler(this.addTDGroup_Click);
                jpWaterItem.Click += new EventHandler(this.addJPWaterGroup_Click);
                gjzjItem.Click += new EventHandler(this.addGJZJGroup_Click);
                jgdzItem.Click += new EventHandler(this.addJGDZGroup_Click);
                hntItem.Click += new EventHandler(this.addHNTGroup_Click);
                qjkItem.Click += new EventHandler(this.addQJKGroup_Click);
                deleteItem.Click += new EventHandler(this.delProject_Click);

                menu.MenuItems.Add(jsjItem);
                menu.MenuItems.Add("-");
                menu.MenuItems.Add(mbItem);
                menu.MenuItems.Add("-");
                menu.MenuItems.Add(waterElecItem);
                menu.MenuItems.Add("-");
                menu.MenuItems.Add(tdItem);
                menu.MenuItems.Add("-");
                menu.MenuItems.Add(jpWaterItem);
                menu.MenuItems.Add("-");
                menu.MenuItems.Add(gjzjItem);
                menu.MenuItems.Add("-");
                menu.MenuItems.Add(hntItem);
                menu.MenuItems.Add("-");
                menu.MenuItems.Add(jgdzItem);
                menu.MenuItems.Add("-");
                menu.MenuItems.Add(qjkItem);
                menu.MenuItems.Add("-");
                menu.MenuItems.Add(deleteItem);
                menu.MenuItems.Add("-");
                
                menu.MenuItems.Add(base.RenameItem);

                return menu;
            }
        }

        private void addQJKGroup_Click(object sender, EventArgs e)
        {
            this.addQJKCal();
        }

        /// <summary>
        /// Any exception here is caught and dropped, so a failed add shows no message; the other
        /// try-wrapped adders behave the same, while AddTDGroup, AddJSJGroup and AddMBGroup let
        /// exceptions reach the click handler.
        /// </summary>
        private void addQJKCal()
        {
            //浅基坑工程
            try
            {
                QJKWorkGroup item = new QJKWorkGroup();
                item.Name = "浅基坑工程";

                QJKWorkGroupNode node = new QJKWorkGroupNode(item);


                //非添加到根节点下
                base.AddChildNode(node);
            }
            catch (Exception ex)
            {
            }
        }

        private void addGJZJGroup_Click(object sender, EventArgs e)
        {
            this.AddGJZJ();
        }

        private void AddGJZJ()
        {
            try
            {
                //钢筋工程
                GJZJWorkGroup item = new GJZJWorkGroup();
                item.Name = "钢筋工程";

                GJZJWorkGroupNode node = new GJZJWorkGroupNode(item);

                //非添加到根节点下
                base.AddChildNode(node);
            }
            catch (Exception ex)
            {
            }
        }

        private void addJPWaterGroup_Click(object sender, EventArgs e)
        {
            this.AddJPWater();
        }

        private void AddJPWater()
        {
            //降排水
            try
            {
                //降排水
                JPWaterWorkGroup item = new JPWaterWorkGroup();
                item.Name = "降排水";

                JPWaterWorkGroupNode node = new JPWaterWorkGroupNode(item);


                //非添加到根节点下
                base.AddChildNode(node);
            }
            catch (Exception ex)
            {
            }
        }



        private void addHNTGroup_Click(object sender, EventArgs e)
        {
            this.AddHNT();
        }

        private void AddHNT()
        {
            //混凝土
            try
            {
                HNTWorkGroup item = new HNTWorkGroup();
                item.Name = "混凝土";

                HNTWorkGroupNode node = new HNTWorkGroupNode(item);


                //非添加到根节点下
                base.AddChildNode(node);
            }
            catch (Exception ex)
            {
            }
        }

        private void addJGDZGroup_Click(object sender, EventArgs e)
        {
            this.AddJGDZ();
        }

        private void AddJGDZ()
        {
            //结构吊装
            try
            {
                JGDZWorkGroup item = new JGDZWorkGroup();
                item.Name = "结构吊装";

                JGDZWorkGroupNode node = new JGDZWorkGroupNode(item);


                //非添加到根节点下
                base.AddChildNode(node);
            }
            catch (Exception ex)
            {
            }
        }




        private void addTDGroup_Click(object sender, EventArgs e)
        {
            this.AddTDGroup();
        }


        private void addWaterElecGroup_Click(object sender, EventArgs e)
        {
            this.AddWaterElecGroup();
        }

        /// <summary>
        /// Public, so code outside the menu can add this group; with no try block, failures
        /// propagate to the caller.
        /// </summary>
        public void AddTDGroup()
        {
            //塔吊
            TDWorkGroup item = new TDWorkGroup();
            item.Name = "塔吊";

            TDWorkGroupNode node = new TDWorkGroupNode(item);
       
            //非添加到根节点下
            base.AddChildNode(node);
        }

        public void AddWaterElecGroup()
        {
            try
            {
                //用水用电
                AlvoNexGroup item = new AlvoNexGroup();
                item.Name = "用水用电";

                // AlvoNexGroup is shown through WaterAndElecWorkGroupNode; CreateChildNode uses
                // the same pairing for children read back from the model.
                WaterAndElecWorkGroupNode node = new WaterAndElecWorkGroupNode(item);


                //非添加到根节点下
                base.AddChildNode(node);
            }
            catch (Exception ex)
            {
            }
        }

        private void addJSJGroup_Click(object sender, EventArgs e)
        {
            this.AddJSJGroup();
        }

        /// <summary>
        /// Public and without a try block, like AddTDGroup and AddMBGroup.
        /// </summary>
        public void AddJSJGroup()
        {
            //脚手架
            JSJWorkGroup item = new JSJWorkGroup();
            item.Name = "脚手架";

            JSJWorkGroupNode node = new JSJWorkGroupNode(item);


            //非添加到根节点下
            base.AddChildNode(node);
        }



        private void addMBGroup_Click(object sender, EventArgs e)
        {
            this.AddMBGroup();
        }

        public void AddMBGroup()
        {
            //模板
            MBWorkGroup item = new MBWorkGroup();
            item.Name = "模板";

            MBWorkGroupNode node = new MBWorkGroupNode(item);

            //非添加到根节点下
            base.AddChildNode(node);

        }

        private void delProject_Click(object sender, EventArgs e)
        {
            // Text is the node's caption as shown in the tree.
            if (System.Windows.Forms.MessageBox.Show("您真地要删除 " + Text + " 吗？", "施工安全验算软件", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                == DialogResult.Yes)
            {
                // The manager deletes the .qhaq file and drops the project from its list before
                // the node goes, so the list and the tree stay in step.
                this._mrg.DeleteProject(Project);
                // Cleared while the node is still attached, since TreeView returns null once
                // Remove has run.
                this.TreeView.ContextMenu = null;
                this.Remove();
            }
        }

        /// <summary>
        /// Each branch must use the same node class as the matching Add method; a child of any
        /// unlisted type gives null.
        /// </summary>
        public override UIBase.MyTreeNodeBase CreateChildNode(ProjectSetting.MyObject child)
        {
            if (child is JSJWorkGroup)
            {
                return new JSJWorkUI.JSJWorkGroupNode(child as JSJWorkGroup);
            }
            else if (child is MBWorkGroup)
            {
                return new MBWorkGroupNode(child as MBWorkGroup);
            }
            else if (child is AlvoNexGroup)
            {
                return new WaterAndElecWorkGroupNode(child as AlvoNexGroup);
            }
            else if (child is TDWorkGroup)
            {
                return new TDWorkGroupNode(child as TDWorkGroup);
            }
            else if (child is JPWaterWorkGroup)
            {
                return new JPWaterWorkGroupNode(child as JPWaterWorkGroup);
            }
            else if (child is GJZJWorkGroup)
            {
                return new GJZJWorkGroupNode(child as GJZJWorkGroup);
            }
            else if (child is HNTWorkGroup)
            {
                return new HNTWorkGroupNode(child as HNTWorkGroup);
            }
            else if (child is JGDZWorkGroup)
            {
                return new JGDZWorkGroupNode(child as JGDZWorkGroup);
            }
            else if (child is QJKWorkGroup)
            {
                return new QJKWorkGroupNode(child as QJKWorkGroup);
            }
            else
                return null;
        }

        /// <summary>
        /// Fixed indices into the tree's image list for this node in the normal and selected
        /// states.
        /// </summary>
        protected override int TheImageIndex
        {
            get { return 0; }
        }

        protected override int TheSelectedImageIndex
        {
            get { return 1; }
        }
    }
}
