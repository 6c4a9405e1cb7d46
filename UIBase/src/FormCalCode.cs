/*
 * Lets the user view, edit and compile a work unit's calculator source. Choosing a language
 * reloads the unit's template source for that language, and Compile passes the edited text and
 * language to the unit's BuildCal. Each diagnostic, or a thrown exception's message, is listed
 * below the code.
 */
namespace UIBase
{
	using System;
	using System.CodeDom.Compiler;
	using System.Drawing;
	using System.Windows.Forms;
	using ProjectSetting;

	/// <summary>
	/// Shows a unit's calculator code, compiles it into the unit's calculator and lists the errors.
	/// </summary>
	public class FormCalCode : Form
	{
		private WorkUnit _workUnit;
		private ComboBox _language = new ComboBox();
		private TextBox _code = new TextBox();
		private ListBox _errors = new ListBox();

		public FormCalCode(WorkUnit unit)
		{
			_workUnit = unit;
			this.Text = "计算代码 - "+unit.Name;
			this.Size = new Size(800,600);
			this.StartPosition = FormStartPosition.CenterParent;
			Panel top = new Panel();
			top.Dock = DockStyle.Top;
			top.Height = 34;
			_language.DropDownStyle = ComboBoxStyle.DropDownList;
			_language.Items.AddRange(new object[]{"C#","VB"});
			_language.SetBounds(6,6,80,22);
			_language.SelectedIndexChanged += new EventHandler(language_Changed);
			Button build = new Button();
			build.Text = "编译";
			build.SetBounds(96,4,80,26);
			build.Click += new EventHandler(build_Click);
			top.Controls.Add(_language);
			top.Controls.Add(build);
			_code.Multiline = true;
			_code.ScrollBars = ScrollBars.Both;
			_code.WordWrap = false;
			_code.AcceptsTab = true;
			_code.Font = new Font(FontFamily.GenericMonospace,10);
			_code.Dock = DockStyle.Fill;
			_errors.Dock = DockStyle.Bottom;
			_errors.Height = 120;
			// The Fill code box is added first so the bottom list and the top bar dock first and
			// the code box takes the space left over.
			this.Controls.Add(_code);
			this.Controls.Add(_errors);
			this.Controls.Add(top);
			// Setting the index here raises language_Changed, which loads the C# template into the
			// editor. Switching language later replaces the text, so any unsaved edits are lost.
			_language.SelectedIndex = 0;
		}
		private void language_Changed(object sender,EventArgs e)
		{
			_code.Text = _workUnit.CalBasicCShapeCode((string)_language.SelectedItem);
		}
		private void build_Click(object sender,EventArgs e)
		{
			_errors.Items.Clear();
			CompilerResults results;
			try
			{
				results = _workUnit.BuildCal(_code.Text,(string)_language.SelectedItem);
			}
			catch(Exception ex)
			{
				_errors.Items.Add(ex.Message);
				return;
			}
			// Warnings are in Errors too and are listed in the same format, but only real errors
			// stop the success line with the built DLL path from appearing.
			foreach(CompilerError error in results.Errors)
				_errors.Items.Add("("+error.Line+","+error.Column+") "+error.ErrorNumber+": "+error.ErrorText);
			if(!results.Errors.HasErrors)
				_errors.Items.Add("编译成功："+_workUnit.WorkUnitCalDllPath);
		}
	}
}
