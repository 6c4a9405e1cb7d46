/*
 * Holds the dialogs for power-use tree nodes and for project parameters. The two small forms reuse
 * FormFieldDialog rows and its range check. The project parameter editor is a separate
 * UserControl: InitBindingData must fill its combo lists before any value is set. Its values then
 * come from the config file through LoadDefaultParameter or from pairs passed to SetParameter.
 * UserELec_ProjectPara hosts that control and reads the ElecPara node of a tree XML file when it
 * is built. On OK it checks the values, rewrites ElecPara and saves the file.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using log4net;

namespace SolreRen.UserElec
{
    /// <summary>
    /// 干线参数：名称、需要系数、功率因数
    /// </summary>
    public class UserElec_GanXianParameter : FormFieldDialog
    {
        private TextBox textName;
        private TextBoxNumber textNeedParameter, textPowerFactor;
        public UserElec_GanXianParameter()
        {
            this.Text = "干线参数";
            textName = AddField("干线名称", new TextBox());
            // Both coefficients accept 0 to 1 inclusive. The name row is plain text, and the base
            // check does not look at it.
            textNeedParameter = AddNumber("需要系数Kx", 0, 1);
            textPowerFactor = AddNumber("功率因数Cosφ", 0, 1);
        }
        public string SubLineName { get { return textName.Text; } set { textName.Text = value; } }
        public string NeedParameter { get { return textNeedParameter.Text; } set { textNeedParameter.Text = value; } }
        public string PowerFactor { get { return textPowerFactor.Text; } set { textPowerFactor.Text = value; } }
    }

    /// <summary>
    /// 总配电箱属性：同期系数、允许电压损失
    /// </summary>
    public class UserElec_PeiDianBoxSet : FormFieldDialog
    {
        private TextBoxNumber textSynchroParameter, textVoltageRate;
        public UserElec_PeiDianBoxSet()
        {
            this.Text = "总配电箱属性";
            textSynchroParameter = AddNumber("同期系数", 0, 1);
            textVoltageRate = AddNumber("允许电压损失(%)", 0, 100);
        }
        public string SynchroParameter { get { return textSynchroParameter.Text; } set { textSynchroParameter.Text = value; } }
        public string VoltageRate { get { return textVoltageRate.Text; } set { textVoltageRate.Text = value; } }
    }

    /// <summary>
    /// 用电工程参数：环境温度、线路电压、导线芯材料、绝缘材料、干线和电机线的敷设方式。
    /// LoadDefaultValue 为真时从 FenbeNex.exe.config 装载默认参数。
    /// </summary>
    public class UserElec_ProjectParameterControl : UserControl
    {
        public const string ConfigFileName = "FenbeNex.exe.config";
        /// <summary>
        /// Shared by both lay-mode lists, so the main line and the motor line offer the same three
        /// choices.
        /// </summary>
        private static readonly string[] _lays = { "空气明敷", "穿焊接钢管", "穿硬塑料管" };
        private TableLayoutPanel _panel = new TableLayoutPanel();
        /// <summary>
        /// These boxes sit in this control's own panel, not in a FormFieldDialog grid, so the base
        /// ValidataData never sees them. A hosting dialog has to check them itself, as
        /// UserELec_ProjectPara does.
        /// </summary>
        private TextBoxNumber textTemperature = new TextBoxNumber();
        private TextBoxNumber textVoltage = new TextBoxNumber();
        private ComboBox comboLeadCore = new ComboBox(), comboDielectric = new ComboBox(), comboMainLeadLay = new ComboBox(), comboMachineLay = new ComboBox();
        private bool _loadDefaultValue = false;

        public UserElec_ProjectParameterControl()
        {
            _panel.ColumnCount = 2;
            _panel.Dock = DockStyle.Fill;
            _panel.Padding = new Padding(10);
            AddRow("环境温度(°C)", textTemperature);
            AddRow("线路电压(kV)", textVoltage);
            AddRow("导线芯材料", comboLeadCore);
            AddRow("绝缘材料", comboDielectric);
            AddRow("干线敷设方式", comboMainLeadLay);
            AddRow("电机线敷设方式", comboMachineLay);
            this.Controls.Add(_panel);
        }

        private void AddRow(string text, Control box)
        {
            Label label = new Label();
            label.Text = text;
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            // Every combo becomes DropDownList, so it can only hold one of the items that
            // InitBindingData fills in.
            box.Width = 160;
            ComboBox combo = box as ComboBox;
            if (combo != null)
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
            _panel.Controls.Add(label);
            _panel.Controls.Add(box);
        }

        public string EntironmentTemperature { get { return textTemperature.Text; } set { textTemperature.Text = value; } }
        public string CircuitryVoltage { get { return textVoltage.Text; } set { textVoltage.Text = value; } }
        public string LeadCoreMaterial { get { return comboLeadCore.Text; } set { comboLeadCore.SelectedItem = value; } }
        public string DielectricMaterial { get { return comboDielectric.Text; } set { comboDielectric.SelectedItem = value; } }
        public string MainLeadLay { get { return comboMainLeadLay.Text; } set { comboMainLeadLay.SelectedItem = value; } }
        public string ElecMachineLay { get { return comboMachineLay.Text; } set { comboMachineLay.SelectedItem = value; } }
        public bool LoadDefaultValue { get { return _loadDefaultValue; } set { _loadDefaultValue = value; } }
        public double MaxTempValue { set { textTemperature.MaxValue = value; } }
        public double MinTempValue { set { textTemperature.MinValue = value; } }
        public int MaxVoltageValue { set { textVoltage.MaxValue = value; } }
        public int MinVoltageValue { set { textVoltage.MinValue = value; } }

        /// <summary>
        /// 填充下拉列表
        /// </summary>
        public void InitBindingData()
        {
            // Must run before SetParameter or LoadDefaultParameter, because the combo setters
            // select by item and an empty list has nothing to select. Calling it twice adds each
            // item twice.
            comboLeadCore.Items.AddRange(new object[] { "铜", "铝" });
            comboDielectric.Items.AddRange(new object[] { "橡皮", "塑料" });
            comboMainLeadLay.Items.AddRange(_lays);
            comboMachineLay.Items.AddRange(_lays);
        }

        /// <summary>
        /// 从配置文件的 UseElecProjectParameterSetting 节装载默认参数
        /// </summary>
        public void LoadDefaultParameter()
        {
            if (!_loadDefaultValue)
                return;
            try
            {
                XmlDocument doc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched.
                doc.XmlResolver = null;
                doc.Load(AppDomain.CurrentDomain.BaseDirectory + "\\" + ConfigFileName);
                foreach (XmlNode node in doc.SelectNodes("//UseElecProjectParameterSetting/add"))
                {
                    // Each add element supplies a key and a value. An element missing either
                    // attribute throws and ends the loop, so earlier values stay set and later
                    // ones are skipped.
                    SetParameter(node.Attributes["key"].Value, node.Attributes["value"].Value);
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as a missing or malformed file, is logged and swallowed. The
                // controls keep whatever values they already had.
                ILog log = LogManager.GetLogger(this.GetType());
                log.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 按参数名(ElecPara 的元素名)设置参数
        /// </summary>
        public void SetParameter(string key, string value)
        {
            // Keys match the ElecPara child names that UserELec_ProjectPara writes, so a saved
            // file reads back into the same fields. Unknown keys are ignored.
            switch (key)
            {
                case "EntironmentTemperature": EntironmentTemperature = value; break;
                case "CircuitryVoltage": CircuitryVoltage = value; break;
                case "LeadCoreMaterial": LeadCoreMaterial = value; break;
                case "DielectricMaterial": DielectricMaterial = value; break;
                case "MainLeadLay": MainLeadLay = value; break;
                case "ElecMachineLay": ElecMachineLay = value; break;
            }
        }
    }

    /// <summary>
    /// 用电方案的工程参数：读写用电树文件中的 ElecPara 节点，确定时保存文件。
    /// </summary>
    public class UserELec_ProjectPara : FormFieldDialog
    {
        /// <summary>
        /// The order must match the values array in ValidataData, because the two are paired by
        /// index when ElecPara is rewritten.
        /// </summary>
        private static readonly string[] _keys = { "EntironmentTemperature", "CircuitryVoltage", "LeadCoreMaterial", "DielectricMaterial", "MainLeadLay", "ElecMachineLay" };
        private UserElec_ProjectParameterControl _control = new UserElec_ProjectParameterControl();
        private XmlDocument _xmlDoc = new XmlDocument();
        private string _xmlPath;

        public UserELec_ProjectPara(string xmlPath)
        {
            this.Text = "工程参数";
            _xmlPath = xmlPath;
            _control.Dock = DockStyle.Fill;
            // These bounds repeat the 0–60 and 0–100 limits written out in ValidataData, so change
            // both together.
            _control.MaxTempValue = 60D;
            _control.MinTempValue = 0D;
            _control.MaxVoltageValue = 100;
            _control.MinVoltageValue = 0;
            // The lists are filled before the XML is read so that SetParameter can select the
            // stored combo values.
            _control.InitBindingData();
            this.Controls.Add(_control);
            // Brought to the front so it sits on top of the base form's empty field grid, which
            // also docks to fill.
            _control.BringToFront();
            this.ClientSize = new System.Drawing.Size(300, 240);
            _xmlDoc.XmlResolver = null;
            // Load errors, such as a missing file or bad XML, propagate out of the constructor.
            _xmlDoc.Load(xmlPath);
            // Each child's element name and text go to SetParameter, so unknown children are
            // ignored.
            XmlNode para = _xmlDoc.SelectSingleNode("//ElecPara");
            if (para != null)
            {
                foreach (XmlNode node in para.ChildNodes)
                    _control.SetParameter(node.Name, node.InnerText);
            }
        }

        public string EntironmentTemperature { get { return _control.EntironmentTemperature; } }
        public string CircuitryVoltage { get { return _control.CircuitryVoltage; } }
        public string LeadCoreMaterial { get { return _control.LeadCoreMaterial; } }
        public string DielectricMaterial { get { return _control.DielectricMaterial; } }
        public string MainLeadLay { get { return _control.MainLeadLay; } }
        public string ElecMachineLay { get { return _control.ElecMachineLay; } }

        /// <summary>
        /// 用电树文件，确定后含修改后的工程参数
        /// </summary>
        public XmlDocument XmlDoc
        {
            get { return _xmlDoc; }
        }

        protected override bool ValidataData()
        {
            double temperature, voltage;
            // The range check is written out here because the base check scans only its own grid,
            // which has no rows in this dialog. Base ValidataData is therefore not called.
            if (!double.TryParse(EntironmentTemperature, out temperature) || temperature < 0 || temperature > 60
                || !double.TryParse(CircuitryVoltage, out voltage) || voltage < 0 || voltage > 100)
            {
                MessageBox.Show("请输入0到60之间的环境温度和0到100之间的线路电压!");
                return false;
            }
            XmlNode root = _xmlDoc.DocumentElement;
            XmlNode para = root.SelectSingleNode("ElecPara");
            if (para == null)
                para = root.InsertAfter(_xmlDoc.CreateElement("ElecPara"), root.SelectSingleNode("ID"));
            // RemoveAll clears the old children and attributes, so the six values are written
            // fresh in _keys order, for example
            // <EntironmentTemperature>25</EntironmentTemperature>.
            para.RemoveAll();
            string[] values = { EntironmentTemperature, CircuitryVoltage, LeadCoreMaterial, DielectricMaterial, MainLeadLay, ElecMachineLay };
            for (int i = 0; i < _keys.Length; i++)
            {
                para.AppendChild(_xmlDoc.CreateElement(_keys[i])).InnerText = values[i];
            }
            // Saving happens inside validation, so the file is written only on an accepted OK,
            // before the dialog closes. A save error escapes from the OK click.
            _xmlDoc.Save(_xmlPath);
            return true;
        }
    }
}
