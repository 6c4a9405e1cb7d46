/*
 * Acts as a group saved under the tag QJKWorkGroup. It rebuilds a QJKGAndGCal for any child
 * carrying that class's tag and leaves every other tag to the base Group.
 */
using Other_WorkUnit.QJK_WorkUnit;

namespace OtherWork
{
    /// <summary>
    /// 浅基坑工程: holds QJKGAndGCal units and folders.
    /// </summary>
    public class QJKWorkGroup : ProjectSetting.Group
    {
        public const string Tag = "QJKWorkGroup";

        public QJKWorkGroup()
        {
        }

        public override ProjectSetting.MyObject CreateChildByTag(string tag, string version)
        {
            if (tag == QJKGAndGCal.Tag)
            {
                return new QJKGAndGCal();
            }
            return base.CreateChildByTag(tag, version);
        }

        public override string XmlTag => Tag;
    }
}
