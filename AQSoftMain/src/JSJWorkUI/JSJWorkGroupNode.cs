using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using JSJWork;

namespace AQSoftMain.JSJWorkUI
{
    /// <summary>
    /// Group node (its menu from GroupNode): adds calculation schemes through FormJSJWorkGroup, folders, rename and delete.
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
    }
}
