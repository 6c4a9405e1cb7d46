/*
 * Builds small fixed dialogs. FormPick lists caption and value pairs and hands back the chosen
 * value. FormF0 and FormLFSAQXS fill it with a computed table and a fixed table of coefficients.
 * FormPicture and its subclasses show a titled, empty white picture area. A caller shows a picker
 * with ShowDialog and should read SelectValue only after the dialog returns DialogResult.OK.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Other_WorkUnitUI.JGDZ_WorkUnitUI
{
	/// <summary>
	/// A list of coefficients to pick one from (double-click or 确定).
	/// </summary>
	public class FormPick : Form
	{
		private ListBox _list = new ListBox();
		/// <summary>
		/// This array runs parallel to the list's items: list index i maps to _values[i], and
		/// SelectValue relies on that.
		/// </summary>
		private double[] _values;

		public FormPick(string title,string[] captions,double[] values)
		{
			_values = values;
			this.Text = title;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(320,260);
			_list.SetBounds(8,8,304,206);
			// Captions and values must have the same length. A values array shorter than captions
			// throws IndexOutOfRangeException here, and values past the last caption can never be
			// selected.
			for(int i=0;i<captions.Length;i++)
				_list.Items.Add(captions[i]+"    "+values[i]);
			// Preselecting the first row means SelectValue always has a valid index. An empty
			// captions array makes this assignment throw.
			_list.SelectedIndex = 0;
			// Double-clicking an item closes the dialog with OK, the same as pressing 确定.
			_list.DoubleClick += new EventHandler(btnOk_Click);
			Button ok = new Button();
			ok.Text = "确定";
			ok.SetBounds(142,224,80,24);
			ok.Click += new EventHandler(btnOk_Click);
			Button cancel = new Button();
			cancel.Text = "取消";
			// A button's DialogResult closes a modal form by itself. 取消 needs no handler, while 确定
			// relies on btnOk_Click.
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(232,224,80,24);
			this.Controls.Add(_list);
			this.Controls.Add(ok);
			this.Controls.Add(cancel);
			// Enter triggers btnOk_Click and Esc triggers 取消.
			this.AcceptButton = ok;
			this.CancelButton = cancel;
		}
		public object SelectValue
		{
			// The double is returned boxed as object, so callers must cast it back to double.
			get{return _values[_list.SelectedIndex];}
		}
		private void btnOk_Click(object sender,EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, and ShowDialog then returns OK.
			this.DialogResult = DialogResult.OK;
		}
	}

	/// <summary>
	/// 引出绳拉力计算系数 f0 = fⁿ(f−1)/(fⁿ−1) of a pulley block with n sheaves, f = 1.04
	/// (bronze-bushed sheaves).
	/// </summary>
	public class FormF0 : FormPick
	{
		public FormF0() : base("引出绳拉力计算系数f0",Captions(),Values())
		{
		}
		private static string[] Captions()
		{
			string[] s = new string[10];
			for(int n=1;n<=10;n++)
				s[n-1] = "滑轮数 "+n;
			return s;
		}
		private static double[] Values()
		{
			double[] v = new double[10];
			for(int n=1;n<=10;n++)
				v[n-1] = Math.Round(Math.Pow(1.04,n)*0.04/(Math.Pow(1.04,n)-1),2);
			return v;
		}
	}

	/// <summary>
	/// 钢丝绳安全系数 K by use.
	/// </summary>
	public class FormLFSAQXS : FormPick
	{
		/// <summary>
		/// The two arrays are parallel by position, so 缆风绳 maps to 3.5 and 用于载人的升降机 maps to 14.
		/// </summary>
		public FormLFSAQXS() : base("缆风绳安全系数K",
			new string[]{"缆风绳","用于手动起重设备","用于机动起重设备","作吊索(无弯曲)","作捆绑吊索","用于载人的升降机"},
			new double[]{3.5,4.5,5,6,8,14})
		{
		}
	}

	/// <summary>
	/// A drawing of the structure; the drawings are not in the tree, so the page is blank.
	/// </summary>
	public class FormPicture : Form
	{
		/// <summary>
		/// This form keeps the default sizable border, unlike FormPick, so docking the PictureBox
		/// to Fill makes the white area follow the window when it is resized.
		/// </summary>
		public FormPicture(string title)
		{
			this.Text = title;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ClientSize = new Size(480,400);
			PictureBox picture = new PictureBox();
			picture.Dock = DockStyle.Fill;
			picture.BackColor = Color.White;
			this.Controls.Add(picture);
		}
	}
	public class FormJJSYT : FormPicture
	{
		/// <summary>
		/// Each subclass only fixes the window title.
		/// </summary>
		public FormJJSYT() : base("井架示意图") {}
	}
	public class FormFQJSYT : FormPicture
	{
		public FormFQJSYT() : base("附墙架示意图") {}
	}
	public class FormFHPLMT : FormPicture
	{
		public FormFHPLMT() : base("防护棚立面图") {}
	}
	public class FormZLMT : FormPicture
	{
		public FormZLMT() : base("正立面图") {}
	}
	public class FormXLMT : FormPicture
	{
		public FormXLMT() : base("斜立面图") {}
	}
}
