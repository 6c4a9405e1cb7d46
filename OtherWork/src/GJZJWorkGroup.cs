using Other_WorkUnit.GJZJ_WorkUnit;

namespace OtherWork
{
    /// <summary>
    /// Group that rebuilds rebar check items from their saved tags.
    /// </summary>
    public class GJZJWorkGroup : ProjectSetting.Group
    {
        public const string Tag = "GJZJWorkGroup";
        
        public GJZJWorkGroup()
        {

        }

        /// <summary>
        /// Adding a new rebar item type needs a case here with its exact saved tag, or it will not
        /// load.
        /// </summary>
        public override ProjectSetting.MyObject CreateChildByTag(string tag, string version)
        {

            switch (tag)
            {
                case "GJZJ_GJZJ":
                    GJZJ_GJZJ member1 = new GJZJ_GJZJ();
                    return member1;

                case "GJZJ_GJGQDWDX":
                    GJZJ_GJGQDWDX member2 = new GJZJ_GJGQDWDX();
                    return member2;

                case "GJZJ_GJGLJ":
                    GJZJ_GJGLJ member3 = new GJZJ_GJGLJ();
                    return member3;

                // Any other tag is left to the base handling.
                default:
                    return base.CreateChildByTag(tag, version);
            }
        }

        public override string XmlTag => Tag;
    }
}
