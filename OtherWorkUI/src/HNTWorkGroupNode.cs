/*
 * Presents a group of work units as a tree node and turns each known work-unit model type into its
 * matching UI node. When a saved child is loaded, CreateChildNode picks the node class by testing
 * the child's runtime type. When the user adds a calculation, a dialog returns a model type.
 * AddWorkUnit creates that type by reflection, names it and wraps it through a second type chain,
 * and the click handler attaches the result as a child. The two type chains must list the same
 * classes, or a new kind will load but not be creatable, or the reverse.
 */
using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using OtherWork;

namespace OtherWorkUI
{
    /// <summary>
    /// Tree node for an HNTWorkGroup model; folders and calculation nodes can be added under it.
    /// </summary>
    public class HNTWorkGroupNode : GroupNode
    {
        /// <summary>
        /// Parameterless form that builds a fresh, empty HNTWorkGroup as this node's model.
        /// </summary>
        public HNTWorkGroupNode()
            : base(new HNTWorkGroup())
        {

        }

        /// <summary>
        /// Wraps an existing group model, such as one being loaded, without replacing it.
        /// </summary>
        public HNTWorkGroupNode(HNTWorkGroup obj)
            : base(obj)
        {

        }

        /// <summary>
        /// Each branch tests the runtime type and casts with as, so the cast cannot yield null
        /// inside its branch. If one listed type derived from another, the first matching test
        /// would win.
        /// </summary>
        public override MyTreeNodeBase CreateChildNode(MyObject child)
        {
            if (child is Other_WorkUnit.HNT_WorkUnit.HNT_JZQLFKZ)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_JZQLFKZNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_JZQLFKZ);
            }
            else if (child is Other_WorkUnit.HNT_WorkUnit.HNT_ZYSLFKZ)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_ZYSLFKZNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_ZYSLFKZ);
            }
            else if (child is Other_WorkUnit.HNT_WorkUnit.HNT_LFKZCS)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_LFKZCSNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_LFKZCS);
            }
            else if (child is Other_WorkUnit.HNT_WorkUnit.HNT_WDKZJS)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_WDKZJSNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_WDKZJS);
            }
            else if (child is Other_WorkUnit.HNT_WorkUnit.HNT_JZHLFKZ)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_JZHLFKZNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_JZHLFKZ);
            }
            else if (child is Other_WorkUnit.HNT_WorkUnit.HNT_SSFJS)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_SSFJSNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_SSFJS);
            }
            else if (child is Other_WorkUnit.HNT_WorkUnit.HNT_JGWYZJS)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_JGWYZJSNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_JGWYZJS);
            }
            else if (child is Other_WorkUnit.HNT_WorkUnit.HNT_TLLJS)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_TLLJSNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_TLLJS);
            }
            else if (child is Other_WorkUnit.HNT_WorkUnit.HNT_XJSGJS)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_XJSGJSNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_XJSGJS);
            }
            else if (child is Other_WorkUnit.HNT_WorkUnit.HNT_PHBJS)
            {
                return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_PHBJSNode(child as Other_WorkUnit.HNT_WorkUnit.HNT_PHBJS);
            }
            else
            {
                // Children of any unlisted type, such as folders, fall back to the base class's
                // node creation.
                return base.CreateChildNode(child);
            }
        }

        public override ContextMenu ContextMenu
        {
            get
            {
                // A new menu and new click handlers are built on every read.
                ContextMenu cm = new ContextMenu();
                MenuItem itemaddcalitem = new MenuItem("增加计算方案");
                itemaddcalitem.Click += new EventHandler(this.AddCalItem_Click);
                cm.MenuItems.Add(itemaddcalitem);

                MenuItem itemaddfolderitem = new MenuItem("增加文件夹");
                itemaddfolderitem.Click += new EventHandler(this.AddFolderItem_Click);
                cm.MenuItems.Add(itemaddfolderitem);
                // A hyphen caption shows as a separator line between the add items and the rename
                // and delete items.
                cm.MenuItems.Add("-");
                cm.MenuItems.Add(this.RenameItem);
                cm.MenuItems.Add(this.DeleteItem);
                return cm;
            }
            set
            {
                base.ContextMenu = value;
            }
        }

        /// <summary>
        /// Adds an empty Folder model wrapped in a FolderNode, with no dialog and no name prompt.
        /// </summary>
        private void AddFolderItem_Click(object sender, EventArgs e)
        {
            Folder folder = new Folder();
            this.AddChildNode(new FolderNode(folder));
        }

        private void AddCalItem_Click(object sender, EventArgs e)
        {
            // AddWorkUnit returns null when the user cancels, so nothing is attached in that case.
            MyTreeNodeBase workunitnode = this.AddWorkUnit();
            if (workunitnode != null)
            {
                this.AddChildNode(workunitnode);
            }
        }

        /// <summary>
        /// Returns a new, unattached node, or null. The caller decides whether to add it to the
        /// tree.
        /// </summary>
        public override MyTreeNodeBase AddWorkUnit()
        {
            // The using block disposes the dialog when the method leaves it, including through the
            // return statements inside.
            using (FormHNTWorkGroup ff = new FormHNTWorkGroup())
            {
                if (ff.ShowDialog() == DialogResult.OK)
                {
                    // A dialog closed with OK but no chosen type is treated the same as a cancel.
                    if (ff.WorkUnitType != null)
                    {
                        // The type is created through its public parameterless constructor, so
                        // each selectable work-unit class needs one.
                        WorkUnit workunit = Activator.CreateInstance(ff.WorkUnitType) as WorkUnit;
                        // The name typed in the dialog becomes the model's name before the node
                        // wraps it.
                        workunit.Name = ff.WorkProjectName;

                        // The test order differs from CreateChildNode, but each branch maps to the
                        // same node class as there.
                        if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_ZYSLFKZ)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_ZYSLFKZNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_ZYSLFKZ);
                        }
                        else if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_JZQLFKZ)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_JZQLFKZNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_JZQLFKZ);
                        }
                        else if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_LFKZCS)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_LFKZCSNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_LFKZCS);
                        }
                        else if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_WDKZJS)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_WDKZJSNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_WDKZJS);
                        }
                        else if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_JZHLFKZ)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_JZHLFKZNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_JZHLFKZ);
                        }
                        else if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_SSFJS)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_SSFJSNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_SSFJS);
                        }
                        else if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_JGWYZJS)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_JGWYZJSNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_JGWYZJS);
                        }
                        else if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_TLLJS)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_TLLJSNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_TLLJS);
                        }
                        else if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_XJSGJS)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_XJSGJSNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_XJSGJS);
                        }
                        else if (workunit is Other_WorkUnit.HNT_WorkUnit.HNT_PHBJS)
                        {
                            return new Other_WorkUnitUI.HNT_WorkUnitUI.HNT_PHBJSNode(workunit as Other_WorkUnit.HNT_WorkUnit.HNT_PHBJS);
                        }
                        else
                        {
                            // A type the dialog can offer but this chain does not list ends with
                            // an exception, whose message reads "Not implemented!", instead of a
                            // null return.
                            throw new Exception("没有实现！");
                        }
                    }
                }
            }
            // Reached on cancel or when no type was chosen.
            return null;
        }

        /// <summary>
        /// Overridden only to defer to the base editor type, so no group-specific editor is
        /// supplied here.
        /// </summary>
        public override Type EditorType
        {
            get
            {
                return base.EditorType;
            }
        }

        /// <summary>
        /// A constant handed to the base class as this node's image index.
        /// </summary>
        protected override int TheImageIndex
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// The selected-state counterpart of the index above, returning 2 instead of 1.
        /// </summary>
        protected override int TheSelectedImageIndex
        {
            get
            {
                return 2;
            }
        }
    }
}
