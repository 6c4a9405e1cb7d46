/*
 * Shows an HNT_XJSGJS object as a tree node by passing it to the base node, and supplies fixed
 * image indices and the editor type for it.
 */
using System;
using Other_WorkUnit.HNT_WorkUnit;
using ProjectSetting;
namespace Other_WorkUnitUI.HNT_WorkUnitUI
{
    public class HNT_XJSGJSNode :UIBase.WorkUnitNode
    {
        public HNT_XJSGJSNode(HNT_XJSGJS obj)
            :base (obj)
        {
         
 
        }

        /// <summary>
        /// Index 1 is the image for the unselected node, and index 2 is the image for the selected
        /// one.
        /// </summary>
        protected override int TheImageIndex
        {
            get 
            {
                return 1;            
            }
        }

        protected override int TheSelectedImageIndex
        {
            get 
            {
                return 2;
            }
        }


        public override UIBase.MyTreeNodeBase CreateChildNode(ProjectSetting.MyObject child)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Only the type is returned, so this node never builds an editor instance itself.
        /// </summary>
        public override Type EditorType
        {
            get { return typeof(HNT_XJSGJSEditor); }
        }
    }
}
