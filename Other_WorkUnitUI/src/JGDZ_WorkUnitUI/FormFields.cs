using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ProjectSetting;

namespace Other_WorkUnitUI.JGDZ_WorkUnitUI
{
	/// <summary>
	/// A dialog over some of a work unit's fields: a box per value and a list per choice from a
	/// table. 确定 stores them through SetField (its range message keeps the dialog open).
	/// </summary>
	public class FormFields : Form
	{
		protected WorkUnit _workUnit;
		private List<Control> _boxes = new List<Control>();
		private int _top = 12;

		public FormFields(string title)
		{
			this.Text = title;
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		/// <summary>
		/// A value box for field; its name is the field's.
		/// </summary>
		protected TextBox AddValue(string field,string caption)
		{
			TextBox box = new TextBox();
			AddRow(caption,box,field);
			return box;
		}
		/// <summary>
		/// A list over table: its value column goes to field, its shown column to nameField.
		/// </summary>
		protected ComboBox AddChoice(string field,string nameField,string caption,DataTable table,string valueMember,string displayMember)
		{
			ComboBox box = new ComboBox();
			box.DropDownStyle = ComboBoxStyle.DropDownList;
			box.Tag = nameField;
			AddRow(caption,box,field);
			box.DataSource = table;
			box.DisplayMember = displayMember;
			box.ValueMember = valueMember;
			return box;
		}
		private void AddRow(string caption,Control box,string field)
		{
			Label label = new Label();
			label.Text = caption;
			label.SetBounds(12,_top+3,220,20);
			box.Name = field;
			box.SetBounds(236,_top,140,20);
			this.Controls.Add(label);
			this.Controls.Add(box);
			_boxes.Add(box);
			_top += 28;
		}
		/// <summary>
		/// Adds 确定 and 取消 under the rows; called once the rows are added.
		/// </summary>
		protected void AddButtons()
		{
			Button ok = new Button();
			ok.Text = "确定";
			ok.SetBounds(206,_top+8,80,24);
			ok.Click += new EventHandler(btnOk_Click);
			Button cancel = new Button();
			cancel.Text = "取消";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.SetBounds(296,_top+8,80,24);
			this.Controls.Add(ok);
			this.Controls.Add(cancel);
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.ClientSize = new Size(390,_top+44);
		}

		public void SetData(WorkUnit workUnit)
		{
			_workUnit = workUnit;
			foreach(Control box in _boxes)
			{
				string val = workUnit.GetByField(box.Name);
				ComboBox cb = box as ComboBox;
				if(cb==null)
				{
					box.Text = val;
					continue;
				}
				DataTable table = (DataTable)cb.DataSource;
				for(int i=0;i<table.Rows.Count;i++)
				{
					if(table.Rows[i][cb.ValueMember].ToString()==val)
						cb.SelectedIndex = i;
				}
			}
		}

		/// <summary>
		/// Stores every box; false (with the message shown) when a value is refused.
		/// </summary>
		public bool Accept()
		{
			try
			{
				OnAccept();
				foreach(Control box in _boxes)
				{
					ComboBox cb = box as ComboBox;
					if(cb==null)
					{
						_workUnit.SetField(box.Name,box.Text);
					}
					else if(cb.SelectedIndex>=0)
					{
						DataRow row = ((DataTable)cb.DataSource).Rows[cb.SelectedIndex];
						_workUnit.SetField(box.Name,row[cb.ValueMember]);
						_workUnit.SetField((string)cb.Tag,row[cb.DisplayMember]);
					}
				}
			}
			catch(Exception ex)
			{
				MessageBox.Show(ex.Message,"提示信息");
				return false;
			}
			return true;
		}
		/// <summary>
		/// Work done before the boxes are stored (a dialog that derives values).
		/// </summary>
		protected virtual void OnAccept()
		{
		}
		private void btnOk_Click(object sender,EventArgs e)
		{
			if(Accept())
				this.DialogResult = DialogResult.OK;
		}
		protected static DataTable Table(string table)
		{
			return OtherDataAccess.结构吊装.DataAccessJGDZ.GetDataSet().Tables[table];
		}
		protected static DataTable Items(params string[] names)
		{
			DataTable dt = new DataTable();
			dt.Columns.Add("id",typeof(int));
			dt.Columns.Add("name");
			for(int i=0;i<names.Length;i++)
				dt.Rows.Add(i,names[i]);
			return dt;
		}
	}

	/// <summary>
	/// 摇臂杆参数 of the lattice hoist tower.
	/// </summary>
	public class FormYBBCS : FormFields
	{
		public FormYBBCS() : base("摇臂杆参数")
		{
			AddValue("Field_ybgzz","摇臂杆自重(kN/m)");
			AddValue("Field_ybgggwj","摇臂杆钢管外径(mm)");
			AddValue("Field_ybgggbh","摇臂杆钢管壁厚(mm)");
			AddValue("Field_ybgc","摇臂杆长度(m)");
			AddValue("Field_jl","摇臂杆支座至井架顶的距离(m)");
			AddValue("Field_jj1","变幅绳与水平面的夹角β(度)");
			AddValue("Field_jj2","摇臂杆与水平面的夹角α(度)");
			AddButtons();
		}
	}

	/// <summary>
	/// 架体参数: the angle sections of the legs and of the lacing.
	/// </summary>
	public class FormJTCS : FormFields
	{
		public FormJTCS() : base("架体参数")
		{
			AddChoice("Field_zzj_typeid","Field_zzj_typecaption","主肢角钢型号",Table("AngleIronSpec"),"typeid","typecaption");
			AddChoice("Field_ztj_typeid","Field_ztj_typecaption","缀条角钢型号",Table("AngleIronSpec").Copy(),"typeid","typecaption");
			AddButtons();
		}
	}

	/// <summary>
	/// 基础参数 of the tower's base slab.
	/// </summary>
	public class FormJCCS : FormFields
	{
		public FormJCCS() : base("基础参数")
		{
			AddValue("Field_dbhd","基础底板厚度(mm)");
			AddChoice("Field_qddj_typeid","Field_qddj_type","混凝土强度等级",Table("ValueOffcm"),"typeid","type");
			AddChoice("Field_gjjb_typeid","Field_gjjb_type","钢筋级别",Table("ValueOffy"),"TypeId","type");
			AddValue("Field_czl","地基承载力特征值(kPa)");
			AddChoice("Field_chkjc","Field_chkjc_name","基础验算",Items("按计算验算","按规范做法"),"id","name");
			AddButtons();
		}
	}

	/// <summary>
	/// 地基参数 of the protective shed and of the unloading platform.
	/// </summary>
	public class FormDJCS : FormFields
	{
		public FormDJCS() : base("地基参数")
		{
			AddChoice("Field_djlx_id","Field_djlx","地基土类型",Items("碎石土","砂土","粘性土","粉土"),"id","name");
			AddValue("Field_djcz","地基承载力特征值fak(kPa)");
			AddValue("Field_djtz","地基承载力调整系数kc");
			AddValue("Field_dzmj","立杆底座面积A(m²)");
			AddButtons();
		}
	}

	/// <summary>
	/// 风荷载设计值 q = 1.4·βz·μs·μz·ω0·B (kN/m): μs = 1.3φ for an angle-steel lattice, μz from
	/// the terrain class at the tower height (GB 50009), ω0 from the chosen city.
	/// </summary>
	public class FormFHZSJZ : FormFields
	{
		private static readonly double[] K = {1.284,1.000,0.544,0.262};
		private static readonly double[] A = {0.24,0.30,0.44,0.60};
		private static readonly double[] Min = {1.09,1.00,0.65,0.51};
		private ComboBox _city;
		private ComboBox _terrain;
		private TextBox _w0;
		private double _calValue;

		public FormFHZSJZ() : base("风荷载设计值")
		{
			_city = AddChoice("Field_dq_id","Field_dq_city","地区",Table("WindPressure"),"id","City");
			_w0 = AddValue("Field_jbfy","基本风压ω0(kN/m²)");
			_terrain = AddChoice("Field_ccdlb_id","Field_ccdlb_name","地面粗糙度类别",Items("A类","B类","C类","D类"),"id","name");
			AddValue("Field_fzxs","风振系数βz");
			AddValue("Field_dfxs","挡风系数φ");
			AddValue("Field_zykd","迎风面宽度B(m)");
			AddButtons();
			_city.SelectionChangeCommitted += new EventHandler(City_SelectionChangeCommitted);
		}
		public string Hstr { get; set; }
		public double CalValue
		{
			get{return _calValue;}
		}
		private void City_SelectionChangeCommitted(object sender,EventArgs e)
		{
			_w0.Text = ((DataRowView)_city.SelectedItem)["Value"].ToString();
		}
		protected override void OnAccept()
		{
			int c = Math.Max(_terrain.SelectedIndex,0);
			double z = double.Parse(Hstr);
			double uz = Math.Round(Math.Max(Min[c],K[c]*Math.Pow(z/10,A[c])),2);
			double us = Math.Round(1.3*double.Parse(Controls["Field_dfxs"].Text),2);
			_calValue = 1.4*double.Parse(Controls["Field_fzxs"].Text)*us*uz*double.Parse(_w0.Text)*double.Parse(Controls["Field_zykd"].Text);
			_workUnit.SetField("Field_bhxs",uz);
			_workUnit.SetField("Field_fztxxs",us);
			if(_city.SelectedIndex>=0)
			{
				DataRowView row = (DataRowView)_city.SelectedItem;
				_workUnit.SetField("Field_sf_id",row["sf_id"]);
				_workUnit.SetField("Field_sf_Province",row["Province"]);
			}
		}
	}
}
