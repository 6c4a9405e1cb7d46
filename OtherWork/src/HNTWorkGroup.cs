using Other_WorkUnit.HNT_WorkUnit;

namespace OtherWork
{
    /// <summary>
    /// Group that rebuilds concrete check items from their saved tags when a project file is
    /// loaded.
    /// </summary>
    public class HNTWorkGroup : ProjectSetting.Group
    {
        /// <summary>
        /// Saved as this group's XML tag; renaming it would stop files saved with the old name from
        /// mapping back to this group.
        /// </summary>
        public const string Tag = "HNTWorkGroup";
        
        public HNTWorkGroup()
        {

        }     

        /// <summary>
        /// Each case string must match the tag the item writes when saved, or loading falls through
        /// to the base handling.
        /// </summary>
        public override ProjectSetting.MyObject CreateChildByTag(string tag, string version)
        {
            // Matching is ordinal and case-sensitive, so "hnt_ssfjs" would not match "HNT_SSFJS".
            switch (tag)
            {
                case "HNT_ZYSLFKZ":
                    HNT_ZYSLFKZ member1 = new HNT_ZYSLFKZ();
                    return member1;

                case "HNT_JZQLFKZ":
                    HNT_JZQLFKZ member2 = new HNT_JZQLFKZ();
                    return member2;

                case "HNT_LFKZCS":
                    HNT_LFKZCS member3 = new HNT_LFKZCS();
                    return member3;

                case "HNT_WDKZJS":
                    HNT_WDKZJS member4 = new HNT_WDKZJS();
                    return member4;

                case "HNT_JZHLFKZ":
                    HNT_JZHLFKZ member5 = new HNT_JZHLFKZ();
                    return member5;

                case "HNT_SSFJS":
                    HNT_SSFJS member6 = new HNT_SSFJS();
                    return member6;

                case "HNT_JGWYZJS":
                    HNT_JGWYZJS member7 = new HNT_JGWYZJS();
                    return member7;

                case "HNT_TLLJS":
                    HNT_TLLJS member8 = new HNT_TLLJS();
                    return member8;

                case "HNT_XJSGJS":
                    HNT_XJSGJS member9 = new HNT_XJSGJS();
                    return member9;

                case "HNT_PHBJS":
                    HNT_PHBJS member10 = new HNT_PHBJS();
                    return member10;

                // Unknown tags, including null, are left to the general group handling.
                default:
                    return base.CreateChildByTag(tag, version);
            }
        }

        public override string XmlTag => Tag;
    }
}
