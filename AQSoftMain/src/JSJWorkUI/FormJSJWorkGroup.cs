using System;

namespace AQSoftMain.JSJWorkUI
{
    /// <summary>
    /// Picks the calculation scheme type of the group (one type) and names the scheme.
    /// </summary>
    public class FormJSJWorkGroup : OtherWorkUI.FormWorkGroup
    {
        public FormJSJWorkGroup()
            : base("新建脚手架工程", new Type[] { typeof(JSJWork.JSJ_XTXG) }, new string[] { "型钢悬挑脚手架" })
        {
        }
    }
}
