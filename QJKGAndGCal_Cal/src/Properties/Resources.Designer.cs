namespace QJKGAndGCal_Cal.Properties
{
    /// <summary>
    /// Typed access to the pictures in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("QJKGAndGCal_Cal.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap 水平档土板管沟支撑
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("水平档土板管沟支撑"); }
        }

        internal static global::System.Drawing.Bitmap 竖向挡土板管沟支撑
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("竖向挡土板管沟支撑"); }
        }
    }
}
