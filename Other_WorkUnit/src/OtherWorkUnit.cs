using System.Collections.Generic;
using ProjectSetting;

namespace Other_WorkUnit
{
	/// <summary>
	/// A work unit whose parameter definitions are read once per
	/// XmlTag from &lt;XmlTag&gt;.xml inside &lt;XmlTag&gt;Books.jydcalbook and shared by its instances.
	/// </summary>
	public abstract class OtherWorkUnit : WorkUnit
	{
		private static Dictionary<string,ParametersDefineDataSet> _dsParaDefines = new Dictionary<string,ParametersDefineDataSet>();

		public override ParametersDefineDataSet ParametersDefines
		{
			get
			{
				ParametersDefineDataSet ds;
				if(!_dsParaDefines.TryGetValue(this.XmlTag,out ds))
				{
					ds = new ParametersDefineDataSet();
					this.ReadParameterDefine(ds);
					_dsParaDefines[this.XmlTag] = ds;
				}
				return ds;
			}
			set
			{
				this.ParametersDefines.Merge(value);
			}
		}
	}
}
