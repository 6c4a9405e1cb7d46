/*
 * Tree node for the water-and-electricity group: it turns loaded children into electricity or
 * water scheme nodes and lets the user add either kind from its context menu. Both add paths ask
 * for a name with FormInput.Ask and build a node that is not yet attached. The electricity path
 * overrides GroupNode.AddWorkUnit, while the water path has its own menu item and attaches the
 * node itself. Other children, such as folders, fall through to GroupNode.
 */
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

        /// <summary>
        /// GroupNode's menu, its 增加计算方案 named for electricity, with 增加用水方案 after it.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                ContextMenu contextMenu = base.ContextMenu;
                // Assumes the base menu's first item is its add-scheme entry and renames it; a
                // base menu with no items would throw here.
                contextMenu.MenuItems[0].Text = "增加用电计算方案";

                MenuItem addWaterItem = new MenuItem("增加用水方案");
                addWaterItem.Click += new EventHandler(AddWaterItem_Click);
                // Inserting at index 1 puts the water entry directly after the electricity entry,
                // ahead of the base menu's remaining items.
                contextMenu.MenuItems.Add(1, addWaterItem);

                return contextMenu;
            }
            set
            {
                base.ContextMenu = value;
            }
        }

        private void AddWaterItem_Click(object sender, EventArgs e)
        {
            MyTreeNodeBase node = AddWaterUnit();
            // A null node means the name prompt came back empty, so nothing is attached.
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
            // Same pattern as AddWorkUnit: a null or empty name returns null before any scheme
            // object is created, and the returned node is not yet in the tree.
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
