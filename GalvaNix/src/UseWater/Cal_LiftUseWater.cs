/*
 * Holds the design-second-flow figures for living and office buildings: q4, P2, N4 and K5. They
 * are plain doubles that start at 0. Nothing in this class derives q4 from the other three; each
 * value is set and read on its own, so a caller reading q4 gets only what was assigned.
 */
namespace GalvaNix.UseWater
{
    /// <summary>
    /// 生活办公建筑物
    /// 1、设计秒流量计算
    /// 
    /// 2、集体宿舍、旅馆等建筑生活用水量计算
    /// 
    /// 3、小学（公办）、幼儿园及托儿所生活用水量计算
    /// 
    /// 4、门卫值班室生活用水量计算
    /// </summary>
    class Cal_LiftUseWater
    {
        /// <summary>
        /// 设计秒流量（即计算秒用水量，单位l/s）
        /// </summary>
        public double q4
        {
            set { _q4 = value; }
            get { return _q4; }
        }
        /// <summary>
        /// 卫生器具给水当量同时出流概率（%）
        /// </summary>
        public double P2
        {
            // The doc comment gives this figure in percent; the setter accepts any double without
            // a range check.
            set { _p2 = value; }
            get { return _p2; }
        }

        /// <summary>
        /// 计算管段的卫生器具给水当量总数
        /// </summary>
        public double N4
        {
            set { _n4 = value; }
            get { return _n4; }
        }

        /// <summary>
        /// 技术系数
        /// </summary>
        public double K5
        {
            set { _k5 = value; }
            get { return _k5; }
        }

        private double _q4 = 0;
        private double _p2 = 0;
        private double _n4 = 0;
        private double _k5 = 0;
        public Cal_LiftUseWater()
        { }
    }
}
