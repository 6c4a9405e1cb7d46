/*
 * Declares an internal class whose only member is an empty constructor.
 */
namespace GalvaNix.UseWater
{
    class UseWaterAndElec_WaterCal
    {
        public UseWaterAndElec_WaterCal()
        {
        }
    }
}
