/*
 * A small modal prompt with one text box and OK and Cancel buttons. The buttons' DialogResult
 * values close the form, and Enter and Esc act as OK and Cancel.
 */
namespace UIBase
{
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Asks for one line of text, such as a node's new name.
	/// </summary>
	public class FormInput : Form
	{
		private TextBox _text = new TextBox();

		public FormInput(string title,string prompt,string text)
		{
			this.Text = title;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterParent;
			this.MinimizeBox = this.MaximizeBox = false;
			this.ClientSize = new Size(320,90);
			Label label = new Label();
			label.Text = prompt;
			label.SetBounds(10,12,60,20);
			_text.SetBounds(75,10,235,20);
			_text.Text = text;
			Button ok = new Button();
			ok.Text = "确定";
			ok.DialogResult = DialogResult.OK;
			ok.SetBounds(150,50,75,25);
			Button cancel = new Button();
			cancel.Text = "取消";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(235,50,75,25);
			this.Controls.AddRange(new Control[]{label,_text,ok,cancel});
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}
		/// <summary>
		/// Returns the text as typed, which may be empty, when OK is chosen. Returns null on
		/// Cancel, Esc or closing the window, so callers can tell a cancel apart from an empty
		/// answer.
		/// </summary>
		public static string Ask(string title,string prompt,string text)
		{
			using(FormInput form = new FormInput(title,prompt,text))
			{
				return form.ShowDialog()==DialogResult.OK ? form._text.Text : null;
			}
		}
	}
}
