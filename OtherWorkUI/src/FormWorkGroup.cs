/*
 * Builds a modal picker for a new calculation scheme entirely in code: one radio button per unit
 * type, captioned from the matching index, plus a name box and OK/Cancel buttons. Picking a button
 * copies its caption into the name box. After the dialog closes, callers read WorkUnitType and
 * WorkProjectName. The HNT and GJZJ subclasses only supply the title, types and captions.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Other_WorkUnit.GJZJ_WorkUnit;
using Other_WorkUnit.HNT_WorkUnit;

namespace OtherWorkUI
{
    /// <summary>
    /// New calculation scheme of a group, laid out as FormJGDZWorkGroup: a radio button per unit
    /// type (its caption becomes the name), the name box, OK and Cancel.
    /// </summary>
    public class FormWorkGroup : Form
    {
        private Type[] _types;
        private RadioButton[] _buttons;
        private TextBox textBoxName = new TextBox();

        public FormWorkGroup(string title, Type[] types, string[] captions)
        {
            _types = types;
            _buttons = new RadioButton[types.Length];
            // Buttons fill two columns of ceil(n/2) rows. With ten types rows is 5, so i = 7 lands
            // in the right column at y = 23 + 30·2 = 83. The group box grows 30 per row, and the
            // controls below it are placed from its height.
            int rows = (types.Length + 1) / 2;
            GroupBox groupBox1 = new GroupBox();
            groupBox1.Text = "选择计算方案类型";
            groupBox1.Dock = DockStyle.Top;
            groupBox1.Height = 30 * rows + 30;
            for (int i = 0; i < types.Length; i++)
            {
                RadioButton rdb = new RadioButton();
                rdb.AutoSize = true;
                // captions must have at least as many entries as types.
                rdb.Text = captions[i];
                rdb.Location = new Point(i < rows ? 26 : 202, 23 + 30 * (i % rows));
                rdb.CheckedChanged += new EventHandler(RadioButton_CheckedChanged);
                groupBox1.Controls.Add(rdb);
                _buttons[i] = rdb;
            }
            // Only a single type is checked up front, which also fills the name box through the
            // handler. types must not be empty, since _buttons[0] is read.
            _buttons[0].Checked = types.Length == 1;
            Label label1 = new Label();
            label1.AutoSize = true;
            label1.Text = "计算方案名称:";
            label1.Location = new Point(10, groupBox1.Height + 6);
            textBoxName.SetBounds(5, groupBox1.Height + 24, 327, 21);
            Button btnOk = new Button();
            btnOk.Text = "确定(&E)";
            btnOk.DialogResult = DialogResult.OK;
            btnOk.SetBounds(171, groupBox1.Height + 56, 75, 23);
            Button btnCancel = new Button();
            btnCancel.Text = "取消(&C)";
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.SetBounds(255, groupBox1.Height + 56, 75, 23);
            this.Controls.AddRange(new Control[] { btnCancel, btnOk, label1, textBoxName, groupBox1 });
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            // Client height leaves room for the buttons placed at group height + 56 and their
            // 23-pixel height.
            this.ClientSize = new Size(332, groupBox1.Height + 86);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = title;
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // Also runs for the button losing its check. Any name typed earlier is replaced
            // whenever the choice changes.
            textBoxName.Text = (sender as RadioButton).Text;
        }

        /// <summary>
        /// The checked button's unit type; null when none is checked.
        /// </summary>
        public Type WorkUnitType
        {
            get
            {
                for (int i = 0; i < _buttons.Length; i++)
                {
                    if (_buttons[i].Checked)
                        return _types[i];
                }
                return null;
            }
        }

        public string WorkProjectName
        {
            get { return textBoxName.Text; }
        }
    }

    /// <summary>
    /// Ten types give five rows in each column.
    /// </summary>
    public class FormHNTWorkGroup : FormWorkGroup
    {
        public FormHNTWorkGroup()
            : base("新建混凝土",
                new Type[] { typeof(HNT_ZYSLFKZ), typeof(HNT_JZQLFKZ), typeof(HNT_LFKZCS), typeof(HNT_WDKZJS), typeof(HNT_JZHLFKZ),
                    typeof(HNT_SSFJS), typeof(HNT_JGWYZJS), typeof(HNT_TLLJS), typeof(HNT_XJSGJS), typeof(HNT_PHBJS) },
                new string[] { "自约束裂缝控制计算", "浇筑前裂缝控制计算", "裂缝控制措施计算", "温度控制计算", "浇筑后裂缝控制计算",
                    "伸缩缝计算", "结构位移值计算", "投料量计算", "现浇施工计算", "配合比计算" })
        {
        }
    }

    /// <summary>
    /// Three types give two rows, with the third button in the right column. Nothing is
    /// pre-checked, so WorkUnitType stays null until the user picks.
    /// </summary>
    public class FormGJZJWorkGroup : FormWorkGroup
    {
        public FormGJZJWorkGroup()
            : base("新建钢筋工程",
                new Type[] { typeof(GJZJ_GJZJ), typeof(GJZJ_GJGQDWDX), typeof(GJZJ_GJGLJ) },
                new string[] { "钢筋支架计算", "钢结构起吊稳定性计算", "钢结构连接计算" })
        {
        }
    }
}
