/*
 * Describes one piece of electrical equipment for the load calculation, keeping its inputs as text
 * alongside two derived values. Tg is the tangent of the angle whose cosine is MaCos, and SumPower
 * is P1 times Count. The ten-argument constructor computes both at once, while the parameterless
 * one leaves Tg empty and SumPower 0. After construction only CalSumPower refreshes SumPower and
 * nothing refreshes Tg, so changing P1, Count or MaCos through their setters leaves the derived
 * values stale.
 */
using System;

namespace GalvaNix.UseElec
{
    [Serializable()]
    public class UseElecEquipments
    {
        private string _name = string.Empty;
        private string _mtype = string.Empty;
        private string _k = string.Empty;
        private string _maCos = string.Empty;
        private string _tg = string.Empty;
        private string _p1 = string.Empty;
        private string _mp = string.Empty;
        private string _shj = string.Empty;
        private string _selSwitch = string.Empty;
        private int _count = 1;
        /// <summary>
        /// Defaults to "1", so an item built without arguments falls into group one.
        /// </summary>
        private string _groudId = "1";
        private double _sumPower = 0;
        public UseElecEquipments(string name, string type, string k, string maCos, string p1, string mp, string shj, string selSwitch,int count,string groupID)
        {
            _name = name;
            _mtype = type;
            _k = k;
            _maCos = maCos;
            _mp = mp;
            _shj = shj;
            _selSwitch = selSwitch;
            _count = count;
            _groudId = groupID;
            _p1 = p1;
            // Parses maCos with the current culture and computes tan(acos(cos)) rounded to two
            // places, e.g. "0.8" gives acos 0.6435 and tan 0.75, stored as "0.75"; text that is
            // not a number throws FormatException, and a value outside -1..1 makes Acos return
            // NaN, so Tg becomes "NaN".
            _tg = Convert.ToString(Math.Round(Math.Tan(Math.Acos(Convert.ToDouble(maCos))), 2));
            // e.g. P1 "7.5" with count 3 gives 22.5; the product is rounded to two places here.
            _sumPower = Math.Round(Convert.ToDouble(_p1) * count, 2);
        }
        #region 构造
        public UseElecEquipments () {}
        #endregion
        #region 属性
        /// <summary>
        /// 栋号
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Mtype
        {
            get { return _mtype; }
            set { _mtype = value; }
        }
        /// <summary>
        /// 需要系数
        /// </summary>
        public string K
        {
            get { return _k; }
            set { _k = value; }
        }
        /// <summary>
        /// 额定功率因数
        /// </summary>
        public string MaCos
        {
            get { return _maCos; }
            set { _maCos = value; }

        }
        /// <summary>
        /// 无功系数
        /// </summary>
        public string Tg
        {
            get { return _tg; }
            set { _tg = value; }
        }
        /// <summary>
        /// 额定功率 标准
        /// </summary>
        public string P1
        {
            get { return _p1; }
            set { _p1 = value; }
        }
        /// <summary>
        /// 额定电流
        /// </summary>
        public string Mp
        {
            get { return _mp; }
            set { _mp = value; }
        }
        /// <summary>
        /// 额定功率 剪切
        /// </summary>
        public string Shj
        {
            get { return _shj; }
            set { _shj = value; }
        }
        /// <summary>
        /// 开关型号
        /// </summary>
        public string SelSwitch
        {
            get { return _selSwitch; }
            set { _selSwitch = value; }
        }
        /// <summary>
        /// 设备分组id
        /// </summary>
        public string GroupID
        {
            get { return _groudId; }
            set { _groudId = value; }
        }
        /// <summary>
        /// 设备分组数量
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }
        public double SumPower
        {
            get { return _sumPower; }
            set { _sumPower = value; }
        }

        public void CalSumPower()
        {
            try
            {
                // An empty P1 skips the update and keeps whatever SumPower already holds; unlike
                // the constructor, this path stores the product unrounded.
                if (P1 != string.Empty)
                {
                    double p1 = Convert.ToDouble(_p1);
                    _sumPower = p1 * _count;
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }
        #endregion
    }
}
