using ProjectSetting;

namespace JPWaterWork
{
    /// <summary>
    /// 井群降水水位降深: calculated by JPWater_SWJS_Cal.dll (JpWaterCalculator), calc book 沉降計算.
    /// </summary>
    public class JPWater_SWJS : WorkUnit
    {
        public const string Tag = "JPWater_SWJS";

        private static ParametersDefineDataSet _dsParaDefines;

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

        /// <summary>
        /// Read once from entry JPWater_SWJS.xml of JPWater_SWJSBooks.jydcalbook and shared by all units.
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
