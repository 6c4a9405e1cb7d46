using System;

namespace OtherWorkUI
{
    /// <summary>
    /// Picks the calculation scheme type of the group (one type) and names the scheme.
    /// </summary>
    public class FormQJKWorkGroup : OtherWorkUI.FormWorkGroup
    {
        public FormQJKWorkGroup()
            : base("新建浅基坑工程", new Type[] { typeof(Other_WorkUnit.QJK_WorkUnit.QJKGAndGCal) }, new string[] { "开挖深沟计算" })
        {
        }
    }
}
