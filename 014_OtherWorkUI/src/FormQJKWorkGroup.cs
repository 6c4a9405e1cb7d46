using System;
using System.Windows.Forms;

namespace OtherWorkUI
{
    /// <summary>
    /// Picks the calculation scheme type of the group (one type) and names the scheme.
    /// </summary>
    public partial class FormQJKWorkGroup : Form
    {
        public FormQJKWorkGroup()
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
                if (rdbQJKGAndGCal.Checked)
                {
                    return typeof(Other_WorkUnit.QJK_WorkUnit.QJKGAndGCal);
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
