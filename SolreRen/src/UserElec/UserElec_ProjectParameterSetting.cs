/*
 * A modal settings dialog that hosts the project parameter control, fills it when the dialog is
 * built and, on OK, writes six of its values into FenbeNex.exe.config in the application
 * directory. Each constructor runs InitializeComponent, may override the control's
 * LoadDefaultValue, then calls InitBindingData, which sets up the bindings before loading the
 * parameters. The OK button carries DialogResult.OK, so the dialog closes after its click unless
 * SaveParameter resets that result after a failure.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using log4net;
namespace SolreRen.UserElec
{
    public partial class UserElec_ProjectParameterSetting : Form
    {
        /// <summary>
        /// LoadDefaultValue keeps the true that InitializeComponent assigns.
        /// </summary>
        public UserElec_ProjectParameterSetting()
        {
            InitializeComponent();
            InitBindingData();
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="isLoadDefaultValue">如果为TRUE时从默认配置文件FenbeNex.exe.config中装载参数，否则则装载默认值</param>
        public UserElec_ProjectParameterSetting(bool isLoadDefaultValue)
        {
            InitializeComponent();
            //将装载默认值属性控制赋值给控件
            userElec_ProjectParameterControl1.LoadDefaultValue = isLoadDefaultValue;
            InitBindingData();
        }
        private void InitBindingData()
        {
            // The bindings are set up first, and then the parameter values are loaded into them.
            userElec_ProjectParameterControl1.InitBindingData();
            userElec_ProjectParameterControl1.LoadDefaultParameter();
        }
        private void UserElec_ProjectParameterSetting_Load(object sender, EventArgs e)
        {
        }
        private void btnOk_Click(object sender, EventArgs e)
        {
            // Once this returns, the button's DialogResult of OK closes the dialog. SaveParameter
            // may set it to None first.
            SaveParameter();
        }

        /// <summary>
        /// 保存配置文件
        /// </summary>
        private void SaveParameter()
        {
            try
            {
                string _configFile = AppDomain.CurrentDomain.BaseDirectory;
                // The file name is added to the base directory with one backslash between them, so
                // "C:\App" and "C:\App\" both give "C:\App\FenbeNex.exe.config".
                if (!_configFile.EndsWith("\\"))
                {
                    _configFile += "\\";
                }
                _configFile += "FenbeNex.exe.config";
                XmlDocument _xmlDoc = new XmlDocument();
                _xmlDoc.XmlResolver = null;
                _xmlDoc.Load(_configFile);
                string _strXPath = "//UseElecProjectParameterSetting";
                // The first UseElecProjectParameterSetting element at any depth is used. If there
                // is none, nothing is changed, but the file is still saved.
                XmlNode _xmlNode = _xmlDoc.SelectSingleNode(_strXPath);
                if (_xmlNode != null)
                {
                    foreach (XmlNode _xn in _xmlNode.ChildNodes)
                    {
                        if (_xn.NodeType != XmlNodeType.Comment)
                        {
                            // The parameter name may sit in any attribute of a child, since every
                            // attribute value is compared. On a match, that child's value
                            // attribute is overwritten.
                            foreach (XmlAttribute _attribute in _xn.Attributes)
                            {
                                switch (_attribute.Value)
                                {
                                    case "EntironmentTemperature":
                                        // A matching node without a value attribute throws here;
                                        // the exception is shown and the file is not saved.
                                        _xn.Attributes["value"].Value = userElec_ProjectParameterControl1.EntironmentTemperature;
                                        break;
                                    case "CircuitryVoltage":
                                        _xn.Attributes["value"].Value = userElec_ProjectParameterControl1.CircuitryVoltage;
                                        break;
                                    case "LeadCoreMaterial":
                                        _xn.Attributes["value"].Value = userElec_ProjectParameterControl1.LeadCoreMaterial;
                                        break;
                                    case "DielectricMaterial":
                                        _xn.Attributes["value"].Value = userElec_ProjectParameterControl1.DielectricMaterial;
                                        break;
                                    case "MainLeadLay":
                                        _xn.Attributes["value"].Value = userElec_ProjectParameterControl1.MainLeadLay;
                                        break;
                                    case "ElecMachineLay":
                                        _xn.Attributes["value"].Value = userElec_ProjectParameterControl1.ElecMachineLay;
                                        break;
                                }
                            }
                        }
                    }
                }
                // The whole document is written back to the same path it was read from.
                _xmlDoc.Save(_configFile);
            }
            catch (Exception ex)
            {
                // A failure is shown and keeps the dialog open, so OK never stands for a save.
                ILog logger = log4net.LogManager.GetLogger(this.GetType());
                logger.Error(ex.Message, ex);
                MessageBox.Show("参数保存失败:" + ex.Message);
                this.DialogResult = DialogResult.None;
            }
        }
    }
}
