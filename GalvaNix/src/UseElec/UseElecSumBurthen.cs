/*
 * Adds up the design loads of a list of equipment. The summed active and reactive loads are
 * multiplied by the group's coefficient, and from them it derives the apparent load and current in
 * the same way as for a single item. All the work happens in the constructor, and the setters only
 * overwrite stored results without recalculating.
 */
using System;
using System.Collections.Generic;

namespace GalvaNix.UseElec
{
    class UseElecSumBurthen
    {
        /// <summary>
        /// Replacing the list does not recompute any of the totals.
        /// </summary>
        internal List<UseElecEquipmentBurthen> Equips { get { return _equips; } set { _equips = value; } }

        public const double Voltage = 0.38;

        /// <summary>
        /// 需要系数
        /// </summary>
        public double Kx
        {
            get { return _kx; }
            set { _kx = value; }
        }

        /// <summary>
        /// 有功符合
        /// </summary>
        public double Pjs
        {
            get { return _pjs; }
            set { _pjs = value; }
        }

        /// <summary>
        /// 无功符合
        /// </summary>
        public double Qjs
        {
            get { return _qjs; }
            set { _qjs = value; }
        }

        /// <summary>
        /// 视在符合
        /// </summary>
        public double Sjs
        {
            get { return _sjs; }
            set { _sjs = value; }
        }

        /// <summary>
        /// 电流计算
        /// </summary>
        public double Ijs
        {
            get { return _ijs; }
            set { _ijs = value; }
        }

        private double _kx = 0;
        private double _pjs = 0;
        private double _qjs = 0;
        private double _sjs = 0;
        private double _ijs = 0;
        
        private List<UseElecEquipmentBurthen> _equips = new List<UseElecEquipmentBurthen>();

        public UseElecSumBurthen(double kx, List<UseElecEquipmentBurthen> equips)
        {
            _kx = kx;
            // With a null list the totals stay 0, Kx is still stored, and Equips keeps an empty
            // list.
            if (equips != null)
            {
                // The caller's list is stored by reference, so later changes to it do not show up
                // in the stored totals.
                _equips = equips;
                double sumP = 0;
                double sumQ = 0;
                foreach (UseElecEquipmentBurthen equip in _equips)
                {
                    sumP += equip.Pjs;
                    sumQ += equip.Qjs;
                }
                // Pjs and Qjs are not rounded here. For example, two items with Pjs 5 and Qjs 3.75
                // each and kx 0.9 give Pjs 9, Qjs 6.75, Sjs 11.25 and Ijs 17.09.
                _pjs = _kx * sumP;
                _qjs = _kx * sumQ;
                _sjs = Math.Round(Math.Sqrt(Math.Pow(_pjs, 2) + Math.Pow(_qjs, 2)), 2);
                _ijs = Math.Round(_sjs / 0.65816, 2);
            }
        }
    }
}
