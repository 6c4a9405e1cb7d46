using ProjectSetting;
using RalteZo;

namespace AlvoNex
{
    public class AlvoNexGroup : Group
    {
        /// <summary>
        /// XmlTag returns this constant, so changing it changes the tag this group reports.
        /// </summary>
        public const string Tag = "ZENTARAWaterAndElecGroup";

		public AlvoNexGroup() : base(){}

		//创建细的子对象
		public override MyObject CreateChildByTag(string tag, string version)
		{
			// Only two tags build local child types; any other tag, along with its version, goes
			// to the base factory.
			switch (tag)
			{
                case "WaterAndElec_Elec":
					return new WaterAndElecType_Elec();
				case "WaterAndElec_Water":
					return new WaterAndElecType_Water();
				default:
					return base.CreateChildByTag(tag, version);
			}
		}

		public override string XmlTag
		{
			get
			{
				return Tag;
			}
		}
    }
}
