/*
 * Holds a single fire-hydrant water figure, q5, which starts at 0. The class stores whatever value
 * it is given and computes nothing itself.
 */
namespace GalvaNix.UseWater
{
    /// <summary>
    /// 消火栓用水量计算类
    /// 
    /// --消火栓和厂区
    /// --消火栓和厂区或城镇共用同一给水系统，按（室内消火栓和厂区（或城镇）昼夜最大用水时的总用水量+10分钟的消火栓用水量－5分钟10L/s的用水量）计算。
    /// --消火栓和厂区或城镇分别设置给水系统，按（消火栓和厂区（或城镇）分别昼夜最大用水时最大用水量+10分钟的喷水绝火用水）计算。
    /// 
    /// </summary>
    class Cal_FireUseWater
    {
        /// <summary>
        /// 10分钟的消火栓用水量
        /// </summary>
        public double q5
        {
            set { _q5 = value; }
            get { return _q5; }
        }

        private double _q5 = 0;

        public Cal_FireUseWater()
        {
        }
    }
}
