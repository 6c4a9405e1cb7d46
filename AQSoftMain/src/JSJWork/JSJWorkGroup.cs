/*
 * Project-group model for scaffold work. It creates a JSJ_XTXG when a stored child tag matches
 * that unit's tag, hands other tags such as folders to Group, and saves itself under JSJWorkGroup.
 */
using ProjectSetting;

namespace JSJWork
{
    /// <summary>
    /// 脚手架工程: holds the cantilever scaffold units JSJ_XTXG and folders.
    /// </summary>
    public class JSJWorkGroup : Group
    {
        public const string Tag = "JSJWorkGroup";

        public JSJWorkGroup()
        {
        }

        public override MyObject CreateChildByTag(string tag, string version)
        {
            if (tag == JSJ_XTXG.Tag)
            {
                return new JSJ_XTXG();
            }
            return base.CreateChildByTag(tag, version);
        }

        public override string XmlTag
        {
            get { return Tag; }
        }
    }
}
