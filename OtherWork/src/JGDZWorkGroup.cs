using Other_WorkUnit.JGDZ_WordUnit;

namespace OtherWork
{
    /// <summary>
    /// Group that rebuilds seismic structure check items from their saved tags.
    /// </summary>
    public class JGDZWorkGroup : ProjectSetting.Group
    {
        /// <summary>
        /// Written as the XML tag; changing it breaks loading of files that already use it.
        /// </summary>
        public const string Tag = "JGDZWorkGroup";
        
        public JGDZWorkGroup()
        {

        }

        /// <summary>
        /// Only the tag picks the item type here; the version is only passed on to the base
        /// handling.
        /// </summary>
        public override ProjectSetting.MyObject CreateChildByTag(string tag, string version)
        {
            switch (tag)
            {
                case "JGDZ_DSJS":
                    JGDZ_DSJS member1 = new JGDZ_DSJS();
                    return member1;

                case "JGDZ_DZGJJS":
                    JGDZ_DZGJJS member2 = new JGDZ_DZGJJS();
                    return member2;

                case "JGDZ_HCYHCZJS":
                    JGDZ_HCYHCZJS member3 = new JGDZ_HCYHCZJS();
                    return member3;

                case "JGDZ_JYJJS":
                    JGDZ_JYJJS member4 = new JGDZ_JYJJS();
                    return member4;

                case "JGDZ_MD":
                    JGDZ_MD member5 = new JGDZ_MD();
                    return member5;

                case "JGDZ_JJLDXLPT":
                    JGDZ_JJLDXLPT member6 = new JGDZ_JJLDXLPT();
                    return member6;

                case "JGDZ_GGSJJ":
                    JGDZ_GGSJJ member7 = new JGDZ_GGSJJ();
                    return member7;

                case "JGDZ_JJFHP":
                    JGDZ_JJFHP member8 = new JGDZ_JJFHP();
                    return member8;

                // Tags not listed here, such as ones from other groups, go to the base handling.
                default:
                    return base.CreateChildByTag(tag, version);
            }
        }

        public override string XmlTag => Tag;
    }
}
