using System;
using System.Windows.Forms;

namespace OtherWorkUI
{
    /// <summary>
    /// Picks the calculation scheme type of the group (one type) and names the scheme.
    /// </summary>
    public partial class FormMBWorkGroup : Form
    {
        public FormMBWorkGroup()
        {
            InitializeComponent();
        }

        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            textBoxName.Text = (sender as RadioButton).Text;
        }

        public Type WorkUnitType
        {
            get
            {
                if (rdbBMBKJGG.Checked)
                {
                    return typeof(Other_WorkUnit.MB_WorkUnit.MBWork_BMBKJGG);
                }
                return null;
            }
        }

        public string WorkProjectName
        {
            get { return textBoxName.Text; }
        }
    }
}
