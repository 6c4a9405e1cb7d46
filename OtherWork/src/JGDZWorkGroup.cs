/*
 * Chooses a new child object by its tag string for a ProjectSetting.Group subclass and covers
 * eight unit tags. Each call returns a fresh instance, so two calls with the same tag give
 * separate objects.
 */
using Other_WorkUnit.JGDZ_WordUnit;

namespace OtherWork
{
    /// <summary>
    /// Group that rebuilds structural lifting (结构吊装) check items from their saved tags.
    /// </summary>
    public class JGDZWorkGroup : ProjectSetting.Group
    {
        public const string Tag = "JGDZWorkGroup";
        
        public JGDZWorkGroup()
        {

        }

        public override ProjectSetting.MyObject CreateChildByTag(string tag, string version)
        {
            switch (tag)
            {
                case "JGDZ_DSJS":
                    return new JGDZ_DSJS();

                case "JGDZ_DZGJJS":
                    return new JGDZ_DZGJJS();

                case "JGDZ_HCYHCZJS":
                    return new JGDZ_HCYHCZJS();

                case "JGDZ_JYJJS":
                    return new JGDZ_JYJJS();

                case "JGDZ_MD":
                    return new JGDZ_MD();

                case "JGDZ_JJLDXLPT":
                    return new JGDZ_JJLDXLPT();

                case "JGDZ_GGSJJ":
                    return new JGDZ_GGSJJ();

                case "JGDZ_JJFHP":
                    return new JGDZ_JJFHP();

                // Unknown tags, including a null tag (a switch sends null to default), arrive here
                // with the version, and the base implementation decides what to return.
                default:
                    return base.CreateChildByTag(tag, version);
            }
        }

        /// <summary>
        /// Exposes Tag, so the group's XML tag string is the same constant that callers can
        /// reference.
        /// </summary>
        public override string XmlTag => Tag;
    }
}
