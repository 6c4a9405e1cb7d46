using ProjectSetting;

namespace JSJWork
{
    /// <summary>
    /// 型钢悬挑脚手架 (悬挑型钢): calculated by JSJ_XTXG_Cal.dll (IxlaTec). Its definitions hold the
    /// two inputs whose names the calculator shows, "Pd" and "A".
    /// </summary>
    public class JSJ_XTXG : WorkUnit
    {
        public const string Tag = "JSJ_XTXG";

        private static ParametersDefineDataSet _dsParaDefines;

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

        /// <summary>
        /// Read once from entry JSJ_XTXG.xml of JSJ_XTXGBooks.jydcalbook and shared by all units.
        /// </summary>
        public override ParametersDefineDataSet ParametersDefines
        {
            get
            {
                if (_dsParaDefines != null) return _dsParaDefines;
                _dsParaDefines = new ParametersDefineDataSet();
                this.ReadParameterDefine(_dsParaDefines);
                return _dsParaDefines;
            }
            set
            {
                _dsParaDefines.Merge(value);
            }
        }
    }
}
