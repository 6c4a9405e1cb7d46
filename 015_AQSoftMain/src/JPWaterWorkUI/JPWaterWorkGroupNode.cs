using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using JPWaterWork;

namespace AQSoftMain.JPWaterWorkUI
{
    /// <summary>
    /// Group node: adds calculation schemes through FormJPWaterWorkGroup, folders, rename and delete.
    /// </summary>
    public class JPWaterWorkGroupNode : GroupNode
    {
        public JPWaterWorkGroupNode()
            : base(new JPWaterWorkGroup())
        {
        }

        public JPWaterWorkGroupNode(JPWaterWorkGroup obj)
            : base(obj)
        {
        }

        public override MyTreeNodeBase CreateChildNode(MyObject child)
        {
            if (child is JPWater_SWJS)
            {
                return new JPWater_SWJSNode(child as JPWater_SWJS);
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
            FormJPWaterWorkGroup form = new FormJPWaterWorkGroup();
            if (form.ShowDialog() == DialogResult.OK && form.WorkUnitType != null)
            {
                JPWater_SWJS workUnit = System.Activator.CreateInstance(form.WorkUnitType) as JPWater_SWJS;
                workUnit.Name = form.WorkProjectName;
                return new JPWater_SWJSNode(workUnit);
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
