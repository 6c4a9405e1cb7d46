/*
 * Describes one water-using machine by its kind, how many there are and its water quota. The kind
 * and the quota are held as text, and there is no logic beyond storing the values.
 */
using System;

namespace GalvaNix.UseWater
{
    class MachineUseWaterEquipment
    {
        /// <summary>
        /// 设备种类
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// 设备数量
        /// </summary>
        public int Count
        {
            get { return _count; }
            set { _count = value; }
        }

        /// <summary>
        /// 用水量户均定额
        /// </summary>
        public string Conversion
        {
            get { return _conversion; }
            set { _conversion = value; }
        }

        private string _type = string.Empty;//设备种类
        /// <summary>
        /// The count starts at 1, not 0, so a new item counts as one machine until it is set; as an
        /// int it is not bounded.
        /// </summary>
        private int _count = 1;//设备数量
        private string _conversion = string.Empty;//用水量户均定额
        public MachineUseWaterEquipment()
        { }
    }
}
