/*
 * A form for editing one work unit's shed parameters, built on a shared base editor. Three
 * dropdowns are filled from small in-memory tables before the base class receives the object, and
 * then a query object is placed on the work unit. Before values are accepted, the pole spacing
 * along the chosen laying direction must be a whole multiple of the horizontal pipe spacing a. Two
 * buttons open modal dialogs: one edits the same work unit's foundation settings, and the other
 * only shows a drawing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using ProjectSetting;
using UIBase;
using JSJWork_LDJUI;

namespace Other_WorkUnitUI.JGDZ_WorkUnitUI
{
	/// <summary>
	/// 井架防护棚
	/// </summary>
	public class JGDZ_JJFHPEditor : UIBase.WorkUnitEditor
	{
		#region
		//windows 窗体设计生成代码
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button btnDJCS;
		/// <summary>
		/// The items are fixed in InitializeComponent ("0.8" through "1") and the style is
		/// DropDownList, so the user can pick only one of those five values and cannot type
		/// another.
		/// </summary>
		private System.Windows.Forms.ComboBox Field_czlxs;
		private System.Windows.Forms.Label label11;
		/// <summary>
		/// The MyComboBox fields are editable text boxes capped at six characters by MaxLength, so
		/// ValidataData may get any typed text, including empty text.
		/// </summary>
		private JSJWork_LDJUI.MyComboBox Field_lgbj;
		private JSJWork_LDJUI.MyComboBox Field_fhpgd;
		private JSJWork_LDJUI.MyComboBox Field_lghj;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.GroupBox groupBox2;
		private JSJWork_LDJUI.MyComboBox Field_hzbzz;
		private System.Windows.Forms.Label label17;
		private JSJWork_LDJUI.MyComboBox Field_djbzz;
		private JSJWork_LDJUI.MyComboBox Field_jsbzz;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private JSJWork_LDJUI.MyComboBox Field_a;
		private JSJWork_LDJUI.MyComboBox Field_hs;
		private System.Windows.Forms.ComboBox Field_ljfs;
		private System.Windows.Forms.Label label4;
		private JSJWork_LDJUI.MyComboBox Field_h2;
		private JSJWork_LDJUI.MyComboBox Field_sxfhcjj;
		private JSJWork_LDJUI.MyComboBox Field_lgzj;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Button btnlmt;	
		private System.Windows.Forms.ComboBox Field_gglx;
		private System.Windows.Forms.ComboBox Field_dsfs;
		
		#endregion
		////////////////////非窗体设计器代码/////////////////////////
		private System.Data.DataSet _ds =null;  //数据源
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		public JGDZ_JJFHPEditor()
		{	
			// The tab page and system button panel laid out here are not declared in this class,
			// so they must already exist from the base class when this runs.
			InitializeComponent();
				}
		public override void SetData(MyObject obj)
		{
			// The dropdown lists are filled before base.SetData runs, so their data sources exist
			// when the base class handles the object.
			InitData();
			base.SetData(obj);
			// The query object is assigned after base.SetData, so it is set on the work unit as it
			// stands after the base call.
			_workUnit.DBQuery= new OtherDataAccess.结构吊装.DataAccessJGDZ();
		}

		/// <summary>
		/// 初始化
		/// </summary>
		private void InitData()
		{
			// The dataset is fetched here but is not read anywhere else in this form.
			_ds=OtherDataAccess.结构吊装.DataAccessJGDZ.GetDataSet();
			#region 防护棚钢管搭设方式
			//钢管搭设方式
			DataTable dsTable = new DataTable();
			// Each call to InitData builds new tables, so calling SetData again rebinds every
			// dropdown to new data. The columns are given no type, so the ids are stored as text.
			dsTable.Columns.Add(new DataColumn("id"));
			dsTable.Columns.Add(new DataColumn("name"));
			DataRow row = dsTable.NewRow();

			row["id"] = 0;
			row["name"] = "钢管沿横向搭设";
			dsTable.Rows.Add(row);
			row = dsTable.NewRow();

			row["id"] = 1;
			row["name"] = "钢管沿纵向搭设";
			dsTable.Rows.Add(row);
			// The dropdown's selected value is the id column. ValidataData treats id 0 as
			// transverse laying, so the order of these rows matters.
			Field_dsfs.DataSource = dsTable;
			Field_dsfs.DisplayMember = "name";
			Field_dsfs.ValueMember = "id";

			#endregion
			#region 防护棚扣件连接方式
			DataTable dsTable2 = new DataTable();
			dsTable2.Columns.Add(new DataColumn("id"));
			dsTable2.Columns.Add(new DataColumn("name"));
			DataRow row2 = dsTable2.NewRow();

			row2["id"] = 0;
			row2["name"] = "单扣件";
			dsTable2.Rows.Add(row2);			
			row2 = dsTable2.NewRow();
			
			row2["id"] = 1;
			row2["name"] = "双扣件";
			dsTable2.Rows.Add(row2);			
			// ValidataData does not check this choice.
			Field_ljfs.DataSource = dsTable2;
			Field_ljfs.DisplayMember = "name";
			Field_ljfs.ValueMember = "id";
			#endregion
			#region 钢管类型
			DataTable dsTable3 = new DataTable();
			dsTable3.Columns.Add(new DataColumn("id"));
			dsTable3.Columns.Add(new DataColumn("name"));
			DataRow row3 = dsTable3.NewRow();

			row3["id"] = 0;
			row3["name"] = "Φ48×3.5";
			dsTable3.Rows.Add(row3);
			row3 = dsTable3.NewRow();

			row3["id"] = 1;
			row3["name"] = "Φ48×3.25";
			dsTable3.Rows.Add(row3);
			row3 = dsTable3.NewRow();
			row3["id"] = 2;
			row3["name"] = "Φ48×3.2";
			dsTable3.Rows.Add(row3);

			row3 = dsTable3.NewRow();
			row3["id"] = 3;
			row3["name"] = "Φ48×3";
			dsTable3.Rows.Add(row3);
			row3 = dsTable3.NewRow();
			row3["id"] = 4;
			row3["name"] = "Φ51×3";
			dsTable3.Rows.Add(row3);
			// The five pipe rows take ids 0 to 4 in the order they are added. The stored value is
			// the id, not the text, so inserting or reordering rows changes which pipe an existing
			// id means.
			Field_gglx.DataSource = dsTable3;
			Field_gglx.DisplayMember = "name";
			Field_gglx.ValueMember = "id";


			#endregion
		}
		/// <summary>
		/// 地基参数
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDJCS_Click(object sender, System.EventArgs e)
		{
			// ShowDialog does not dispose the form when it closes, so the using block releases it
			// once the dialog returns.
			using(FormDJCS frm =new FormDJCS())
			{
				// The foundation dialog gets the same work unit, so its edits apply to the data this
				// editor holds.
				frm.SetData(_workUnit);
				frm.ShowDialog();
			}
		}
        /// <summary>
        /// The click handler is wired in InitializeComponent.
        /// </summary>
        private void btnlmt_Click(object sender, EventArgs e)
        {
            // The elevation dialog takes no data and only shows the drawing.
            using (FormFHPLMT frm = new FormFHPLMT())
            {
                frm.ShowDialog();
            }
        }
		/// <summary>
		/// The override adds nothing and only forwards to the base implementation.
		/// </summary>
		public override void FetchData()
		{
            base.FetchData();
		}
		
		/// <summary>
		/// Exactly one span is checked on each call. If the check passes, the method returns true
		/// at once, so the span for the other direction is never checked here.
		/// </summary>
		protected override bool ValidataData()
		{
			// Only the span that runs along the laying direction is checked. Transverse (id 0)
			// checks lb against a, and any other value checks la. The id column is untyped, so the
			// value arrives as text and is parsed. double.Parse throws on empty or non-numeric
			// text in these fields, and ApplyData reports that as a bad value.
			int ldx=int.Parse(Field_dsfs.SelectedValue.ToString());
			// For example, picking the second laying option gives id 1, so this block is skipped
			// and only la is checked below.
			if(ldx==0)//横向搭设
			{
				//立杆横距lb必须为钢管间距a的倍数
				double lb=double.Parse(Field_lghj.Text);
				double a=double.Parse(Field_a.Text);
				double resta=lb/a;
				// The ratio is compared to its nearest whole number with a 1e-9 tolerance, not
				// with ==, because decimal inputs are not exact in double. For example, lb=1.2 and
				// a=0.3 give 3.9999999999999996, which passes as 4; lb=1.3 gives 4.33 and is
				// rejected. If a is 0, the ratio is infinity or NaN, the comparison is false, and
				// the value is rejected.
				bool result=Math.Abs(resta-Math.Round(resta))<1e-9;
				if(result)
				{
					return true;
				}
				else
				{
					// Selecting and focusing the offending field before the message box lets the
					// user retype it right after closing the box.
					Field_lghj.SelectAll();
					Field_lghj.Focus();
					MessageBox.Show("立杆横距lb必须为水平钢管间距a的倍数!");
			                       return false;
				}
				
			}
			//立杆纵距la必须为钢管间距a的倍数
			double la=double.Parse(Field_lgzj.Text);
			// Field_a is parsed again because the a from the lb branch is scoped to that block and
			// cannot be seen here.
			double aa=double.Parse(Field_a.Text);
			double resta1=la/aa;
			// The same tolerance applies as in the lb check. For example, la=1.5 with a=0.5 gives
			// 3 and passes, while a=0.4 gives 3.75 and fails.
			bool result1=Math.Abs(resta1-Math.Round(resta1))<1e-9;
			if(result1)
			{
				return true;
			}
			else
			{
				// As in the lb branch, the field is selected and focused before the message
				// appears.
				Field_lgzj.SelectAll();
				Field_lgzj.Focus();
				MessageBox.Show("立杆纵距la必须为水平钢管间距a的倍数!");
			    return false;
			}
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true, not on the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			// The base class is called on both the disposing and finalizer paths so that it can
			// release its own resources.
			base.Dispose( disposing );
		}
		#region
		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.Field_gglx = new System.Windows.Forms.ComboBox();
			this.Field_dsfs = new System.Windows.Forms.ComboBox();
			this.Field_a = new JSJWork_LDJUI.MyComboBox();
			this.Field_hs = new JSJWork_LDJUI.MyComboBox();
			this.Field_ljfs = new System.Windows.Forms.ComboBox();
			this.label4 = new System.Windows.Forms.Label();
			this.Field_h2 = new JSJWork_LDJUI.MyComboBox();
			this.Field_sxfhcjj = new JSJWork_LDJUI.MyComboBox();
			this.Field_lgzj = new JSJWork_LDJUI.MyComboBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.Field_czlxs = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.Field_lgbj = new JSJWork_LDJUI.MyComboBox();
			this.Field_fhpgd = new JSJWork_LDJUI.MyComboBox();
			this.Field_lghj = new JSJWork_LDJUI.MyComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.btnDJCS = new System.Windows.Forms.Button();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.Field_hzbzz = new JSJWork_LDJUI.MyComboBox();
			this.label17 = new System.Windows.Forms.Label();
			this.Field_djbzz = new JSJWork_LDJUI.MyComboBox();
			this.Field_jsbzz = new JSJWork_LDJUI.MyComboBox();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.btnlmt = new System.Windows.Forms.Button();
			this.tabPageXXXXXXXXXXX.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabPageXXXXXXXXXXX
			// 
			this.tabPageXXXXXXXXXXX.AutoScroll = true;
			this.tabPageXXXXXXXXXXX.Controls.Add(this.btnlmt);
			this.tabPageXXXXXXXXXXX.Controls.Add(this.groupBox2);
			this.tabPageXXXXXXXXXXX.Controls.Add(this.groupBox1);
			this.tabPageXXXXXXXXXXX.Controls.Add(this.label3);
			this.tabPageXXXXXXXXXXX.Controls.Add(this.btnDJCS);
			this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnDJCS, 0);
			this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.label3, 0);
			this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.groupBox1, 0);
			this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.panelSystemButtons, 0);
			this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.groupBox2, 0);
			this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnlmt, 0);
			// 
			// panelSystemButtons
			// 
			this.panelSystemButtons.Location = new System.Drawing.Point(9, 414);
			this.panelSystemButtons.Size = new System.Drawing.Size(654, 40);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.Field_gglx);
			this.groupBox1.Controls.Add(this.Field_dsfs);
			this.groupBox1.Controls.Add(this.Field_a);
			this.groupBox1.Controls.Add(this.Field_hs);
			this.groupBox1.Controls.Add(this.Field_ljfs);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.Field_h2);
			this.groupBox1.Controls.Add(this.Field_sxfhcjj);
			this.groupBox1.Controls.Add(this.Field_lgzj);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.label6);
			this.groupBox1.Controls.Add(this.label7);
			this.groupBox1.Controls.Add(this.label8);
			this.groupBox1.Controls.Add(this.label14);
			this.groupBox1.Controls.Add(this.Field_czlxs);
			this.groupBox1.Controls.Add(this.label11);
			this.groupBox1.Controls.Add(this.Field_lgbj);
			this.groupBox1.Controls.Add(this.Field_fhpgd);
			this.groupBox1.Controls.Add(this.Field_lghj);
			this.groupBox1.Controls.Add(this.label15);
			this.groupBox1.Controls.Add(this.label13);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Controls.Add(this.label10);
			this.groupBox1.Controls.Add(this.label9);
			this.groupBox1.Location = new System.Drawing.Point(9, 44);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(654, 206);
			this.groupBox1.TabIndex = 3;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "构造参数";
			// 
			// Field_gglx
			// 
			this.Field_gglx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Field_gglx.FormattingEnabled = true;
			this.Field_gglx.Location = new System.Drawing.Point(152, 142);
			this.Field_gglx.Name = "Field_gglx";
			this.Field_gglx.Size = new System.Drawing.Size(121, 20);
			this.Field_gglx.TabIndex = 87;
			// 
			// Field_dsfs
			// 
			this.Field_dsfs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Field_dsfs.FormattingEnabled = true;
			this.Field_dsfs.Location = new System.Drawing.Point(152, 114);
			this.Field_dsfs.Name = "Field_dsfs";
			this.Field_dsfs.Size = new System.Drawing.Size(121, 20);
			this.Field_dsfs.TabIndex = 86;
			// 
			// Field_a
			// 
			this.Field_a.FormattingEnabled = true;
			this.Field_a.Location = new System.Drawing.Point(520, 142);
			this.Field_a.MaxLength = 6;
			this.Field_a.Name = "Field_a";
			this.Field_a.Size = new System.Drawing.Size(121, 20);
			this.Field_a.TabIndex = 85;
			// 
			// Field_hs
			// 
			this.Field_hs.FormattingEnabled = true;
			this.Field_hs.Location = new System.Drawing.Point(520, 114);
			this.Field_hs.MaxLength = 6;
			this.Field_hs.Name = "Field_hs";
			this.Field_hs.Size = new System.Drawing.Size(121, 20);
			this.Field_hs.TabIndex = 84;
			// 
			// Field_ljfs
			// 
			this.Field_ljfs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Field_ljfs.FormattingEnabled = true;
			this.Field_ljfs.Location = new System.Drawing.Point(520, 170);
			this.Field_ljfs.Name = "Field_ljfs";
			this.Field_ljfs.Size = new System.Drawing.Size(121, 20);
			this.Field_ljfs.TabIndex = 83;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(289, 174);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(77, 12);
			this.label4.TabIndex = 82;
			this.label4.Text = "扣件连接方式";
			// 
			// Field_h2
			// 
			this.Field_h2.FormattingEnabled = true;
			this.Field_h2.Location = new System.Drawing.Point(520, 86);
			this.Field_h2.MaxLength = 6;
			this.Field_h2.Name = "Field_h2";
			this.Field_h2.Size = new System.Drawing.Size(121, 20);
			this.Field_h2.TabIndex = 81;
			// 
			// Field_sxfhcjj
			// 
			this.Field_sxfhcjj.FormattingEnabled = true;
			this.Field_sxfhcjj.Location = new System.Drawing.Point(520, 58);
			this.Field_sxfhcjj.MaxLength = 6;
			this.Field_sxfhcjj.Name = "Field_sxfhcjj";
			this.Field_sxfhcjj.Size = new System.Drawing.Size(121, 20);
			this.Field_sxfhcjj.TabIndex = 80;
			// 
			// Field_lgzj
			// 
			this.Field_lgzj.FormattingEnabled = true;
			this.Field_lgzj.Location = new System.Drawing.Point(520, 30);
			this.Field_lgzj.MaxLength = 6;
			this.Field_lgzj.Name = "Field_lgzj";
			this.Field_lgzj.Size = new System.Drawing.Size(121, 20);
			this.Field_lgzj.TabIndex = 79;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Location = new System.Drawing.Point(289, 34);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(83, 12);
			this.label5.TabIndex = 78;
			this.label5.Text = "立杆纵距la(m)";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(289, 62);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(119, 12);
			this.label6.TabIndex = 77;
			this.label6.Text = "上下防护层间距h1(m)";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(289, 118);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(227, 12);
			this.label7.TabIndex = 76;
			this.label7.Text = "斜撑与立杆连接点到下防护层的距离hs(m)";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(289, 146);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(101, 12);
			this.label8.TabIndex = 75;
			this.label8.Text = "水平钢管间距a(m)";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(289, 90);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(203, 12);
			this.label14.TabIndex = 74;
			this.label14.Text = "斜撑与立杆连接点与地面的距离h2(m)";
			// 
			// Field_czlxs
			// 
			this.Field_czlxs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.Field_czlxs.FormattingEnabled = true;
			this.Field_czlxs.Items.AddRange(new object[] {"0.8", "0.85", "0.9", "0.95", "1"});
			this.Field_czlxs.Location = new System.Drawing.Point(152, 170);
			this.Field_czlxs.Name = "Field_czlxs";
			this.Field_czlxs.Size = new System.Drawing.Size(121, 20);
			this.Field_czlxs.TabIndex = 69;
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(12, 174);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(125, 12);
			this.label11.TabIndex = 68;
			this.label11.Text = "扣件抗滑移承载力系数";
			// 
			// Field_lgbj
			// 
			this.Field_lgbj.FormattingEnabled = true;
			this.Field_lgbj.Location = new System.Drawing.Point(152, 86);
			this.Field_lgbj.MaxLength = 6;
			this.Field_lgbj.Name = "Field_lgbj";
			this.Field_lgbj.Size = new System.Drawing.Size(121, 20);
			this.Field_lgbj.TabIndex = 67;
			// 
			// Field_fhpgd
			// 
			this.Field_fhpgd.FormattingEnabled = true;
			this.Field_fhpgd.Location = new System.Drawing.Point(152, 58);
			this.Field_fhpgd.MaxLength = 6;
			this.Field_fhpgd.Name = "Field_fhpgd";
			this.Field_fhpgd.Size = new System.Drawing.Size(121, 20);
			this.Field_fhpgd.TabIndex = 66;
			// 
			// Field_lghj
			// 
			this.Field_lghj.FormattingEnabled = true;
			this.Field_lghj.Location = new System.Drawing.Point(152, 30);
			this.Field_lghj.MaxLength = 6;
			this.Field_lghj.Name = "Field_lghj";
			this.Field_lghj.Size = new System.Drawing.Size(121, 20);
			this.Field_lghj.TabIndex = 65;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(12, 34);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(83, 12);
			this.label15.TabIndex = 64;
			this.label15.Text = "立杆横距lb(m)";
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(12, 62);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(89, 12);
			this.label13.TabIndex = 63;
			this.label13.Text = "防护棚高度H(m)";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(12, 118);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(101, 12);
			this.label12.TabIndex = 62;
			this.label12.Text = "水平钢管搭设方式";
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(12, 146);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(53, 12);
			this.label10.TabIndex = 61;
			this.label10.Text = "钢管类型";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(12, 90);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(77, 12);
			this.label9.TabIndex = 60;
			this.label9.Text = "立杆步距h(m)";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.Location = new System.Drawing.Point(258, 14);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(130, 24);
			this.label3.TabIndex = 4;
			this.label3.Text = "井架防护棚";
			// 
			// btnDJCS
			// 
			this.btnDJCS.Location = new System.Drawing.Point(13, 372);
			this.btnDJCS.Name = "btnDJCS";
			this.btnDJCS.Size = new System.Drawing.Size(84, 23);
			this.btnDJCS.TabIndex = 70;
			this.btnDJCS.Text = "地基参数";
			this.btnDJCS.UseVisualStyleBackColor = true;
			this.btnDJCS.Click += new System.EventHandler(this.btnDJCS_Click);
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.Field_hzbzz);
			this.groupBox2.Controls.Add(this.label17);
			this.groupBox2.Controls.Add(this.Field_djbzz);
			this.groupBox2.Controls.Add(this.Field_jsbzz);
			this.groupBox2.Controls.Add(this.label23);
			this.groupBox2.Controls.Add(this.label24);
			this.groupBox2.Location = new System.Drawing.Point(9, 259);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(654, 95);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "荷载参数";
			// 
			// Field_hzbzz
			// 
			this.Field_hzbzz.FormattingEnabled = true;
			this.Field_hzbzz.Location = new System.Drawing.Point(485, 30);
			this.Field_hzbzz.MaxLength = 6;
			this.Field_hzbzz.Name = "Field_hzbzz";
			this.Field_hzbzz.Size = new System.Drawing.Size(121, 20);
			this.Field_hzbzz.TabIndex = 79;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(289, 34);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(179, 12);
			this.label17.TabIndex = 78;
			this.label17.Text = "高空坠落物最大荷载标准值N(kN)";
			// 
			// Field_djbzz
			// 
			this.Field_djbzz.FormattingEnabled = true;
			this.Field_djbzz.Location = new System.Drawing.Point(152, 58);
			this.Field_djbzz.MaxLength = 6;
			this.Field_djbzz.Name = "Field_djbzz";
			this.Field_djbzz.Size = new System.Drawing.Size(121, 20);
			this.Field_djbzz.TabIndex = 66;
			// 
			// Field_jsbzz
			// 
			this.Field_jsbzz.FormattingEnabled = true;
			this.Field_jsbzz.Location = new System.Drawing.Point(152, 30);
			this.Field_jsbzz.MaxLength = 6;
			this.Field_jsbzz.Name = "Field_jsbzz";
			this.Field_jsbzz.Size = new System.Drawing.Size(121, 20);
			this.Field_jsbzz.TabIndex = 65;
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.Location = new System.Drawing.Point(12, 34);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(107, 12);
			this.label23.TabIndex = 64;
			this.label23.Text = "脚手板自重(kN/㎡)";
			// 
			// label24
			// 
			this.label24.AutoSize = true;
			this.label24.Location = new System.Drawing.Point(12, 62);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(137, 12);
			this.label24.TabIndex = 63;
			this.label24.Text = "拦杆及挡脚板自重(kN/m)";
			// 
			// btnlmt
			// 
			this.btnlmt.Location = new System.Drawing.Point(126, 372);
			this.btnlmt.Name = "btnlmt";
			this.btnlmt.Size = new System.Drawing.Size(107, 23);
			this.btnlmt.TabIndex = 71;
			this.btnlmt.Text = "防护棚立面图";
			this.btnlmt.UseVisualStyleBackColor = true;
			this.btnlmt.Click += new System.EventHandler(this.btnlmt_Click);
			// 
			// JGDZ_JJFHPEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "JGDZ_JJFHPEditor";
			this.tabPageXXXXXXXXXXX.ResumeLayout(false);
			this.tabPageXXXXXXXXXXX.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
		#endregion

	}
}
