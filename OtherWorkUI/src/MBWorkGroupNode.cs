/*
 * Puts an MBWorkGroup in the project tree and turns its children into nodes. CreateChildNode maps
 * MBWork_BMBKJGG items to their own node type. AddWorkUnit asks for a unit type and name through
 * FormMBWorkGroup, creates that unit by reflection and returns its node. It returns null when the
 * dialog is cancelled or no type is picked.
 */
using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using OtherWork;
using Other_WorkUnit.MB_WorkUnit;
using Other_WorkUnitUI.MB_WorkUnitUI;

namespace OtherWorkUI
{
    /// <summary>
    /// Group node (its menu from GroupNode): adds calculation schemes through FormMBWorkGroup, folders, rename and delete.
    /// </summary>
    public class MBWorkGroupNode : GroupNode
    {
        /// <summary>
        /// Without an argument, the node wraps a newly created group.
        /// </summary>
        public MBWorkGroupNode()
            : base(new MBWorkGroup())
        {
        }

        public MBWorkGroupNode(MBWorkGroup obj)
            : base(obj)
        {
        }

        public override MyTreeNodeBase CreateChildNode(MyObject child)
        {
            if (child is MBWork_BMBKJGG)
            {
                return new MBWork_BMBKJGGNode(child as MBWork_BMBKJGG);
            }

            // Folders are left to the base node.
            return base.CreateChildNode(child);
        }

        public override MyTreeNodeBase AddWorkUnit()
        {
            FormMBWorkGroup form = new FormMBWorkGroup();
            if (form.ShowDialog() == DialogResult.OK && form.WorkUnitType != null)
            {
                // The as cast leaves workUnit null for a type not derived from MBWork_BMBKJGG, so
                // the form must offer only such types.
                MBWork_BMBKJGG workUnit = System.Activator.CreateInstance(form.WorkUnitType) as MBWork_BMBKJGG;
                workUnit.Name = form.WorkProjectName;
                return new MBWork_BMBKJGGNode(workUnit);
            }
            return null;
        }
    }
}
