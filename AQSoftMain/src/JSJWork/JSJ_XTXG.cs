using ProjectSetting;

namespace JSJWork
{
    /// <summary>
    /// 型钢悬挑脚手架 (悬挑型钢): calculated by JSJ_XTXG_Cal.dll (IxlaTec). Its definitions hold the
    /// two inputs whose names the calculator shows, "Pd" and "A".
    /// </summary>
    public class JSJ_XTXG : Other_WorkUnit.OtherWorkUnit
    {
        public const string Tag = "JSJ_XTXG";

        public JSJ_XTXG()
        {
        }

        public override string XmlTag
        {
            get { return Tag; }
        }

        public override FunctionTypeEnum FunctionType
        {
            get { return FunctionTypeEnum.JSJ; }
        }
    }
}
