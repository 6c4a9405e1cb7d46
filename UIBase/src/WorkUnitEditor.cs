/*
 * The base editor every work unit opens in. It provides a 参数 tab and a row of buttons for OK,
 * Calculate, save or load defaults, and the calculator code. SetData copies the unit's fields into
 * every descendant control whose name starts with Field_, and FetchData copies them back in the
 * same way. Only the plain base type also builds a grid of the unit's parameter definitions.
 * ApplyData, and CalculateUnit after it, return null on success and otherwise a message that the
 * button handlers show.
 */
namespace UIBase
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using ProjectSetting;

	/// <summary>
	/// The editor of a work unit. Every control named Field_&lt;x&gt; shows and stores the unit's field
	/// of that name; with no subclass it shows the unit's parameter definitions for editing.
	/// </summary>
	public class WorkUnitEditor : UserControl
	{
		protected WorkUnit _workUnit;
		protected TabControl tabControl;
		protected TabPage tabPageXXXXXXXXXXX;
		protected Panel panelSystemButtons;
		private DataGridView _gridParameters;

		public WorkUnitEditor()
		{
			tabControl = new TabControl();
			tabControl.Dock = DockStyle.Fill;
			tabPageXXXXXXXXXXX = new TabPage("参数");
			panelSystemButtons = new Panel();
			panelSystemButtons.Dock = DockStyle.Bottom;
			panelSystemButtons.Height = 36;
			AddButton("确定",new EventHandler(btnOK_Click));
			AddButton("计算",new EventHandler(btnCalculate_Click));
			AddButton("保存为默认值",new EventHandler(btnSaveDefault_Click));
			AddButton("恢复默认值",new EventHandler(btnLoadDefault_Click));
			AddButton("计算代码",new EventHandler(btnCode_Click));
			tabPageXXXXXXXXXXX.Controls.Add(panelSystemButtons);
			tabControl.TabPages.Add(tabPageXXXXXXXXXXX);
			this.Controls.Add(tabControl);
			this.Size = new Size(640,480);
			// Only an editor of exactly this type gets the parameter grid. Subclasses leave
			// _gridParameters null, so SetData and FetchData skip it.
			if(this.GetType()==typeof(WorkUnitEditor))
			{
				_gridParameters = new DataGridView();
				_gridParameters.Dock = DockStyle.Fill;
				_gridParameters.AllowUserToAddRows = false;
				_gridParameters.AllowUserToDeleteRows = false;
				_gridParameters.RowHeadersVisible = false;
				_gridParameters.Columns.Add("FieldName","字段");
				_gridParameters.Columns.Add("AliasName","参数");
				_gridParameters.Columns.Add("Value","值");
				// The hidden first column holds the field name that FetchData writes back to.
				// Users can only edit the value column.
				_gridParameters.Columns[0].Visible = false;
				_gridParameters.Columns[1].ReadOnly = true;
				_gridParameters.Columns[1].Width = 260;
				_gridParameters.Columns[2].Width = 200;
				tabPageXXXXXXXXXXX.Controls.Add(_gridParameters);
				_gridParameters.BringToFront();
			}
		}
		private void AddButton(string text,EventHandler click)
		{
			Button button = new Button();
			button.Text = text;
			// Buttons are placed by how many are already in the panel: the first at x 6, then 106,
			// 206, 306 and 406.
			button.SetBounds(6+panelSystemButtons.Controls.Count*100,5,95,26);
			button.Click += click;
			panelSystemButtons.Controls.Add(button);
		}

		public virtual void SetData(MyObject obj)
		{
			_workUnit = obj as WorkUnit;
			if(_gridParameters!=null)
			{
				_gridParameters.Rows.Clear();
				foreach(ParametersDefineDataSet.ParametersDefineRow def in _workUnit.ParametersDefines.ParametersDefine)
					_gridParameters.Rows.Add(def.FieldName,def.AliasName,_workUnit.GetByField(def.FieldName));
			}
			SetControls(this);
		}
		private void SetControls(Control parent)
		{
			foreach(Control c in parent.Controls)
			{
				// The full control name, prefix included, is the field key. Recursion goes into
				// every child as well, including children of Field_ controls.
				if(c.Name.StartsWith("Field_"))
				{
					string val = _workUnit.GetByField(c.Name);
					if(c is ComboBox)
					{
						ComboBox cb = (ComboBox)c;
						// A bound combo box with a ValueMember reads its selection from the field
						// "<name>_<ValueMember>". For example, Field_Steel with ValueMember Id
						// reads Field_Steel_Id.
						string selected = cb.ValueMember!="" ? _workUnit.GetByField(c.Name+"_"+cb.ValueMember) : null;
						if(selected!=null && cb.DataSource!=null)
						{
							// The stored text is given back in the type of the list's values.
							object current = cb.SelectedValue;
							// If the list's current value is an int, the stored text "3" is
							// converted to the int 3 before selecting. With nothing selected yet,
							// the text itself is used.
							cb.SelectedValue = current==null ? (object)selected : Convert.ChangeType(selected,current.GetType());
						}
						else if(val!=null)
							cb.Text = val;
					}
					else if(c is CheckBox)
					{
						if(val!=null)
							((CheckBox)c).Checked = IsTrue(val);
					}
					else if(c is RadioButton)
					{
						if(val!=null)
							((RadioButton)c).Checked = IsTrue(val);
					}
					else if(val!=null)
					{
						c.Text = val;
					}
				}
				SetControls(c);
			}
		}
		private static bool IsTrue(string val)
		{
			// "1", or "true" in any case, means checked. Any other stored text unchecks the box.
			return val=="1" || string.Equals(val,"true",StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Writes the controls back into the unit; SetField's range check throws on a bad value.
		/// </summary>
		public virtual void FetchData()
		{
			if(_gridParameters!=null)
			{
				// Committing the edit first makes sure a value still being typed in a cell is
				// stored too. An empty cell is stored as "".
				_gridParameters.EndEdit();
				foreach(DataGridViewRow row in _gridParameters.Rows)
					_workUnit.SetField((string)row.Cells[0].Value,row.Cells[2].Value==null ? "" : row.Cells[2].Value.ToString());
			}
			FetchControls(this);
		}
		private void FetchControls(Control parent)
		{
			foreach(Control c in parent.Controls)
			{
				if(c.Name.StartsWith("Field_"))
				{
					if(c is ComboBox)
					{
						ComboBox cb = (ComboBox)c;
						// The text is always stored. The selected value and the shown text of the
						// item also go into "<name>_<ValueMember>" and "<name>_<DisplayMember>"
						// when those members are set and an item is selected.
						_workUnit.SetField(c.Name,cb.Text);
						if(cb.ValueMember!="" && cb.SelectedValue!=null)
							_workUnit.SetField(c.Name+"_"+cb.ValueMember,cb.SelectedValue);
						if(cb.DisplayMember!="" && cb.SelectedItem!=null)
							_workUnit.SetField(c.Name+"_"+cb.DisplayMember,cb.GetItemText(cb.SelectedItem));
					}
					else if(c is CheckBox)
						_workUnit.SetField(c.Name,((CheckBox)c).Checked);
					else if(c is RadioButton)
						_workUnit.SetField(c.Name,((RadioButton)c).Checked);
					else
						_workUnit.SetField(c.Name,c.Text);
				}
				FetchControls(c);
			}
		}
		protected virtual bool ValidataData()
		{
			return true;
		}

		/// <summary>
		/// Checks and stores the edited values; the message of a bad value is given back.
		/// </summary>
		public string ApplyData()
		{
			try
			{
				// A failed check returns "" rather than null. ShowMessage shows nothing for it,
				// but callers still treat it as a stop.
				if(!ValidataData())
					return "";
				// An exception from storing a bad value ends the store part-way. Fields written
				// before it keep their new values.
				FetchData();
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
			return null;
		}
		/// <summary>
		/// Stores the values, checks the licence, calculates and opens the report window. Gives
		/// back the message to show, or null when the report opened.
		/// </summary>
		public string CalculateUnit()
		{
			// Any non-null result, the empty one from a failed check included, stops before
			// calculating.
			string message = ApplyData();
			if(message!=null)
				return message;
			// The licence is checked again on every calculation, after the values are stored.
			_workUnit.ReInit();
			if(!_workUnit.IsInitOk())
				return "没有检测到加密锁，或加密锁未授权本项计算，不能计算。";
			try
			{
				DoCalculate();
			}
			catch(Exception ex)
			{
				return ex.Message;
			}
			return null;
		}
		protected virtual void DoCalculate()
		{
			// Subclasses that override this usually call it after their own checks so the report
			// still opens.
			_workUnit.Calculate(DOCTypeEnum.RTF);
			using(FormReport form = new FormReport(_workUnit))
			{
				form.ShowDialog();
			}
		}
		private static void ShowMessage(string message)
		{
			// Null and empty messages are both taken as success and show nothing.
			if(!string.IsNullOrEmpty(message))
				MessageBox.Show(message,"施工安全验算软件",MessageBoxButtons.OK,MessageBoxIcon.Warning);
		}
		private void btnOK_Click(object sender,EventArgs e)
		{
			ShowMessage(ApplyData());
		}
		private void btnCalculate_Click(object sender,EventArgs e)
		{
			ShowMessage(CalculateUnit());
		}
		private void btnSaveDefault_Click(object sender,EventArgs e)
		{
			string message = ApplyData();
			if(message!=null)
			{
				ShowMessage(message);
				return;
			}
			_workUnit.SaveAsDefault();
			MessageBox.Show("已保存为默认值。","施工安全验算软件");
		}
		private void btnLoadDefault_Click(object sender,EventArgs e)
		{
			_workUnit.LoadDefault();
			// Calling SetData again, including a subclass's override, puts the loaded defaults
			// back into the controls.
			SetData(_workUnit);
		}
		private void btnCode_Click(object sender,EventArgs e)
		{
			using(FormCalCode form = new FormCalCode(_workUnit))
			{
				form.ShowDialog();
			}
		}
	}
}
