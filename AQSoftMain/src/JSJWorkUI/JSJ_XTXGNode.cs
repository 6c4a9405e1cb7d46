using JSJWork;

namespace AQSoftMain.JSJWorkUI
{
    /// <summary>
    /// Tree node of a JSJ_XTXG unit (型钢悬挑脚手架); its editor is the base editor over the unit's
    /// parameter definitions.
    /// </summary>
    public class JSJ_XTXGNode : UIBase.WorkUnitNode
    {
        public JSJ_XTXGNode(JSJ_XTXG obj)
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
