/*
 * Holds the project-wide settings for lead sizing: temperature, voltage, core and insulation
 * materials, and how trunk and branch lines are laid. The four-argument constructor stores the lay
 * labels as text and also maps each one to an EnumLayType. The parameterless constructor leaves
 * the strings empty and both lay types at KQMF. Neither constructor sets Voltage or Temperature,
 * so they stay 0 and empty until assigned.
 */
namespace GalvaNix.UseElec
{
    public class ProjectParameter
    {
        private string _temperature = string.Empty;
        private double _voltage = 0;
        private string _leadCoreMaterial = string.Empty;
        private string _dielectricMaterial = string.Empty;
        private string _ganLeadLay = string.Empty;
        private string _elecleadLay = string.Empty;
        /// <summary>
        /// Both lay types start as KQMF, and any unrecognized or null lay label leaves that value
        /// in place.
        /// </summary>
        private EnumLayType _ganlayType = EnumLayType.KQMF;
        private EnumLayType _eleclayType = EnumLayType.KQMF;
        #region 属性
        /// <summary>
        /// 室外温度
        /// </summary>
        public string Temperature 
        {
            get { return _temperature; }
            set { _temperature = value; }
        }
        /// <summary>
        /// 电压
        /// </summary>
        public double Voltage 
        {
            get { return _voltage; }
            set { _voltage = value; }
        }
        /// <summary>
        /// 导线芯级材料类型
        /// </summary>
        public string LeadCoreMaterial 
        {
            get { return _leadCoreMaterial; } 
            set{_leadCoreMaterial=value;}
        }
        /// <summary>
        /// 绝缘材料类型
        /// </summary>
        public string DielectricMaterial 
        {
            get { return _dielectricMaterial; }
            set { _dielectricMaterial = value; }
        }
        /// <summary>
        /// 干线线路铺设类型
        /// </summary>
        public string GanLeadLay 
        {
            get { return _ganLeadLay; }
            // Assigning a label here does not re-map GanlayType; only the four-argument
            // constructor keeps the text and the enum in step, so set GanlayType as well when
            // changing the label.
            set { _ganLeadLay = value; }
        }
        /// <summary>
        /// 分支线路铺设类型
        /// </summary>
        public string ElecleadLay 
        {
            get { return _elecleadLay; }
            set { _elecleadLay = value; }
        }
        /// <summary>
        /// 干线线路铺设类型（真）
        /// </summary>
        public EnumLayType GanlayType 
        {
            get { return _ganlayType; }
            set { _ganlayType = value; }
        }
        /// <summary>
        /// 分支线路铺设类型（真）
        /// </summary>
        public EnumLayType EleclayType 
        {
            get { return _eleclayType; } 
            set{ _eleclayType=value;} 
        }
        #endregion
        #region 构造
        public ProjectParameter (){}
        public ProjectParameter(string leadCoreMaterial,string jyMaterial,string ganLeadLay,string eleLeadLay)
        {
            _leadCoreMaterial = leadCoreMaterial;
            _dielectricMaterial = jyMaterial;
            _elecleadLay = eleLeadLay;
            _ganLeadLay = ganLeadLay;
            // Matching is exact and case-sensitive on the three Chinese labels; any other text,
            // for example a label with a trailing space, falls to default and keeps the KQMF
            // initial value.
            switch (_ganLeadLay)
            {
                case "穿焊接钢管":
                    _ganlayType = EnumLayType.CHJGG;
                    break;
                case "穿硬塑料管":
                    _ganlayType = EnumLayType.CYSUG;
                    break;
                case "空气明敷":
                    _ganlayType = EnumLayType.KQMF;
                    break;
                default :
                    break;
            }
            // The same mapping is applied independently to the branch-line label, so trunk and
            // branch lines may end up with different lay types.
            switch (_elecleadLay)
            {
                case "穿焊接钢管":
                    _eleclayType = EnumLayType.CHJGG;
                    break;
                case "穿硬塑料管":
                    _eleclayType = EnumLayType.CYSUG;
                    break;
                case "空气明敷":
                    _eleclayType = EnumLayType.KQMF;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
