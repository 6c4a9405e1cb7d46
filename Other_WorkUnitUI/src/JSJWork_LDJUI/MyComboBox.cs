using System.Windows.Forms;

namespace JSJWork_LDJUI
{
	/// <summary>
	/// An editable combo box whose value is set from numbers or text alike.
	/// </summary>
	public class MyComboBox : ComboBox
	{
		public object CurrentValue
		{
			get{return this.Text;}
			set{this.Text = value==null ? string.Empty : value.ToString();}
		}
	}
}
