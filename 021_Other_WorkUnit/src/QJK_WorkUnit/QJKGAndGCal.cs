using ProjectSetting;

namespace Other_WorkUnit.QJK_WorkUnit
{
	/// <summary>
	/// 浅基坑工程 unit: calculated by QJKGAndGCal_Cal.dll (TrenchSupportCalc).
	/// </summary>
	public class QJKGAndGCal : WorkUnit
	{
		public const string Tag = "QJKGAndGCal";

		private static ParametersDefineDataSet _dsParaDefines;

		public QJKGAndGCal()
		{
		}

		public override string XmlTag
		{
			get { return Tag; }
		}

		public override FunctionTypeEnum FunctionType
		{
			get { return FunctionTypeEnum.QJK; }
		}

		/// <summary>
		/// Read once from entry QJKGAndGCal.xml of QJKGAndGCalBooks.jydcalbook and shared by all units.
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
