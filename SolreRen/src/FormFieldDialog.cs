/*
 * Provides the base for small edit dialogs: a two-column grid of label and input rows sits above
 * an OK/Cancel strip. Subclasses call AddField, AddNumber or AddList in their constructors, and
 * each call appends one row and makes the window taller. OK runs ValidataData, which subclasses
 * may extend, and the dialog closes with OK only when it returns true. Cancel closes at once
 * without any check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SolreRen
{
    /// <summary>
    /// 编辑对话框的基类：一行一个带标签的输入框，下方为确定、取消按钮。
    /// 确定时每个数值框都须是范围内的数。
    /// </summary>
    public class FormFieldDialog : Form
    {
        /// <summary>
        /// Two-column grid. Controls are added in pairs and fill it row by row, so each label lands
        /// in column 0 and its box in column 1.
        /// </summary>
        private TableLayoutPanel _fields = new TableLayoutPanel();
        protected Button btnOk = new Button();
        protected Button btnCancel = new Button();

        public FormFieldDialog()
        {
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            _fields.ColumnCount = 2;
            _fields.Dock = DockStyle.Fill;
            _fields.Padding = new Padding(10);
            btnOk.Text = "确定(&O)";
            btnOk.Location = new Point(110, 8);
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.Text = "取消(&C)";
            btnCancel.Location = new Point(195, 8);
            // Cancel has its own DialogResult, so it closes the form with no validation. OK has
            // none and relies on btnOk_Click.
            btnCancel.DialogResult = DialogResult.Cancel;
            Panel panelButtons = new Panel();
            panelButtons.Dock = DockStyle.Bottom;
            panelButtons.Height = 40;
            panelButtons.Controls.Add(btnOk);
            panelButtons.Controls.Add(btnCancel);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            // The Fill grid is added before the Bottom button strip so the strip docks first and
            // the grid takes only the space above it.
            this.Controls.Add(_fields);
            this.Controls.Add(panelButtons);
            // The base height of 60 holds the button strip, and AddField adds 29 per row, so three
            // rows give 60 + 3 × 29 = 147.
            this.ClientSize = new Size(290, 60);
        }

        /// <summary>
        /// 添加一行：标签和输入控件
        /// </summary>
        protected T AddField<T>(string label, T box) where T : Control
        {
            Label labelField = new Label();
            labelField.Text = label;
            labelField.AutoSize = true;
            labelField.Anchor = AnchorStyles.Left;
            box.Width = 150;
            _fields.Controls.Add(labelField);
            _fields.Controls.Add(box);
            this.ClientSize = new Size(290, this.ClientSize.Height + 29);
            return box;
        }

        protected TextBoxNumber AddNumber(string label, double min, double max)
        {
            return AddField(label, new TextBoxNumber(min, max));
        }

        protected ComboBox AddList(string label, params string[] items)
        {
            ComboBox combo = AddField(label, new ComboBox());
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            combo.Items.AddRange(items);
            return combo;
        }

        protected virtual bool ValidataData()
        {
            // Only enabled TextBoxNumber rows are checked, so disabling a box exempts it. The
            // first failing box shows its range, takes focus and stops the scan.
            foreach (Control box in _fields.Controls)
            {
                TextBoxNumber number = box as TextBoxNumber;
                double val;
                // Bounds are inclusive: with range 0 to 1, "1" passes, while "1.5", "abc" and an
                // empty box fail.
                if (number != null && number.Enabled && (!double.TryParse(number.Text, out val) || val < number.MinValue || val > number.MaxValue))
                {
                    MessageBox.Show("请输入" + number.MinValue + "到" + number.MaxValue + "之间的数!");
                    number.Focus();
                    return false;
                }
            }
            return true;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            if (ValidataData())
            {
                this.DialogResult = DialogResult.OK;
            }
        }
    }
}
