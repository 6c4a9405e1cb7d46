/*
 * Puts a QJKWorkGroup in the project tree and turns its children into nodes. CreateChildNode maps
 * QJKGAndGCal items to their own node type. AddWorkUnit asks for a unit type and name through
 * FormQJKWorkGroup, creates that unit by reflection and returns its node. It returns null when the
 * dialog is cancelled or no type is picked.
 */
using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using OtherWork;
using Other_WorkUnit.QJK_WorkUnit;
using Other_WorkUnitUI.QJK_WorkUnitUI;

namespace OtherWorkUI
{
    /// <summary>
    /// Group node (its menu from GroupNode): adds calculation schemes through FormQJKWorkGroup, folders, rename and delete.
    /// </summary>
    public class QJKWorkGroupNode : GroupNode
    {
        /// <summary>
        /// Without an argument, the node wraps a newly created group.
        /// </summary>
        public QJKWorkGroupNode()
            : base(new QJKWorkGroup())
        {
        }

        public QJKWorkGroupNode(QJKWorkGroup obj)
            : base(obj)
        {
        }

        public override MyTreeNodeBase CreateChildNode(MyObject child)
        {
            if (child is QJKGAndGCal)
            {
                return new QJKGAndGCalNode(child as QJKGAndGCal);
            }

            // Folders are left to the base node.
            return base.CreateChildNode(child);
        }

        public override MyTreeNodeBase AddWorkUnit()
        {
            FormQJKWorkGroup form = new FormQJKWorkGroup();
            if (form.ShowDialog() == DialogResult.OK && form.WorkUnitType != null)
            {
                // The as cast leaves workUnit null for a type not derived from QJKGAndGCal, so the
                // form must offer only such types.
                QJKGAndGCal workUnit = System.Activator.CreateInstance(form.WorkUnitType) as QJKGAndGCal;
                workUnit.Name = form.WorkProjectName;
                return new QJKGAndGCalNode(workUnit);
            }
            return null;
        }
    }
}
