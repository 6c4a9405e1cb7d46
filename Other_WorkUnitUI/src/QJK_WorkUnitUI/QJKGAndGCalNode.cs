using Other_WorkUnit.QJK_WorkUnit;

namespace Other_WorkUnitUI.QJK_WorkUnitUI
{
    /// <summary>
    /// Tree node of a QJKGAndGCal unit (开挖深沟计算); its editor is the base editor over the unit's
    /// parameter definitions.
    /// </summary>
    public class QJKGAndGCalNode : UIBase.WorkUnitNode
    {
        public QJKGAndGCalNode(QJKGAndGCal obj)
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
