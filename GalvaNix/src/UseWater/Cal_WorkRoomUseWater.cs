/*
 * Holds the design-second-flow figures for factory buildings: q3, P1, N3, K4 and B. All are
 * doubles that start at 0, and each is set and read independently with no formula linking them.
 * CalWaterResultItem is a class with only an empty constructor.
 */
namespace GalvaNix.UseWater
{
    /// <summary>
    /// 厂区内建筑物
    /// 1、设计秒流量计算
    /// 
    /// 2、生产用水量计算(生产上需要的用水量)
    /// 
    /// 3、机械用水量计算
    /// </summary>
    class Cal_WorkRoomUseWater
    {

        /// <summary>
        /// 设计秒流量（即计算秒用水量，单位l/s）
        /// </summary>
        public double q3
        {
            set { _q3 = value; }
            get { return _q3; }
        }

        /// <summary>
        /// 卫生器具给水当量同时出流概率（%）
        /// </summary>
        public double P1
        {
            set { _p1 = value; }
            get { return _p1 ; }
        }

        /// <summary>
        /// 计算管段的卫生器具给水当量总数
        /// </summary>
        public double N3
        {
            set { _n3 = value; }
            get { return _n3 ; }
        }

        /// <summary>
        /// 系数
        /// </summary>
        public double K4
        {
            set { _k4 = value; }
            get { return _k4; }
        }

        /// <summary>
        /// B has no description; like the others it just stores the assigned value.
        /// </summary>
        public double B
        {
            set { _b = value; }
            get { return _b; }
        }


        private double _q3 = 0;
        private double _p1 = 0;
        private double _n3 = 0;
        private double _k4 = 0;
        private double _b = 0;
        public Cal_WorkRoomUseWater()
        { }
    }
    /// <summary>
    /// It has no members apart from its constructor.
    /// </summary>
    class CalWaterResultItem
    {
        public CalWaterResultItem()
        { }
    }
}
