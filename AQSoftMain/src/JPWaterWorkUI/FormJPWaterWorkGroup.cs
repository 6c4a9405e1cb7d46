using System;

namespace AQSoftMain.JPWaterWorkUI
{
    /// <summary>
    /// Picks the calculation scheme type of the group (one type) and names the scheme.
    /// </summary>
    public class FormJPWaterWorkGroup : OtherWorkUI.FormWorkGroup
    {
        public FormJPWaterWorkGroup()
            : base("新建降排水", new Type[] { typeof(JPWaterWork.JPWater_SWJS) }, new string[] { "井群降水计算" })
        {
        }
    }
}
