/*
 * Adds a machine type and a work quantity, both kept as text, to the id, name, unit and
 * water-capacity fields inherited from UseWaterEquipmentBase.
 */
using System;

namespace GalvaNix.UseWater
{
    class ProjectUseWaterEquipment:UseWaterEquipmentBase
    {
        private string _type = string.Empty;
        private string _projectQuantity = string.Empty;
        public ProjectUseWaterEquipment()
        { }
        /// <summary>
        /// 机械设备型号
        /// </summary>
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// 工程量
        /// </summary>
        public string ProjectQuantity
        {
            get { return _projectQuantity; }
            set { _projectQuantity=value; }
        }
    }
}
