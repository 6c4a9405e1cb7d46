/*
 * Creates child objects for a ProjectSetting.Group subclass by matching a tag string against ten
 * known unit tags. Each match returns a new instance. The version argument is not read for these
 * tags and only reaches the base class when no case matches.
 */
using Other_WorkUnit.HNT_WorkUnit;

namespace OtherWork
{
    public class HNTWorkGroup : ProjectSetting.Group
    {
        public const string Tag = "HNTWorkGroup";
        
        public HNTWorkGroup()
        {

        }     

        /// <summary>
        /// Matching is exact and case-sensitive, because a switch on strings compares them
        /// ordinally, so a tag that differs only in case falls through to the base.
        /// </summary>
        public override ProjectSetting.MyObject CreateChildByTag(string tag, string version)
        {
            switch (tag)
            {
                case "HNT_ZYSLFKZ":
                    return new HNT_ZYSLFKZ();

                case "HNT_JZQLFKZ":
                    return new HNT_JZQLFKZ();

                case "HNT_LFKZCS":
                    return new HNT_LFKZCS();

                case "HNT_WDKZJS":
                    return new HNT_WDKZJS();

                case "HNT_JZHLFKZ":
                    return new HNT_JZHLFKZ();

                case "HNT_SSFJS":
                    return new HNT_SSFJS();

                case "HNT_JGWYZJS":
                    return new HNT_JGWYZJS();

                case "HNT_TLLJS":
                    return new HNT_TLLJS();

                case "HNT_XJSGJS":
                    return new HNT_XJSGJS();

                case "HNT_PHBJS":
                    return new HNT_PHBJS();

                default:
                    return base.CreateChildByTag(tag, version);
            }
        }

        public override string XmlTag => Tag;
    }
}
