/*
 * Tree node for the drainage group: it maps JPWater_SWJS children to JPWater_SWJSNode and adds new
 * schemes through the FormJPWaterWorkGroup dialog.
 */
using System;
using System.Windows.Forms;
using UIBase;
using ProjectSetting;
using JPWaterWork;

namespace AQSoftMain.JPWaterWorkUI
{
    /// <summary>
    /// Group node (its menu from GroupNode): adds calculation schemes through FormJPWaterWorkGroup, folders, rename and delete.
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

        public override MyTreeNodeBase AddWorkUnit()
        {
            FormJPWaterWorkGroup form = new FormJPWaterWorkGroup();
            // A scheme is created only for an OK result with a chosen type; otherwise null is
            // returned and nothing is added.
            if (form.ShowDialog() == DialogResult.OK && form.WorkUnitType != null)
            {
                // WorkUnitType must be JPWater_SWJS or a subtype with a parameterless constructor;
                // for any other type the as-cast yields null and the Name assignment throws.
                JPWater_SWJS workUnit = System.Activator.CreateInstance(form.WorkUnitType) as JPWater_SWJS;
                workUnit.Name = form.WorkProjectName;
                return new JPWater_SWJSNode(workUnit);
            }
            return null;
        }
    }
}
