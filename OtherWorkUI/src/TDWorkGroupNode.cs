using System.Windows.Forms;
using UIBase;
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

        /// <summary>
        /// GroupNode's menu without 增加计算方案.
        /// </summary>
        public override ContextMenu ContextMenu
        {
            get
            {
                ContextMenu contextMenu = base.ContextMenu;
                contextMenu.MenuItems.RemoveAt(0);
                return contextMenu;
            }
            set
            {
                base.ContextMenu = value;
            }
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
