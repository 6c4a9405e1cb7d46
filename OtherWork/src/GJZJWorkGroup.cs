/*
 * Picks a new child object for a ProjectSetting.Group subclass by matching a tag string. Each of
 * three known tags yields a fresh instance, and any other tag goes to the base class along with
 * its version.
 */
using Other_WorkUnit.GJZJ_WorkUnit;

namespace OtherWork
{
    public class GJZJWorkGroup : ProjectSetting.Group
    {
        public const string Tag = "GJZJWorkGroup";
        
        public GJZJWorkGroup()
        {

        }

        public override ProjectSetting.MyObject CreateChildByTag(string tag, string version)
        {

            switch (tag)
            {
                case "GJZJ_GJZJ":
                    return new GJZJ_GJZJ();

                case "GJZJ_GJGQDWDX":
                    return new GJZJ_GJGQDWDX();

                case "GJZJ_GJGLJ":
                    return new GJZJ_GJGLJ();

                default:
                    return base.CreateChildByTag(tag, version);
            }
        }

        /// <summary>
        /// Returns the Tag constant, so the group's XML tag always matches the public constant.
        /// </summary>
        public override string XmlTag => Tag;
    }
}
