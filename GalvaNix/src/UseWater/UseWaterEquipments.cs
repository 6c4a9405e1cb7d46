/*
 * Defines an abstract base holding id, name, unit and water capacity for water-using equipment,
 * plus two internal subclasses that add nothing to it.
 */
namespace GalvaNix.UseWater
{
    /// <summary>
    /// 用水设备基类
    /// </summary>
    public abstract class UseWaterEquipmentBase
    {
        /// <summary>
        /// ID defaults to 1 and is not checked for uniqueness, so items built with the
        /// parameterless constructor all share id 1 until assigned.
        /// </summary>
        private int _id=1;
        private string _name = string.Empty;
        private string _unit = string.Empty;
        private double _waterCapacity = 0;
        public UseWaterEquipmentBase()
        {
        }
        /// <summary>
        /// Stores all four values exactly as given, with no range check on the capacity.
        /// </summary>
        public UseWaterEquipmentBase(int id,string name, string unit, double waterCapacity)
        {
            _id = id;
            _name = name;
            _unit = unit;
            _waterCapacity = waterCapacity;
        }
        public int ID 
        {
            get {return _id;}
            set{_id=value;}
        }
        public string Name 
        {
            get  { return _name; }
            set { _name = value; }
        }
        public string Unit 
        {
            get  { return _unit; }
            set  { _unit = value; }
        }
        public double WaterCapacity 
        {
            get { return _waterCapacity; }
            set { _waterCapacity = value; }
        }
    }
    /// <summary>
    /// 工房用水设备
    /// </summary>
    class WorkRoomUseWaterEquipment:UseWaterEquipmentBase
    {
    }
    /// <summary>
    /// 升降机用水设备
    /// </summary>
    class LiftUseWaterEquipment:UseWaterEquipmentBase
    {
    }
}
