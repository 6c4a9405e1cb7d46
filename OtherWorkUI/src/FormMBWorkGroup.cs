using System;

namespace OtherWorkUI
{
    /// <summary>
    /// Picks the calculation scheme type of the group (one type) and names the scheme.
    /// </summary>
    public class FormMBWorkGroup : OtherWorkUI.FormWorkGroup
    {
        public FormMBWorkGroup()
            : base("新建模板工程", new Type[] { typeof(Other_WorkUnit.MB_WorkUnit.MBWork_BMBKJGG) }, new string[] { "板模板(扣件钢管支架)" })
        {
        }
    }
}
