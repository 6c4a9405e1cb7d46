/*
 * Holds the pipe values D, Q and V, all doubles starting at 0. Setting one of them never changes
 * the others.
 */
namespace GalvaNix.UseWater
{
    class Cal_WaterPipe
    {
        public double D
        {
            get { return _d; }
            set { _d = value; }
        }

        public double Q
        {
            get { return _q; }
            set { _q = value; }
        }

        public double V
        {
            get { return _v; }
            set { _v = value; }
        }


        private double _d = 0;
        private double _q = 0;
        private double _v = 0;
        public Cal_WaterPipe()
        { }
    }
}
