/*
 * A dialog for one project water-use quota record: the constructor builds the four labelled boxes
 * through the base dialog's AddField and AddNumber, and the properties read and write their text
 * directly, so callers fill the dialog before showing it and read it back afterwards.
 */
using System;
using System.Windows.Forms;

namespace SolreRen.UserWater
{
    /// <summary>
    /// 工程用水定额的记录
    /// </summary>
    public class FormProjectWater : FormFieldDialog
    {
        private TextBox textID, textName, textUnit;
        private TextBoxNumber textNumber;
        public FormProjectWater()
        {
            this.Text = "工程用水定额";
            textID = AddField("编号", new TextBox());
            textID.ReadOnly = true;
            textName = AddField("用水名称", new TextBox());
            textUnit = AddField("单位", new TextBox());
            textNumber = AddNumber("耗水量(L)", 0, 100000);
        }
        /// <summary>
        /// The ID box is read-only and starts empty, so the ID setter is the only way to fill it,
        /// and reading ID before it has been set makes int.Parse throw a FormatException.
        /// </summary>
        public int ID { get { return int.Parse(textID.Text); } set { textID.Text = value.ToString(); } }
        public string MachineName { get { return textName.Text; } set { textName.Text = value; } }
        public string Unit { get { return textUnit.Text; } set { textUnit.Text = value; } }
        public string Number { get { return textNumber.Text; } set { textNumber.Text = value; } }
    }
}
