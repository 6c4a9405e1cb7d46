/*
 * Holds the cable settings for an electrical calculation: the core and insulation materials, the
 * laying text for the trunk line and the branch line, the design ambient temperature and the
 * voltage. The constructor turns each laying text into an EnumLayType so later code can branch on
 * the enum instead of the text. EnumNodeType lists the node kinds of the distribution tree, from
 * equipment up to the main box.
 */
namespace GalvaNix.UseElec
{
    class UseElecBase
    {
        /// <summary>
        /// Set from the trunk laying text in the constructor; assigning GanLeadLay later does not
        /// update this value.
        /// </summary>
        public EnumLayType GanlayType
        {
            get { return _ganlayType; }
            set { _ganlayType = value; }
        }

        /// <summary>
        /// Set from the branch laying text in the constructor; assigning ElecleadLay later leaves
        /// it unchanged.
        /// </summary>
        public EnumLayType EleclayType
        {
            get { return _eleclayType; }
            set { _eleclayType = value; }
        }

        /// <summary>
        /// 设计最高环境温度
        /// </summary>
        public string Temperature
        {
            get { return _temperature; }
            set { _temperature = value; }
        }

        /// <summary>
        /// 工作电压
        /// </summary>
        public double Voltage
        {
            get { return _voltage; }
            set { _voltage = value; }
        }

        public string LeadCoreMaterial
        {
            get { return _leadCoreMaterial; }
            set { _leadCoreMaterial = value; }
        }

        //绝缘材料
        public string DielectricMaterial
        {
            get { return _dielectricMaterial; }
            set { _dielectricMaterial = value; }
        }

        /// <summary>
        /// 敷设方式-干线
        /// </summary>
        public string GanLeadLay
        {
            get { return _ganLeadLay; }
            set { _ganLeadLay = value; }
        }

        /// <summary>
        /// 敷设方式-支线
        /// </summary>
        public string ElecleadLay
        {
            get { return _elecleadLay; }
            set { _elecleadLay = value; }
        }

        private string _temperature = string.Empty;
        private double _voltage = 0;
        
        private string _leadCoreMaterial = string.Empty;//导线材料
        private string _dielectricMaterial = string.Empty;//绝缘材料

        private string _ganLeadLay = string.Empty;//导线敷设方式（干线）
        private string _elecleadLay = string.Empty;//导线敷设方式（支线）

        /// <summary>
        /// KQMF is the fallback when the laying text matches none of the three cases.
        /// </summary>
        private EnumLayType _ganlayType = EnumLayType.KQMF;
        private EnumLayType _eleclayType = EnumLayType.KQMF;

        /// <summary>
        /// jyMaterial is stored as the dielectric (insulation) material.
        /// </summary>
        public UseElecBase(string leadCoreMaterial, string jyMaterial,
            string ganLeadLay, string eleLeadLay)
        {
            _leadCoreMaterial = leadCoreMaterial;
            _dielectricMaterial = jyMaterial;
            _elecleadLay = eleLeadLay;
            _ganLeadLay = ganLeadLay;


            // The match is exact: empty text, text with spaces or any other wording keeps the KQMF
            // default. "空气明敷" (open laying in air) maps to KQMF, "穿焊接钢管" (in welded steel pipe) to
            // CHJGG and "穿硬塑料管" (in rigid plastic pipe) to CYSUG.
            switch (_ganLeadLay)
            {
                case "空气明敷":
                    _ganlayType = EnumLayType.KQMF;
                    break;
                case "穿焊接钢管":
                    _ganlayType = EnumLayType.CHJGG;
                   break;
                case "穿硬塑料管":
                    _ganlayType = EnumLayType.CYSUG;
                   break;
                default:
                   break;

            }
            // Same mapping as for the trunk line, applied to the branch text.
            switch (_elecleadLay)
            {
                case "空气明敷":
                    _eleclayType = EnumLayType.KQMF;
                    break;
                case "穿焊接钢管":
                    _eleclayType = EnumLayType.CHJGG;
                    break;
                case "穿硬塑料管":
                    _eleclayType = EnumLayType.CYSUG;
                    break;
                default:
                    break;

            }
        }
    }

    /// <summary>
    /// The values are fixed explicitly, so numbers stored as 0 to 4 map back to these names.
    /// </summary>
    public enum EnumNodeType
    {
        /// <summary>
        /// 设备
        /// </summary>
        SBNode=0,

        /// <summary>
        /// 分线箱到设备
        /// </summary>
        FXTOSBNODE=1,

        /// <summary>
        /// 分线箱
        /// </summary>
        FXNODE=2,

        /// <summary>
        /// 干线
        /// </summary>
        GXNODE=3,

        /// <summary>
        /// 总线箱
        /// </summary>
        ZXNODE=4
    }

    /// <summary>
    /// Without explicit values the members take 0, 1 and 2 in this order.
    /// </summary>
    public enum EnumLayType
    {
        KQMF,
        CHJGG,
        CYSUG
    }
}
