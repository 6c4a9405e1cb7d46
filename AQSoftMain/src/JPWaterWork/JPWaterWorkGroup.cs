/*
 * Project-group model for drainage work. It creates a JPWater_SWJS when a stored child tag matches
 * that unit's tag, leaves other tags such as folders to Group, and saves itself under
 * JPWaterWorkGroup.
 */
using ProjectSetting;

namespace JPWaterWork
{
    /// <summary>
    /// 降排水: holds the drawdown units JPWater_SWJS and folders.
    /// </summary>
    public class JPWaterWorkGroup : Group
    {
        public const string Tag = "JPWaterWorkGroup";

        public JPWaterWorkGroup()
        {
        }

        public override MyObject CreateChildByTag(string tag, string version)
        {
            if (tag == JPWater_SWJS.Tag)
            {
                return new JPWater_SWJS();
            }
            return base.CreateChildByTag(tag, version);
        }

        public override string XmlTag
        {
            get { return Tag; }
        }
    }
}
