/*
 * A Windows Forms text box that filters keystrokes down to digits, the decimal point and
 * Backspace, then on validation parses its text as a double and shows a message box when the text
 * cannot be parsed or lies outside MinValue..MaxValue. Both constructors attach the KeyPress and
 * Validating handlers. The bounds come from the designer properties or from the two-argument
 * constructor, and they are read again at each validation. Nested helper classes shape the
 * property grid: a converter that suggests maximum values, an expandable converter that turns the
 * product info object into comma-separated text and back, and a modal editor for Version.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace SolreRen
{
    public class TextBoxNumber : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// The grid's edit button for Version runs UIVersionTypeEditer, which shows a fixed message
        /// and returns the value unchanged, so the string is changed only by typing it.
        /// </summary>
        [Editor(typeof(UIVersionTypeEditer), typeof(UITypeEditor))]
        [ReadOnly(false)]
        [Browsable(true)]
        [Description("产品信息")]
        [Category("版本号")]
        public string Version
        {
            get { return _version; }
            set { _version = value; }
        }
        #region 属性

        private string _version = "1.0";
        /// <summary>
        /// Created here so that a new control starts with an object that the property grid can
        /// expand.
        /// </summary>
        private ProduceInfoClass _produceInfo = new ProduceInfoClass();
        [TypeConverter(typeof(ExpandConverter)), Category("自定义属性"), Browsable(true), ReadOnly(false),
           Description("产品信息")]
        public ProduceInfoClass ProduceInfo
        {
            get { return _produceInfo; }
            set { _produceInfo = value; }
        }


        /// <summary>
        /// These are the bounds that ValidateInput checks. Both start at 0, so until they are set,
        /// only a value of exactly 0 passes the range check.
        /// </summary>
        private double _minValue = 0;
        [Category("自定义属性"), Browsable(true), ReadOnly(false), DefaultValue(0),
           Description("用户可输入的最小值")]
        public double MinValue
        {
            set
            {
                try
                {
                    _minValue = value;
                }
                catch (System.Exception)
                {
                    MessageBox.Show("指定的属性值无效！");
                }
            }
            get
            {
                return _minValue;
            }
        }

        /// <summary>
        /// Creates an instance of class to use as a type converter for typeof(double).
        /// </summary>
        public class MaxValueConverter : DoubleConverter
        {
            #region Converter overrides
            public override bool
                GetStandardValuesSupported(
                ITypeDescriptorContext context)
            {
                return true;
            }

            public override StandardValuesCollection
                GetStandardValues(
                ITypeDescriptorContext context)
            {
                // These are the suggested entries in the MaxValue drop-down of the property grid.
                double[] mValues = new double[] { 0, 1, 10, 100 };
                return new StandardValuesCollection(mValues);
            }

            public override bool
                GetStandardValuesExclusive(
                ITypeDescriptorContext context)
            {
                // Returning false makes the list suggestions only, so a value outside {0, 1, 10,
                // 100}, such as 55, can still be typed in.
                return false;       // Display a drop-down ListBox
            }

            #endregion
        }
        private double _maxValue = 0;
        [ReadOnly(false), DefaultValue(0), TypeConverter(typeof(MaxValueConverter)),
           Browsable(true), Category("自定义属性"), Description("用户可输入的最大值")]
        public double MaxValue
        {
            set
            {
                try
                {
                    _maxValue = value;
                }
                catch (System.Exception)
                {
                    MessageBox.Show("指定的属性值无效！");
                }
            }
            get
            {
                return _maxValue;
            }
        }
        #endregion
        public TextBoxNumber()
        {
            // 构造函数
            InitializeComponent();
            // The keystroke filter runs on every key press, while the range check runs only when
            // the control validates on losing focus.
            this.KeyPress += new KeyPressEventHandler(TextBoxNumber_KeyPress);
            this.Validating += new CancelEventHandler(TextBoxNumber_Validating);
        }

        // 构造函数，用于设定各属性值
        public TextBoxNumber(double min, double max)
        {
            // The bounds are stored before InitializeComponent, but they are read only during
            // validation.
            _minValue = min;
            _maxValue = max;
            InitializeComponent();
            this.KeyPress += new KeyPressEventHandler(TextBoxNumber_KeyPress);
            this.Validating += new CancelEventHandler(TextBoxNumber_Validating);
        }

        private void TextBoxNumber_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The fields are passed at validation time, so a change to MinValue or MaxValue after
            // construction applies from the next validation.
            ValidateInput(this._minValue, this._maxValue);
        }

        /// <summary>
        /// Char 8 is Backspace. For example, '7' passes, while 'a' or '-' is replaced by char 0 and
        /// dropped. '.' is accepted every time, so text such as "1.2.3" can be typed and is
        /// rejected only when parsed at validation.
        /// </summary>
        private void TextBoxNumber_KeyPress(object sender, KeyPressEventArgs e)
        {
            //如果按下BackSpace键
            if (e.KeyChar == 8)
                return;

            //如果按下小数点键
            if (e.KeyChar == '.')
                return;

            //如果按下非数值键
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                // 设置KeyChar属性为0，
                e.KeyChar = (char)0;
            }
        }

        // 验证用户输入
        private void ValidateInput(double minValue, double maxValue)
        {
            try
            {
                double val = Convert.ToDouble(Text);

                // Both bounds are inclusive. With min 0 and max 100, the value 100 passes, while
                // 100.5 shows "请输入0到100之间的数!".
                if ((val > maxValue) || (val < minValue))
                {
                    System.Windows.Forms.MessageBox.Show("请输入" + minValue.ToString() + "到" + maxValue.ToString() + "之间的数!");
                    // Selecting all the text lets the user type straight over the rejected value.
                    this.SelectAll();
                    this.Focus();
                }
            }
            catch (InvalidCastException)
            {
                System.Windows.Forms.MessageBox.Show("输入的数据出错！");
                this.Focus();
            }
            catch (FormatException)
            {
                // Text such as "" or "1.2.3" lands here. Focus is returned to the box so the user
                // can correct it.
                System.Windows.Forms.MessageBox.Show("输入的数据出错！");
                this.Focus();
            }
            catch
            {

            }
        }

        // 重绘事情处理
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is made by InitializeComponent. It is released only when
        /// disposing is true, and then the base TextBox is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion

        /// <summary>
        /// Holds the values shown as an expandable node under ProduceInfo. Version and Author start
        /// with defaults, and the other fields start empty.
        /// </summary>
        public class ProduceInfoClass
        {
            private string _company = string.Empty;
            private string _address = string.Empty;
            private string _telephone = string.Empty;
            private string _version = "1.0";
            private string _author = "sample.author";
            public string Company
            {
                get { return _company; }
                set { _company = value; }
            }
            public string Address
            {
                get { return _address; }
                set { _address = value; }
            }
            public string Telephone
            {
                get { return _telephone; }
                set { _telephone = value; }
            }
            public string Version
            {
                get { return _version; }
                set { _version = value; }
            }
            public string Author
            {
                get { return _author; }
                set { _author = value; }
            }
        }
        /// <summary>
        /// 类型转换
        /// </summary>
        public class ExpandConverter : ExpandableObjectConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                // Text is accepted, as ConvertFrom parses it; any other source type goes to the
                // base converter.
                if (sourceType == typeof(string))
                {
                    return (true);
                }
                return (base.CanConvertFrom(context, sourceType));
            }

            public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
            {
                // String is accepted as a target so the collapsed ProduceInfo row can show a
                // one-line summary.
                if (destinationType == typeof(string))
                {
                    return (true);
                }
                return base.CanConvertTo(context, destinationType);
            }

            /// <summary>
            /// For example, Company "A", Address "B", Author "C" and Version "1.0" give
            /// "A,B,C,1.0". Telephone is not part of this text.
            /// </summary>
            public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
            {
                if (destinationType == typeof(string))
                {
                    ProduceInfoClass produce = (ProduceInfoClass)value;
                    return (produce.Company + "," +
                        produce.Address + "," +
                        produce.Author + "," +
                        produce.Version);
                }
                return (base.ConvertTo(context, culture, value, destinationType));
            }
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                if (value is string)
                {
                    ProduceInfoClass produce = new ProduceInfoClass();
                    string[] props = ((string)value).Split(',');
                    // The text must split into exactly four parts. "A,B,C", or a field that itself
                    // contains a comma, gives a different count and goes to the base converter.
                    // Because a new object is built, Telephone starts empty again after a text
                    // edit.
                    if (props.Length == 4)
                    {
                        produce.Company = props[0];
                        produce.Address = props[1];
                        produce.Author = props[2];
                        produce.Version = props[3];
                        return produce;
                    }
                }
                return base.ConvertFrom(context, culture, value);
            }
        }
        public class UIVersionTypeEditer : UITypeEditor
        {
            public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
            {
                // Modal makes the grid show an ellipsis button that calls EditValue.
                return UITypeEditorEditStyle.Modal;
            }
            public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
            {
                MessageBox.Show("Produce:TextBoxNumber,Version:1.0");
                return value;
            }

        }
    }
}
