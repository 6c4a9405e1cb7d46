/*
 * Declares a work unit that adds nothing to OtherWorkUnit but its identity: the XML tag is the Tag
 * constant and the function type is JPWater.
 */
using ProjectSetting;

namespace JPWaterWork
{
    /// <summary>
    /// 井群降水水位降深: calculated by JPWater_SWJS_Cal.dll (JpWaterCalculator), calc book 沉降計算.
    /// </summary>
    public class JPWater_SWJS : Other_WorkUnit.OtherWorkUnit
    {
        public const string Tag = "JPWater_SWJS";

        public JPWater_SWJS()
        {
        }

        public override string XmlTag
        {
            get { return Tag; }
        }

        public override FunctionTypeEnum FunctionType
        {
            get { return FunctionTypeEnum.JPWater; }
        }
    }
}
