using System;
using System.Windows.Forms;

namespace AQSoftMain.JPWaterWorkUI
{
    /// <summary>
    /// Picks the calculation scheme type of the group (one type) and names the scheme.
    /// </summary>
    public partial class FormJPWaterWorkGroup : Form
    {
        public FormJPWaterWorkGroup()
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
                if (rdbSWJS.Checked)
                {
                    return typeof(JPWaterWork.JPWater_SWJS);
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
