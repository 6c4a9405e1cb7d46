using System;
using System.Windows.Forms;

namespace AQSoftMain.JSJWorkUI
{
    /// <summary>
    /// Picks the calculation scheme type of the group (one type) and names the scheme.
    /// </summary>
    public partial class FormJSJWorkGroup : Form
    {
        public FormJSJWorkGroup()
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
                if (rdbXTXG.Checked)
                {
                    return typeof(JSJWork.JSJ_XTXG);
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
