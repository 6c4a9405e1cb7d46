using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using AlvoNex;
using RalteZo;
using TorviNia;

namespace AQSoftMain.AlvoNexUI
{
    /// <summary>
    /// 用水用电组节点：增加施工用电和施工用水方案、文件夹
    /// </summary>
    public class WaterAndElecWorkGroupNode : GroupNode
    {
        public WaterAndElecWorkGroupNode(AlvoNexGroup obj)
            : base(obj)
        {
        }

        public override MyTreeNodeBase CreateChildNode(MyObject child)
        {
            if (child is WaterAndElecType_Elec)
            {
                return new WaterAndElecUI_ElecNode(child as WaterAndElecType_Elec);
            }
            else if (child is WaterAndElecType_Water)
            {
                return new WaterAndElecWaterNode(child as WaterAndElecType_Water);
            }
            return base.CreateChildNode(child);
        }

        public override ContextMenu ContextMenu
        {
            get
            {
                ContextMenu contextMenu = new ContextMenu();

                MenuItem addElecItem = new MenuItem("增加用电计算方案");
                addElecItem.Click += new EventHandler(AddElecItem_Click);
                contextMenu.MenuItems.Add(addElecItem);

                MenuItem addWaterItem = new MenuItem("增加用水方案");
                addWaterItem.Click += new EventHandler(AddWaterItem_Click);
                contextMenu.MenuItems.Add(addWaterItem);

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

        private void AddElecItem_Click(object sender, EventArgs e)
        {
            AddUnitNode(AddWorkUnit());
        }

        private void AddWaterItem_Click(object sender, EventArgs e)
        {
            AddUnitNode(AddWaterUnit());
        }

        private void AddFolderItem_Click(object sender, EventArgs e)
        {
            Folder folder = new Folder();
            folder.Name = "新建文件夹";
            base.AddChildNode(new FolderNode(folder));
        }

        private void AddUnitNode(MyTreeNodeBase node)
        {
            if (node != null)
            {
                base.AddChildNode(node);
            }
        }

        /// <summary>
        /// 增加施工用电方案；名称输入框取消时返回null
        /// </summary>
        public override MyTreeNodeBase AddWorkUnit()
        {
            string name = FormInput.Ask("增加用电计算方案", "方案名称:", "施工用电");
            if (string.IsNullOrEmpty(name))
                return null;
            WaterAndElecType_Elec elec = new WaterAndElecType_Elec();
            elec.Name = name;
            return new WaterAndElecUI_ElecNode(elec);
        }

        /// <summary>
        /// 增加施工用水方案；名称输入框取消时返回null
        /// </summary>
        public MyTreeNodeBase AddWaterUnit()
        {
            string name = FormInput.Ask("增加用水方案", "方案名称:", "施工用水");
            if (string.IsNullOrEmpty(name))
                return null;
            WaterAndElecType_Water water = new WaterAndElecType_Water();
            water.Name = name;
            return new WaterAndElecWaterNode(water);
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
