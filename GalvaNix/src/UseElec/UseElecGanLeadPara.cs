/*
 * A serializable container for trunk-line inputs: a parameter text and a power-factor text, both
 * empty by default. It has no logic and no line length.
 */
using System;

namespace GalvaNix.UseElec
{
    [Serializable]
    public class UseElecGanLeadPara//干线参数
    {
        /// <summary>
        /// 需要的系数及计算容量
        /// 1--导线截面系数；
        /// 2--导线电阻系数；
        /// 3--需要系数(kw)；
        /// 4--计算容量（kw）
        /// </summary>
        public string NeedParameter
        {
            get { return _needParameter; }
            set { _needParameter = value; }
        }

        /// <summary>
        /// 功率因素
        /// </summary>
        public string PowerFactor
        {
            get { return _powerFactor; }
            set { _powerFactor = value; }
        }
        
        private string _needParameter = string.Empty;
        private string _powerFactor = string.Empty;
        public UseElecGanLeadPara()
        { }
    }
}
