/*
 * Acts as a group saved under the tag MBWorkGroup. It rebuilds an MBWork_BMBKJGG for any child
 * carrying that class's tag and leaves every other tag to the base Group.
 */
using Other_WorkUnit.MB_WorkUnit;

namespace OtherWork
{
    /// <summary>
    /// 模板工程: holds MBWork_BMBKJGG units and folders.
    /// </summary>
    public class MBWorkGroup : ProjectSetting.Group
    {
        public const string Tag = "MBWorkGroup";

        public MBWorkGroup()
        {
        }

        public override ProjectSetting.MyObject CreateChildByTag(string tag, string version)
        {
            if (tag == MBWork_BMBKJGG.Tag)
            {
                return new MBWork_BMBKJGG();
            }
            return base.CreateChildByTag(tag, version);
        }

        public override string XmlTag => Tag;
    }
}
