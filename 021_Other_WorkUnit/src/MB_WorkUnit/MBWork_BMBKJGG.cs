using ProjectSetting;

namespace Other_WorkUnit.MB_WorkUnit
{
	/// <summary>
	/// 模板工程 unit: calculated by MBWork_BMBKJGG_Cal.dll.
	/// </summary>
	public class MBWork_BMBKJGG : WorkUnit
	{
		public const string Tag = "MBWork_BMBKJGG";

		private static ParametersDefineDataSet _dsParaDefines;

		public MBWork_BMBKJGG()
		{
		}

		public override string XmlTag
		{
			get { return Tag; }
		}

		public override FunctionTypeEnum FunctionType
		{
			get { return FunctionTypeEnum.MB; }
		}

		/// <summary>
		/// Read once from entry MBWork_BMBKJGG.xml of MBWork_BMBKJGGBooks.jydcalbook and shared by all units.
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
