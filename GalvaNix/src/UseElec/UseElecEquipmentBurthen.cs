/*
 * Works out one piece of equipment's design load when it is constructed. The inputs are the demand
 * coefficient, the power factor and the rated power, and the results are read-only afterwards.
 * Each step uses the rounded result of the step before it: active load, then reactive load, then
 * apparent load, then current.
 */
using System;

namespace GalvaNix.UseElec
{
    class UseElecEquipmentBurthen
    {
        /// <summary>
        /// 设备名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 需要系数
        /// </summary>
        public double Kx
        {
            get { return _kx; }
        }

        /// <summary>
        /// 有功符合
        /// </summary>
        public double Pjs
        {
            get { return _pjs; }
        }

        /// <summary>
        /// 设备功率
        /// </summary>
        public double Power { get { return _power; } }

        /// <summary>
        /// 无功符合
        /// </summary>
        public double Qjs
        {
            get { return _qjs; }
        }

        /// <summary>
        /// 电流计算
        /// </summary>
        public double Ijs
        {
            get { return _ijs; }
        }

        /// <summary>
        /// 视在符合
        /// </summary>
        public double Sjs
        {
            get { return _sjs; }
        }

        /// <summary>
        /// 功率因素
        /// </summary>
        public double Cos
        {
            get { return _cos; }
        }

        /// <summary>
        /// 无功功率因素
        /// </summary>
        public double Tg
        {
            get { return _tg; }
        }

        private string _name = string.Empty;
        private double _kx = 0;
        private double _cos = 0;
        private double _tg = 0;
        private double _power = 0;
        private double _pjs = 0;
        private double _qjs = 0;
        private double _sjs = 0;
        private double _ijs = 0;
        /// <summary>
        /// For example, kx 0.5, cos 0.8 and power 10 give Tg 0.75, Pjs 5, Qjs 3.75, Sjs 6.25 and
        /// Ijs 9.5. A cos outside -1 to 1 makes Acos return NaN, which spreads to Qjs, Sjs and Ijs.
        /// </summary>
        public UseElecEquipmentBurthen(string name, double kx,
            double cos, double power)
        {
            _name = name;
            _kx = kx;
            _power = power;
            _cos = cos;
            double angle = Math.Acos(cos);
            // Tg is left unrounded, while every load value after it is rounded to two decimals.
            _tg = Math.Tan(angle);
            _pjs = Math.Round(_kx * _power, 2);
            _qjs = Math.Round(_pjs * _tg, 2);
            _sjs = Math.Round(Math.Sqrt(Math.Pow(_pjs, 2) +Math.Pow(_qjs, 2)), 2);
            // The current is the apparent load divided by the fixed constant 0.65816.
            _ijs = Math.Round(_sjs / 0.65816, 2);
        }
    }
}
