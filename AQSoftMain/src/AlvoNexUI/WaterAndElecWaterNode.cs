/*
 * Tree node for a construction-water scheme (WaterAndElecType_Water). It hands the scheme to
 * WorkUnitNode and shows image 1 normally and image 2 when selected.
 */
using UIBase;
using RalteZo;

namespace AQSoftMain.AlvoNexUI
{
    /// <summary>
    /// 施工用水方案节点：编辑器是显示参数定义的 WorkUnitEditor
    /// </summary>
    public class WaterAndElecWaterNode : WorkUnitNode
    {
        public WaterAndElecWaterNode(WaterAndElecType_Water water)
            : base(water)
        {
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
