using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using OtherWork;

namespace OtherWorkUI
{
    /// <summary>
    /// Group node: no unit type of this group exists, so it adds folders only; rename and delete.
    /// </summary>
    public class TDWorkGroupNode : GroupNode
    {
        public TDWorkGroupNode()
            : base(new TDWorkGroup())
        {
        }

        public TDWorkGroupNode(TDWorkGroup obj)
            : base(obj)
        {
        }

        public override ContextMenu ContextMenu
        {
            get
            {
                ContextMenu contextMenu = new ContextMenu();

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
