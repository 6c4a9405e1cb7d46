using JPWaterWork;

namespace AQSoftMain.JPWaterWorkUI
{
    /// <summary>
    /// Tree node of a JPWater_SWJS unit (井群降水计算); its editor is the base editor over the unit's
    /// parameter definitions.
    /// </summary>
    public class JPWater_SWJSNode : UIBase.WorkUnitNode
    {
        public JPWater_SWJSNode(JPWater_SWJS obj)
            : base(obj)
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
