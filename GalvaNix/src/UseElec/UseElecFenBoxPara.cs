/*
 * A serializable container for branch-box inputs: a parameter text, a power-factor text and a line
 * length. It holds no logic, and the two text fields start empty.
 */
using System;

namespace GalvaNix.UseElec
{
    [Serializable]
    public class UseElecFenBoxPara//分线箱参数
    {
        /// <summary>
        /// 需要的系数及计算容量，1--导线截面系数；2--导线电阻系数；3--需要系数(kw)；4--计算容量（kw）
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

        /// <summary>
        /// 线路长度
        /// </summary>
        public double LineLength
        {
            get { return _lineLength; }
            set { _lineLength = value; }
        }

        private string _needParameter = string.Empty;
        private string _powerFactor = string.Empty;
        private double _lineLength = 0;

        public UseElecFenBoxPara()
        { }
    }
}
