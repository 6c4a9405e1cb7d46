/*
 * Edits one row of the machine quota table, which is either a category with only a name or a
 * machine with model and rating fields. When isClassify is true, every field except the name is
 * disabled. The base check skips disabled number boxes, so a category needs only its name.
 */
using System;
using System.Windows.Forms;

namespace SolreRen.UserElec
{
    /// <summary>
    /// 机具定额表的记录：分类只有名称，机具还有型号、功率等参数。
    /// </summary>
    public class UserElec_AddMachineRecord : FormFieldDialog
    {
        private TextBox textName, textMType, textMp, textShj;
        private TextBoxNumber textP1, textK, textMaCos;

        public UserElec_AddMachineRecord(bool isClassify)
        {
            this.Text = isClassify ? "分类" : "机具";
            textName = AddField(isClassify ? "分类名称" : "机具名称", new TextBox());
            textMType = AddField("型号", new TextBox());
            textP1 = AddNumber("额定功率(kW)", 0, 100000);
            textK = AddNumber("需要系数", 0, 1);
            textMaCos = AddNumber("额定功率因数", 0, 1);
            textMp = AddField("额定电流(A)", new TextBox());
            textShj = AddField("额定功率(剪切)", new TextBox());
            foreach (Control box in new Control[] { textMType, textP1, textK, textMaCos, textMp, textShj })
            {
                box.Enabled = !isClassify;
            }
        }

        /// <summary>
        /// 名称必填
        /// </summary>
        protected override bool ValidataData()
        {
            // Names made only of spaces are rejected here, before the base range checks run.
            if (textName.Text.Trim() == string.Empty)
            {
                MessageBox.Show("请输入名称!");
                return false;
            }
            return base.ValidataData();
        }

        /// <summary>
        /// All values pass through as raw text. The three number fields are range-checked on OK,
        /// but model, current and the last power field are free text.
        /// </summary>
        public string MachineName { get { return textName.Text; } set { textName.Text = value; } }
        public string MType { get { return textMType.Text; } set { textMType.Text = value; } }
        public string P1 { get { return textP1.Text; } set { textP1.Text = value; } }
        public string K { get { return textK.Text; } set { textK.Text = value; } }
        public string MaCos { get { return textMaCos.Text; } set { textMaCos.Text = value; } }
        public string Mp { get { return textMp.Text; } set { textMp.Text = value; } }
        public string Shj { get { return textShj.Text; } set { textShj.Text = value; } }
    }
}
