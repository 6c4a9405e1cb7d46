/*
 * Holds the inputs for the construction water-use figure as seven doubles, each starting at 0; the
 * class only stores them and performs no calculation, validation or unit conversion.
 */
using System.Windows.Forms;
using ZENTARAWaterAndElecDataAccess;

namespace GalvaNix.UseWater
{
    class Cal_ProjectUseWater
    {
        /// <summary>
        /// _q1 and _Q1 differ only in case and back the separate properties q1 and Q1, so setting
        /// one leaves the other unchanged.
        /// </summary>
        private double _q1 = 0;
        private double _k1 = 0;
        private double _Q1 = 0;
        private double _n1 = 0;
        private double _t1 = 0;
        private double _b = 0;
        private double _k2 = 0;
        /// <summary>
        /// The constructor sets nothing, so a fresh instance reads 0 for every property.
        /// </summary>
        public Cal_ProjectUseWater()
        { }
        #region 获得计算出来的参数值
        /// <summary>
        /// 施工用水定额
        /// </summary>
        public double q1
        {
            get
            {
                return _q1;
            }
            set
            {
                _q1 = value;
            }
        }
        /// <summary>
        /// 用水时变化系数
        /// </summary>
        public double K1
        {
            get
            {
                return _k1;
            }
            set
            {
                _k1 = value;
            }
        }
        /// <summary>
        /// 平均日（工作班）用
        /// </summary>
        public double Q1
        {
            get
            {
                return _Q1;
            }
            set
            {
                _Q1 = value;
            }
        }
        /// <summary>
        /// 用水时间
        /// </summary>
        public double N1
        {
            get
            {
                return _n1;
            }
            set
            {
                _n1 = value;
            }
        }
        /// <summary>
        /// 每台班耗用量
        /// </summary>
        public double T1
        {
            get
            {
                return _t1;
            }
            set
            {
                _t1 = value;
            }
        }
        /// <summary>
        /// 每日台班
        /// </summary>
        public double B
        {
            get
            {
                return _b;
            }
            set
            {
                _b = value;
            }
        }
        /// <summary>
        /// 用水总时间变化系数
        /// </summary>
        public double K2
        {
            get
            {
                return _k2;
            }
            set
            {
                _k2 = value;
            }
        }
        #endregion
    }
}
