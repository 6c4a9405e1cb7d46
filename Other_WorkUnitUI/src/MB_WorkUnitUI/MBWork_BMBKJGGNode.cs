using Other_WorkUnit.MB_WorkUnit;

namespace Other_WorkUnitUI.MB_WorkUnitUI
{
    /// <summary>
    /// Tree node of a MBWork_BMBKJGG unit (模板工程); its editor is the base editor over the unit's
    /// parameter definitions.
    /// </summary>
    public class MBWork_BMBKJGGNode : UIBase.WorkUnitNode
    {
        public MBWork_BMBKJGGNode(MBWork_BMBKJGG obj)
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
