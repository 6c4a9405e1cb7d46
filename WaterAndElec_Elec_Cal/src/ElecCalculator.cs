/*
 * Hands the calculation to CalBaseClass, passing it one fixed workbook name through AddCalBook;
 * loading is left to the base class.
 */
using ProjectSetting;


namespace WaterAndElec_Elec_Cal
{
    internal class ElecCalculator : CalBaseClass
    {
        private string _reportTitle = string.Empty;

        public string ReportTitle {
            get { return _reportTitle; }
            set { _reportTitle = value; } }

        /// <summary>
        /// Passes every argument on unchanged, so loading behaves as in CalBaseClass.
        /// </summary>
        protected override bool DoLoadCalBook(string calBooName, string tag, int idx, ProjectSetting.ReportResult rptResult)
        {
            return base.DoLoadCalBook(calBooName, tag, idx, rptResult);
        }

        /// <summary>
        /// 供外部调用接口
        /// </summary>
        public override void DoCalculate(int docType)
        {
            // docType is not read; every call adds the same workbook name.
            AddCalBook("Elec_Report.xlsm");
        }
    }
}
