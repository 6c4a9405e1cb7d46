/*
 * Shows a fixed-size dialog whose text box displays a message passed to the constructor, closed by
 * its OK button.
 */
using System.Windows.Forms;

namespace GalvaNix.UseElec
{
    public partial class UseElecErrorInfo : Form
    {
        private string _msg = string.Empty;
        public UseElecErrorInfo()
        {
            InitializeComponent();
        }
        public UseElecErrorInfo(string msg)
        {
            InitializeComponent();
            _msg = msg;
            this.richTextBoxError.Text = _msg;
        }
        /// <summary>
        /// Setting Msg later does not update the text box.
        /// </summary>
        public string Msg
        {
            get {return _msg; } 
            set{ _msg=value;}
        }
    }
}
