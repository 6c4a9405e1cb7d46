using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using JSJWork;

namespace AQSoftMain.JSJWorkUI
{
    /// <summary>
    /// Group node: adds calculation schemes through FormJSJWorkGroup, folders, rename and delete.
    /// </summary>
    public class JSJWorkGroupNode : GroupNode
    {
        public JSJWorkGroupNode()
            : base(new JSJWorkGroup())
        {
        }

        public JSJWorkGroupNode(JSJWorkGroup obj)
            : base(obj)
        {
        }

        public override MyTreeNodeBase CreateChildNode(MyObject child)
        {
            if (child is JSJ_XTXG)
            {
                return new JSJ_XTXGNode(child as JSJ_XTXG);
            }

            // Folders are left to the base node.
            return base.CreateChildNode(child);
        }

        public override ContextMenu ContextMenu
        {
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
            MyTreeNodeBase childNode = AddWorkUnit();
            if (childNode != null)
            {
                base.AddChildNode(childNode);
            }
        }

        public override MyTreeNodeBase AddWorkUnit()
        {
            FormJSJWorkGroup form = new FormJSJWorkGroup();
            if (form.ShowDialog() == DialogResult.OK && form.WorkUnitType != null)
            {
                JSJ_XTXG workUnit = System.Activator.CreateInstance(form.WorkUnitType) as JSJ_XTXG;
                workUnit.Name = form.WorkProjectName;
                return new JSJ_XTXGNode(workUnit);
            }
            return null;
        }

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
