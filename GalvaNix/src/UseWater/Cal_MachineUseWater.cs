/*
 * Holds the inputs for the machine water-use figure: five doubles that each start at 0 and are
 * read and written without checks or calculation.
 */
using System.Windows.Forms;
using ZENTARAWaterAndElecDataAccess;

namespace GalvaNix.UseWater
{
    class Cal_MachineUseWater
    {
        /// <summary>
        /// _q2 and _Q2 are separate fields backing q2 and Q2, told apart only by case, so assigning
        /// one never changes the other.
        /// </summary>
        private double _q2 = 0;
        private double _k1 = 0;
        private double _Q2 = 0;
        private double _n2 = 0;
        /// <summary>
        /// K3 is stored independently of K1; nothing here combines them.
        /// </summary>
        private double _k3 = 0;
        public Cal_MachineUseWater()
        { }
        #region 获得计算参数
        /// <summary>
        /// 生活用水定额
        /// </summary>
        public double q2
        {
            get
            {
                return _q2;
            }
            set
            {
                _q2 = value;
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
        /// 平均日（工作班）生活用
        /// </summary>
        public double Q2
        {
            get
            {
                return _Q2;
            }
            set
            {
                _Q2 = value;
            }
        }
        /// <summary>
        /// 用水时间
        /// </summary>
        public double N2
        {
            get
            {
                return _n2;
            }
            set
            {
                _n2 = value;
            }
        }
        /// <summary>
        /// 用水总时间变化系数
        /// </summary>
        public double K3
        {
            get
            {
                return _k3;
            }
            set
            {
                _k3 = value;
            }
        }
        #endregion
        
    }
}
