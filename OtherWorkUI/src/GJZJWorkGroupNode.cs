/*
 * Shows a GJZJWorkGroup in a tree and builds nodes for its children and for new work units. A
 * right-click menu offers adding a calculation scheme or a folder, plus the inherited rename and
 * delete items. Adding a scheme runs AddWorkUnit, which opens a modal FormGJZJWorkGroup, creates
 * the chosen work-unit type by reflection, names it and wraps it in the matching node. The base
 * AddChildNode then attaches that node. Folders are added directly, with no dialog.
 */
using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using OtherWork;
using Other_WorkUnit.GJZJ_WorkUnit;
using Other_WorkUnitUI.GJZJ_WorkUnitUI;

namespace OtherWorkUI
{
    public class GJZJWorkGroupNode : GroupNode
    {
        public GJZJWorkGroupNode()
            : base(new GJZJWorkGroup())
        {
        }

        public GJZJWorkGroupNode(GJZJWorkGroup obj)
            : base(obj)
        {
        }

        /// <summary>
        /// Picks the node class from the child's runtime type. Only GJZJ_GJZJ, GJZJ_GJGQDWDX and
        /// GJZJ_GJGLJ get their own nodes; any other object falls back to the base mapping.
        /// </summary>
        public override MyTreeNodeBase CreateChildNode(MyObject child)
        {
            if (child is GJZJ_GJZJ)
            {
                return new GJZJ_GJZJNode(child as GJZJ_GJZJ);
            }
            else if (child is GJZJ_GJGQDWDX)
            {
                return new GJZJ_GJGQDWDXNode(child as GJZJ_GJGQDWDX);
            }
            else if (child is GJZJ_GJGLJ)
            {
                return new GJZJ_GJGLJNode(child as GJZJ_GJGLJ);
            }

            return base.CreateChildNode(child);
        }

        public override ContextMenu ContextMenu
        {
            // Builds a fresh menu on every read. The two custom captions are in Chinese and read
            // "add calculation scheme" and "add folder". The "-" item adds a separator above
            // rename and delete.
            get
            {
                ContextMenu contextMenu = new ContextMenu();

                MenuItem addWorkProjectItem = new MenuItem("增加计算方案");
                addWorkProjectItem.Click += new EventHandler(AddCalItem_Click);
                contextMenu.MenuItems.Add(addWorkProjectItem);

                MenuItem addFolderItem = new MenuItem("增加文件夹");
                addFolderItem.Click += new EventHandler(AddFolderItem_Click);
                contextMenu.MenuItems.Add(addFolderItem);

                contextMenu.MenuItems.Add("-");

                contextMenu.MenuItems.Add(RenameItem);
                contextMenu.MenuItems.Add(DeleteItem);

                return contextMenu;
            }
            set
            {
                base.ContextMenu = value;
            }
        }

        private void AddFolderItem_Click(object sender, EventArgs e)
        {
            Folder folder = new Folder();
            base.AddChildNode(new FolderNode(folder));
        }

        private void AddCalItem_Click(object sender, EventArgs e)
        {
            // AddWorkUnit returns null when the dialog is cancelled or no type was chosen, and
            // then nothing is added.
            MyTreeNodeBase childNode = AddWorkUnit();
            if (childNode != null)
            {
                base.AddChildNode(childNode);
            }
        }

        public override MyTreeNodeBase AddWorkUnit()
        {
            using (FormGJZJWorkGroup form = new FormGJZJWorkGroup())
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.WorkUnitType != null)
                    {
                        // The type chosen in the dialog is created through its parameterless
                        // constructor, and the name typed in the dialog becomes the unit's Name.
                        WorkUnit workUnit = System.Activator.CreateInstance(form.WorkUnitType) as WorkUnit;
                        workUnit.Name = form.WorkProjectName;

                        if (workUnit is GJZJ_GJZJ)
                        {
                            return new GJZJ_GJZJNode(workUnit as GJZJ_GJZJ);
                        }
                        else if (workUnit is GJZJ_GJGQDWDX)
                        {
                            return new GJZJ_GJGQDWDXNode(workUnit as GJZJ_GJGQDWDX);
                        }
                        else
                        {
                            // Any type other than the first two is wrapped as a GJZJ_GJGLJ node.
                            return new GJZJ_GJGLJNode(workUnit as GJZJ_GJGLJ);
                        }
                    }
                }
            }
            return null;
        }

        public override Type EditorType
        {
            get { return base.EditorType; }
        }


        /// <summary>
        /// Image-list positions for the node's icon: 1 when not selected, and 2 when selected
        /// (below).
        /// </summary>
        protected override int TheImageIndex
        {
            get { return 1; }
        }

        protected override int TheSelectedImageIndex
        {
            get { return 2; }
        }
    }
}
