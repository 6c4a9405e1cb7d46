/*
 * Dialog for choosing one of eight calculation-scheme types and naming it. Choosing a radio button
 * copies its label into the name box, which stays editable; after an OK close, the caller reads
 * WorkUnitType for the type to create and WorkProjectName for the name.
 */
using System;
using System.Windows.Forms;
using UIBase;

namespace OtherWorkUI
{
    public partial class FormJGDZWorkGroup : Form
    {
        public FormJGDZWorkGroup()
        {
            InitializeComponent();
        }

        private void FormJGDZWorkGroup_Load(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// All eight radio buttons share this handler, so any change of selection overwrites a name
        /// typed earlier with the sender's label.
        /// </summary>
        private void RadioButton_CheckedChanged(object sender, EventArgs e)
        {
            textBoxName.Text = (sender as RadioButton).Text;
        }

        /// <summary>
        /// Tests the buttons in a fixed order and returns the type paired with the first checked
        /// one.
        /// </summary>
        public Type WorkUnitType
        {
            get
            {
                if (rdbDSJS.Checked)
                {
                    return typeof(Other_WorkUnit.JGDZ_WordUnit.JGDZ_DSJS);
                }
                else if (rdbDZGJJS.Checked)
                {
                    return typeof(Other_WorkUnit.JGDZ_WordUnit.JGDZ_DZGJJS);
                }
                else if (rdbHCYHCZ.Checked)
                {
                    return typeof(Other_WorkUnit.JGDZ_WordUnit.JGDZ_HCYHCZJS);
                }
                else if (rdbJYJ.Checked)
                {
                    return typeof(Other_WorkUnit.JGDZ_WordUnit.JGDZ_JYJJS);
                }
                else if (rdbMD.Checked)
                {
                    return typeof(Other_WorkUnit.JGDZ_WordUnit.JGDZ_MD);
                }
                else if (rdbJJLDXLPT.Checked)
                {
                    return typeof(Other_WorkUnit.JGDZ_WordUnit.JGDZ_JJLDXLPT);
                }
                else if (rdbGGS.Checked)
                {
                    return typeof(Other_WorkUnit.JGDZ_WordUnit.JGDZ_GGSJJ);
                }
                else if (rdbJJFHP.Checked)
                {
                    return typeof(Other_WorkUnit.JGDZ_WordUnit.JGDZ_JJFHP);
                }
                // No button is checked when the form opens, so pressing OK before choosing yields
                // null here.
                return null;
            }
        }

        public string WorkProjectName
        {
            get
            { 
                return textBoxName.Text;
            }
        }
    }
}
