using System;
using System.Windows.Forms;

namespace SolreRen.UserElec
{
    /// <summary>
    /// 变压器
    /// </summary>
    public class FormTransformer : FormFieldDialog
    {
        private TextBox textID, textType;
        private TextBoxNumber textVoltage, textCapability;
        public FormTransformer()
        {
            this.Text = "变压器";
            textID = AddField("编号", new TextBox());
            textID.ReadOnly = true;
            textType = AddField("型号", new TextBox());
            textVoltage = AddNumber("电压(kV)", 0, 1000);
            textCapability = AddNumber("容量(kVA)", 0, 100000);
        }
        public int ID { get { return int.Parse(textID.Text); } set { textID.Text = value.ToString(); } }
        public string Type { get { return textType.Text; } set { textType.Text = value; } }
        public double Voltage { get { return double.Parse(textVoltage.Text); } set { textVoltage.Text = value.ToString(); } }
        public double Capability { get { return double.Parse(textCapability.Text); } set { textCapability.Text = value.ToString(); } }
    }

    /// <summary>
    /// 导线
    /// </summary>
    public class FormEleLead : FormFieldDialog
    {
        private TextBox textID, textType;
        private ComboBox comboDXCL, comboJYCL;
        private TextBoxNumber textMFZ, textGGZ, textSLZ;
        public FormEleLead()
        {
            this.Text = "导线";
            textID = AddField("编号", new TextBox());
            textID.ReadOnly = true;
            textType = AddField("型号", new TextBox());
            comboDXCL = AddList("导线芯材料", "铜", "铝");
            comboJYCL = AddList("绝缘材料", "橡皮", "塑料");
            textMFZ = AddNumber("空气明敷载流量(A)", 0, 10000);
            textGGZ = AddNumber("穿焊接钢管载流量(A)", 0, 10000);
            textSLZ = AddNumber("穿硬塑料管载流量(A)", 0, 10000);
        }
        public int ID { get { return int.Parse(textID.Text); } set { textID.Text = value.ToString(); } }
        public string Type { get { return textType.Text; } set { textType.Text = value; } }
        public string DXCL { get { return comboDXCL.Text; } set { comboDXCL.SelectedItem = value; } }
        public string JYCL { get { return comboJYCL.Text; } set { comboJYCL.SelectedItem = value; } }
        public double MFZ { get { return double.Parse(textMFZ.Text); } set { textMFZ.Text = value.ToString(); } }
        public double GGZ { get { return double.Parse(textGGZ.Text); } set { textGGZ.Text = value.ToString(); } }
        public double SLZ { get { return double.Parse(textSLZ.Text); } set { textSLZ.Text = value.ToString(); } }
    }

    /// <summary>
    /// 熔断器
    /// </summary>
    public class FormFusion : FormFieldDialog
    {
        private TextBox textID, textType;
        private TextBoxNumber textIA;
        public FormFusion()
        {
            this.Text = "熔断器";
            textID = AddField("编号", new TextBox());
            textID.ReadOnly = true;
            textType = AddField("型号", new TextBox());
            textIA = AddNumber("额定电流(A)", 0, 10000);
        }
        public int ID { get { return int.Parse(textID.Text); } set { textID.Text = value.ToString(); } }
        public string Type { get { return textType.Text; } set { textType.Text = value; } }
        public string IA { get { return textIA.Text; } set { textIA.Text = value; } }
    }

    /// <summary>
    /// 刀开关
    /// </summary>
    public class FormSwordSwitch : FormFieldDialog
    {
        private TextBox textID, textType;
        private TextBoxNumber textIA;
        public FormSwordSwitch()
        {
            this.Text = "刀开关";
            textID = AddField("编号", new TextBox());
            textID.ReadOnly = true;
            textType = AddField("型号", new TextBox());
            textIA = AddNumber("额定电流(A)", 0, 10000);
        }
        public int ID { get { return int.Parse(textID.Text); } set { textID.Text = value.ToString(); } }
        public string Type { get { return textType.Text; } set { textType.Text = value; } }
        public string IA { get { return textIA.Text; } set { textIA.Text = value; } }
    }

    /// <summary>
    /// 漏电保护器
    /// </summary>
    public class FormLeakagePro : FormFieldDialog
    {
        private TextBox textID, textType;
        private TextBoxNumber textIA;
        public FormLeakagePro()
        {
            this.Text = "漏电保护器";
            textID = AddField("编号", new TextBox());
            textID.ReadOnly = true;
            textType = AddField("型号", new TextBox());
            textIA = AddNumber("额定电流(A)", 0, 10000);
        }
        public int ID { get { return int.Parse(textID.Text); } set { textID.Text = value.ToString(); } }
        public string Type { get { return textType.Text; } set { textType.Text = value; } }
        public double IA { get { return double.Parse(textIA.Text); } set { textIA.Text = value.ToString(); } }
    }

    /// <summary>
    /// 自动开关
    /// </summary>
    public class FormAutoSwitch : FormFieldDialog
    {
        private TextBox textID, textType;
        private TextBoxNumber textIA, textKTIA;
        public FormAutoSwitch()
        {
            this.Text = "自动开关";
            textID = AddField("编号", new TextBox());
            textID.ReadOnly = true;
            textType = AddField("型号", new TextBox());
            textIA = AddNumber("额定电流(A)", 0, 10000);
            textKTIA = AddNumber("脱扣器整定电流(A)", 0, 10000);
        }
        public int ID { get { return int.Parse(textID.Text); } set { textID.Text = value.ToString(); } }
        public string Type { get { return textType.Text; } set { textType.Text = value; } }
        public double IA { get { return double.Parse(textIA.Text); } set { textIA.Text = value.ToString(); } }
        public double KTIA { get { return double.Parse(textKTIA.Text); } set { textKTIA.Text = value.ToString(); } }
    }
}
