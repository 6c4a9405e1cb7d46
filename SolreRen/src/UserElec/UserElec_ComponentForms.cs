/*
 * Defines edit dialogs for electrical components. Each one gets a read-only number and a free-text
 * model from FormComponent, and each subclass adds its own range-checked numeric rows or
 * fixed-choice lists. Callers fill the properties before showing a dialog and read them back after
 * OK. By then the base validation has made sure every enabled number box parses and lies in range.
 */
using System;
using System.Windows.Forms;

namespace SolreRen.UserElec
{
    /// <summary>
    /// 电器元件：编号和型号，其余字段由各元件添加
    /// </summary>
    public class FormComponent : FormFieldDialog
    {
        private TextBox textID, textType;
        public FormComponent(string title)
        {
            this.Text = title;
            textID = AddField("编号", new TextBox());
            // The number is shown but never edited, so its value comes only from the ID setter.
            textID.ReadOnly = true;
            textType = AddField("型号", new TextBox());
        }
        /// <summary>
        /// int.Parse needs the setter to have run first, because an empty box throws
        /// FormatException.
        /// </summary>
        public int ID { get { return int.Parse(textID.Text); } set { textID.Text = value.ToString(); } }
        public string Type { get { return textType.Text; } set { textType.Text = value; } }
    }

    /// <summary>
    /// 变压器
    /// </summary>
    public class FormTransformer : FormComponent
    {
        private TextBoxNumber textVoltage, textCapability;
        public FormTransformer()
            : base("变压器")
        {
            textVoltage = AddNumber("电压(kV)", 0, 1000);
            textCapability = AddNumber("容量(kVA)", 0, 100000);
        }
        /// <summary>
        /// double.Parse succeeds after OK because validation already required double.TryParse to
        /// accept the same text under the same culture. Read before OK, it may throw.
        /// </summary>
        public double Voltage { get { return double.Parse(textVoltage.Text); } set { textVoltage.Text = value.ToString(); } }
        public double Capability { get { return double.Parse(textCapability.Text); } set { textCapability.Text = value.ToString(); } }
    }

    /// <summary>
    /// 导线
    /// </summary>
    public class FormEleLead : FormComponent
    {
        private ComboBox comboDXCL, comboJYCL;
        private TextBoxNumber textMFZ, textGGZ, textSLZ;
        public FormEleLead()
            : base("导线")
        {
            // The DropDownList style limits the choice to the listed materials, so Text is a
            // listed item, or empty when nothing is chosen.
            comboDXCL = AddList("导线芯材料", "铜", "铝");
            comboJYCL = AddList("绝缘材料", "橡皮", "塑料");
            textMFZ = AddNumber("空气明敷载流量(A)", 0, 10000);
            textGGZ = AddNumber("穿焊接钢管载流量(A)", 0, 10000);
            textSLZ = AddNumber("穿硬塑料管载流量(A)", 0, 10000);
        }
        /// <summary>
        /// The setter selects by value, so pass one of the listed strings, for example "铝".
        /// </summary>
        public string DXCL { get { return comboDXCL.Text; } set { comboDXCL.SelectedItem = value; } }
        public string JYCL { get { return comboJYCL.Text; } set { comboJYCL.SelectedItem = value; } }
        public double MFZ { get { return double.Parse(textMFZ.Text); } set { textMFZ.Text = value.ToString(); } }
        public double GGZ { get { return double.Parse(textGGZ.Text); } set { textGGZ.Text = value.ToString(); } }
        public double SLZ { get { return double.Parse(textSLZ.Text); } set { textSLZ.Text = value.ToString(); } }
    }

    /// <summary>
    /// 熔断器
    /// </summary>
    public class FormFusion : FormComponent
    {
        private TextBoxNumber textIA;
        public FormFusion()
            : base("熔断器")
        {
            textIA = AddNumber("额定电流(A)", 0, 10000);
        }
        /// <summary>
        /// Unlike FormLeakagePro and FormAutoSwitch, this dialog exposes the rated current as raw
        /// text rather than a parsed number.
        /// </summary>
        public string IA { get { return textIA.Text; } set { textIA.Text = value; } }
    }

    /// <summary>
    /// 刀开关
    /// </summary>
    public class FormSwordSwitch : FormComponent
    {
        private TextBoxNumber textIA;
        public FormSwordSwitch()
            : base("刀开关")
        {
            textIA = AddNumber("额定电流(A)", 0, 10000);
        }
        public string IA { get { return textIA.Text; } set { textIA.Text = value; } }
    }

    /// <summary>
    /// 漏电保护器
    /// </summary>
    public class FormLeakagePro : FormComponent
    {
        private TextBoxNumber textIA;
        public FormLeakagePro()
            : base("漏电保护器")
        {
            textIA = AddNumber("额定电流(A)", 0, 10000);
        }
        public double IA { get { return double.Parse(textIA.Text); } set { textIA.Text = value.ToString(); } }
    }

    /// <summary>
    /// 自动开关
    /// </summary>
    public class FormAutoSwitch : FormComponent
    {
        private TextBoxNumber textIA, textKTIA;
        public FormAutoSwitch()
            : base("自动开关")
        {
            textIA = AddNumber("额定电流(A)", 0, 10000);
            // Each current is checked on its own against 0 to 10000. Nothing relates the trip
            // setting to the rated current.
            textKTIA = AddNumber("脱扣器整定电流(A)", 0, 10000);
        }
        public double IA { get { return double.Parse(textIA.Text); } set { textIA.Text = value.ToString(); } }
        public double KTIA { get { return double.Parse(textKTIA.Text); } set { textKTIA.Text = value.ToString(); } }
    }
}
