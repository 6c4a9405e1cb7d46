/*
 * Provides an editor form for a work unit whose inputs describe a platform in two group boxes:
 * pole spacings, step height, tube type and spacing, coupler settings and several load values.
 * Each SetData call first fills three drop-down lists from fixed id/name tables, then hands the
 * object to the base editor. It then syncs the safety net weight box with its check box and swaps
 * the work unit's query object. ValidataData checks one rule: a pole spacing must divide evenly by
 * the tube spacing under the platform, with the build-direction list choosing which spacing. Three
 * buttons open modal dialogs, and only the foundation dialog receives the work unit.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Other_WorkUnit;
using ProjectSetting;
using OtherDataAccess.结构吊装;

using System.Data;
namespace Other_WorkUnitUI.JGDZ_WorkUnitUI
{
    public class JGDZ_JJLDXLPTEditor : UIBase.WorkUnitEditor
    {
        private GroupBox groupBox1;
        private GroupBox groupBox2;
        private JSJWork_LDJUI.MyComboBox Field_aqwzz;
        private JSJWork_LDJUI.MyComboBox Field_xlfz;
        private Label label14;
        private Label label16;
        private JSJWork_LDJUI.MyComboBox Field_lgzz;
        private JSJWork_LDJUI.MyComboBox Field_jsbzz;
        private Label label21;
        private Label label22;
        private JSJWork_LDJUI.MyComboBox Field_pscs;
        private JSJWork_LDJUI.MyComboBox Field_jsgd;
        private JSJWork_LDJUI.MyComboBox Field_jjl;
        private JSJWork_LDJUI.MyComboBox Field_lgbj;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label7;
        private Label label8;
        private JSJWork_LDJUI.MyComboBox Field_xs;
        private JSJWork_LDJUI.MyComboBox Field_lazj;
        private JSJWork_LDJUI.MyComboBox Field_lbhj;
        private Label label15;
        private Label label13;
        private Label label12;
        private Label label10;
        private Label label9;
        private Button btnBSB;
        private Button btnXLMT;
        private Button btnZLMT;
        private Button btnDJCS;
        private CheckBox Field_chk;
        private ComboBox Field_ljfs;
        private ComboBox Field_tsfs;
        private ComboBox Field_gglx;
        private Label label6;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls with layout suspended until every property is set. Each
        /// SetChildIndex(…, 0) moves a control to the front, so label6, set last, ends up on top.
        /// The three plain combo boxes use DropDownList, so only listed items can be picked, while
        /// the typed inputs are capped at six characters by MaxLength. The system button panel is
        /// moved to y 401, below the row of buttons at y 349.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Field_gglx = new System.Windows.Forms.ComboBox();
            this.Field_ljfs = new System.Windows.Forms.ComboBox();
            this.Field_tsfs = new System.Windows.Forms.ComboBox();
            this.Field_pscs = new JSJWork_LDJUI.MyComboBox();
            this.Field_jsgd = new JSJWork_LDJUI.MyComboBox();
            this.Field_jjl = new JSJWork_LDJUI.MyComboBox();
            this.Field_lgbj = new JSJWork_LDJUI.MyComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Field_xs = new JSJWork_LDJUI.MyComboBox();
            this.Field_lazj = new JSJWork_LDJUI.MyComboBox();
            this.Field_lbhj = new JSJWork_LDJUI.MyComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Field_chk = new System.Windows.Forms.CheckBox();
            this.Field_aqwzz = new JSJWork_LDJUI.MyComboBox();
            this.Field_xlfz = new JSJWork_LDJUI.MyComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.Field_lgzz = new JSJWork_LDJUI.MyComboBox();
            this.Field_jsbzz = new JSJWork_LDJUI.MyComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.btnDJCS = new System.Windows.Forms.Button();
            this.btnZLMT = new System.Windows.Forms.Button();
            this.btnXLMT = new System.Windows.Forms.Button();
            this.btnBSB = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.tabPageXXXXXXXXXXX.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPageXXXXXXXXXXX
            // 
            this.tabPageXXXXXXXXXXX.AutoScroll = true;
            this.tabPageXXXXXXXXXXX.Controls.Add(this.label6);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.btnBSB);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.btnXLMT);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.btnZLMT);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.btnDJCS);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.groupBox2);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.groupBox1);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.groupBox1, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.panelSystemButtons, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.groupBox2, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnDJCS, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnZLMT, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnXLMT, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnBSB, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.label6, 0);
            // 
            // panelSystemButtons
            // 
            this.panelSystemButtons.Location = new System.Drawing.Point(16, 401);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Field_gglx);
            this.groupBox1.Controls.Add(this.Field_ljfs);
            this.groupBox1.Controls.Add(this.Field_tsfs);
            this.groupBox1.Controls.Add(this.Field_pscs);
            this.groupBox1.Controls.Add(this.Field_jsgd);
            this.groupBox1.Controls.Add(this.Field_jjl);
            this.groupBox1.Controls.Add(this.Field_lgbj);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.Field_xs);
            this.groupBox1.Controls.Add(this.Field_lazj);
            this.groupBox1.Controls.Add(this.Field_lbhj);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(11, 56);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(653, 172);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本参数";
            // 
            // Field_gglx
            // 
            this.Field_gglx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Field_gglx.FormattingEnabled = true;
            this.Field_gglx.Location = new System.Drawing.Point(501, 106);
            this.Field_gglx.Name = "Field_gglx";
            this.Field_gglx.Size = new System.Drawing.Size(114, 20);
            this.Field_gglx.TabIndex = 51;
            // 
            // Field_ljfs
            // 
            this.Field_ljfs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Field_ljfs.FormattingEnabled = true;
            this.Field_ljfs.Location = new System.Drawing.Point(180, 106);
            this.Field_ljfs.Name = "Field_ljfs";
            this.Field_ljfs.Size = new System.Drawing.Size(121, 20);
            this.Field_ljfs.TabIndex = 50;
            // 
            // Field_tsfs
            // 
            this.Field_tsfs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Field_tsfs.FormattingEnabled = true;
            this.Field_tsfs.Location = new System.Drawing.Point(180, 78);
            this.Field_tsfs.Name = "Field_tsfs";
            this.Field_tsfs.Size = new System.Drawing.Size(121, 20);
            this.Field_tsfs.TabIndex = 49;
            // 
            // Field_pscs
            // 
            this.Field_pscs.FormattingEnabled = true;
            this.Field_pscs.Location = new System.Drawing.Point(501, 134);
            this.Field_pscs.MaxLength = 6;
            this.Field_pscs.Name = "Field_pscs";
            this.Field_pscs.Size = new System.Drawing.Size(114, 20);
            this.Field_pscs.TabIndex = 48;
            // 
            // Field_jsgd
            // 
            this.Field_jsgd.FormattingEnabled = true;
            this.Field_jsgd.Location = new System.Drawing.Point(501, 50);
            this.Field_jsgd.MaxLength = 6;
            this.Field_jsgd.Name = "Field_jsgd";
            this.Field_jsgd.Size = new System.Drawing.Size(114, 20);
            this.Field_jsgd.TabIndex = 46;
            // 
            // Field_jjl
            // 
            this.Field_jjl.FormattingEnabled = true;
            this.Field_jjl.Location = new System.Drawing.Point(501, 78);
            this.Field_jjl.MaxLength = 6;
            this.Field_jjl.Name = "Field_jjl";
            this.Field_jjl.Size = new System.Drawing.Size(114, 20);
            this.Field_jjl.TabIndex = 45;
            // 
            // Field_lgbj
            // 
            this.Field_lgbj.FormattingEnabled = true;
            this.Field_lgbj.Location = new System.Drawing.Point(501, 22);
            this.Field_lgbj.MaxLength = 6;
            this.Field_lgbj.Name = "Field_lgbj";
            this.Field_lgbj.Size = new System.Drawing.Size(114, 20);
            this.Field_lgbj.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(335, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "立杆步距h(m)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(335, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 12);
            this.label4.TabIndex = 42;
            this.label4.Text = "平台支架计算高度H(m)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(335, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(77, 12);
            this.label5.TabIndex = 41;
            this.label5.Text = "钢管类型(mm)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(335, 138);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(89, 12);
            this.label7.TabIndex = 39;
            this.label7.Text = "脚手板铺设层数";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(335, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 12);
            this.label8.TabIndex = 38;
            this.label8.Text = "平台底钢管间距离(mm)";
            // 
            // Field_xs
            // 
            this.Field_xs.FormattingEnabled = true;
            this.Field_xs.Location = new System.Drawing.Point(180, 134);
            this.Field_xs.MaxLength = 6;
            this.Field_xs.Name = "Field_xs";
            this.Field_xs.Size = new System.Drawing.Size(121, 20);
            this.Field_xs.TabIndex = 36;
            // 
            // Field_lazj
            // 
            this.Field_lazj.FormattingEnabled = true;
            this.Field_lazj.Location = new System.Drawing.Point(180, 50);
            this.Field_lazj.MaxLength = 6;
            this.Field_lazj.Name = "Field_lazj";
            this.Field_lazj.Size = new System.Drawing.Size(121, 20);
            this.Field_lazj.TabIndex = 34;
            // 
            // Field_lbhj
            // 
            this.Field_lbhj.FormattingEnabled = true;
            this.Field_lbhj.Location = new System.Drawing.Point(180, 22);
            this.Field_lbhj.MaxLength = 6;
            this.Field_lbhj.Name = "Field_lbhj";
            this.Field_lbhj.Size = new System.Drawing.Size(121, 20);
            this.Field_lbhj.TabIndex = 32;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(20, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 12);
            this.label15.TabIndex = 31;
            this.label15.Text = "立杆横距lb(m)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(20, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 12);
            this.label13.TabIndex = 30;
            this.label13.Text = "立杆纵距la(m)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(20, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(77, 12);
            this.label12.TabIndex = 29;
            this.label12.Text = "扣件连接方式";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(20, 138);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(113, 12);
            this.label10.TabIndex = 27;
            this.label10.Text = "扣件抗滑承载力系数";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(20, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(113, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "平台底钢管搭设方式";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Field_chk);
            this.groupBox2.Controls.Add(this.Field_aqwzz);
            this.groupBox2.Controls.Add(this.Field_xlfz);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.Field_lgzz);
            this.groupBox2.Controls.Add(this.Field_jsbzz);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Location = new System.Drawing.Point(11, 243);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(653, 92);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "荷载参数";
            // 
            // Field_chk
            // 
            this.Field_chk.AutoSize = true;
            this.Field_chk.Location = new System.Drawing.Point(337, 59);
            this.Field_chk.Name = "Field_chk";
            this.Field_chk.Size = new System.Drawing.Size(150, 16);
            this.Field_chk.TabIndex = 47;
            this.Field_chk.Text = "考虑安全网自重(KN/m²)";
            this.Field_chk.UseVisualStyleBackColor = true;
            // 
            // Field_aqwzz
            // 
            this.Field_aqwzz.FormattingEnabled = true;
            this.Field_aqwzz.Location = new System.Drawing.Point(501, 56);
            this.Field_aqwzz.MaxLength = 6;
            this.Field_aqwzz.Name = "Field_aqwzz";
            this.Field_aqwzz.Size = new System.Drawing.Size(114, 20);
            this.Field_aqwzz.TabIndex = 46;
            // 
            // Field_xlfz
            // 
            this.Field_xlfz.FormattingEnabled = true;
            this.Field_xlfz.Location = new System.Drawing.Point(501, 21);
            this.Field_xlfz.MaxLength = 6;
            this.Field_xlfz.Name = "Field_xlfz";
            this.Field_xlfz.Size = new System.Drawing.Size(114, 20);
            this.Field_xlfz.TabIndex = 44;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(335, 25);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(155, 12);
            this.label14.TabIndex = 43;
            this.label14.Text = "施工人员及卸料荷载(kN/m²)";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(358, 60);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(131, 12);
            this.label16.TabIndex = 42;
            this.label16.Text = "考虑安全网自重(KN/m²)";
            // 
            // Field_lgzz
            // 
            this.Field_lgzz.FormattingEnabled = true;
            this.Field_lgzz.Location = new System.Drawing.Point(180, 56);
            this.Field_lgzz.MaxLength = 6;
            this.Field_lgzz.Name = "Field_lgzz";
            this.Field_lgzz.Size = new System.Drawing.Size(121, 20);
            this.Field_lgzz.TabIndex = 34;
            // 
            // Field_jsbzz
            // 
            this.Field_jsbzz.FormattingEnabled = true;
            this.Field_jsbzz.Location = new System.Drawing.Point(180, 21);
            this.Field_jsbzz.MaxLength = 6;
            this.Field_jsbzz.Name = "Field_jsbzz";
            this.Field_jsbzz.Size = new System.Drawing.Size(121, 20);
            this.Field_jsbzz.TabIndex = 32;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(20, 25);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(107, 12);
            this.label21.TabIndex = 31;
            this.label21.Text = "脚手板自重(kN/m²)";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 60);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(137, 12);
            this.label22.TabIndex = 30;
            this.label22.Text = "栏杆、挡脚板自重(kN/m)";
            // 
            // btnDJCS
            // 
            this.btnDJCS.Location = new System.Drawing.Point(16, 349);
            this.btnDJCS.Name = "btnDJCS";
            this.btnDJCS.Size = new System.Drawing.Size(75, 23);
            this.btnDJCS.TabIndex = 5;
            this.btnDJCS.Text = "地基参数";
            this.btnDJCS.UseVisualStyleBackColor = true;
            this.btnDJCS.Click += new System.EventHandler(this.btnDJCS_Click);
            // 
            // btnZLMT
            // 
            this.btnZLMT.Location = new System.Drawing.Point(111, 349);
            this.btnZLMT.Name = "btnZLMT";
            this.btnZLMT.Size = new System.Drawing.Size(75, 23);
            this.btnZLMT.TabIndex = 6;
            this.btnZLMT.Text = "正立面图";
            this.btnZLMT.UseVisualStyleBackColor = true;
            this.btnZLMT.Click += new System.EventHandler(this.btnZLMT_Click);
            // 
            // btnXLMT
            // 
            this.btnXLMT.Location = new System.Drawing.Point(206, 349);
            this.btnXLMT.Name = "btnXLMT";
            this.btnXLMT.Size = new System.Drawing.Size(75, 23);
            this.btnXLMT.TabIndex = 7;
            this.btnXLMT.Text = "斜立面图";
            this.btnXLMT.UseVisualStyleBackColor = true;
            this.btnXLMT.Click += new System.EventHandler(this.btnXLMT_Click);
            // 
            // btnBSB
            // 
            this.btnBSB.Location = new System.Drawing.Point(301, 349);
            this.btnBSB.Name = "btnBSB";
            this.btnBSB.Size = new System.Drawing.Size(75, 23);
            this.btnBSB.TabIndex = 8;
            this.btnBSB.Text = "生成报审表";
            this.btnBSB.UseVisualStyleBackColor = true;
            this.btnBSB.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(218, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(228, 27);
            this.label6.TabIndex = 9;
            this.label6.Text = "井架落地卸料平台";
            // 
            // JGDZ_JJLDXLPTEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "JGDZ_JJLDXLPTEditor";
            this.tabPageXXXXXXXXXXX.ResumeLayout(false);
            this.tabPageXXXXXXXXXXX.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        private IContainer components = null;
        /// <summary>
        /// Reloaded from DataAccessJGDZ.GetDataSet on every InitData call.
        /// </summary>
        private DataSet _ds = null;
        public JGDZ_JJLDXLPTEditor()
        {
            // The three drop-down lists stay empty until SetData runs InitData.
            InitializeComponent();
          
        }

        /// <summary>
        /// The combo boxes get their item lists before base.SetData runs. The query object is then
        /// replaced with one for this data access class.
        /// </summary>
        public override void SetData(MyObject obj)
        {
            InitData();
            base.SetData(obj);
            // Runs after base.SetData so the net weight box's enabled state matches the check box
            // as it stands once the object is loaded, even if CheckedChanged did not fire.
            CheckChange();
            // Set last, so base.SetData ran with whatever query object the work unit held before.
            _workUnit.DBQuery = new DataAccessJGDZ();
        }

        /// <summary>
        /// Builds fixed id/name tables for the three drop-down lists. Each list shows "name" and
        /// stores "id".
        /// </summary>
        private void InitData()
        {
            _ds = DataAccessJGDZ.GetDataSet();
            DataTable dt = new DataTable();
            // Columns created without a type hold strings, so the id 0 is stored as "0" and
            // SelectedValue later returns that text, which ValidataData parses back to an int.
            dt.Columns.Add(new DataColumn("id"));
            dt.Columns.Add(new DataColumn("name"));

            DataRow dr = dt.NewRow();
            dr["id"] = 0;
            dr["name"] = "沿横向搭设";
            dt.Rows.Add(dr);

            dr = dt.NewRow();
            dr["id"] = 1;
            dr["name"] = "沿纵向搭设";
            dt.Rows.Add(dr);

            // DisplayMember and ValueMember are set after DataSource, so the column names must
            // match the ones added to the table above.
            Field_tsfs.DataSource = dt;
            Field_tsfs.DisplayMember = "name";
            Field_tsfs.ValueMember = "id";

            DataTable dt1 = new DataTable();
            dt1.Columns.Add(new DataColumn("id"));
            dt1.Columns.Add(new DataColumn("name"));

            DataRow dr1 = dt1.NewRow();
            dr1["id"] = 0;
            dr1["name"] = "单扣件";
            dt1.Rows.Add(dr1);

            dr1 = dt1.NewRow();
            dr1["id"] = 1;
            dr1["name"] = "双扣件";
            dt1.Rows.Add(dr1);

            Field_ljfs.DataSource = dt1;
            Field_ljfs.DisplayMember = "name";
            Field_ljfs.ValueMember = "id";

            DataTable dt2 = new DataTable();
            dt2.Columns.Add(new DataColumn("id"));
            dt2.Columns.Add(new DataColumn("name"));

            DataRow dr2 = dt2.NewRow();
            dr2["id"] = 0;
            dr2["name"] = "Φ48×3.5";
            dt2.Rows.Add(dr2);

            dr2 = dt2.NewRow();
            dr2["id"] = 1;
            dr2["name"] = "Φ48×3.25";
            dt2.Rows.Add(dr2);

            dr2 = dt2.NewRow();
            dr2["id"] = 2;
            dr2["name"] = "Φ48×3.2";
            dt2.Rows.Add(dr2);

            dr2 = dt2.NewRow();
            dr2["id"] = 3;
            dr2["name"] = "Φ48×3";
            dt2.Rows.Add(dr2);

            dr2 = dt2.NewRow();
            dr2["id"] = 4;
            dr2["name"] = "Φ51×3";
            dt2.Rows.Add(dr2);            
           
            // Five pipe sizes with ids 0 to 4, in the order they appear in the list.
            Field_gglx.DataSource = dt2;
            Field_gglx.DisplayMember = "name";
            Field_gglx.ValueMember = "id";

            // This handler is attached on every SetData call, because InitData runs each time.
            Field_chk.CheckedChanged += new EventHandler(Field_chk_CheckedChanged);
          
        }

        /// <summary>
        /// Only delegates to the base editor; this class reads no control values itself.
        /// </summary>
        public override void FetchData()
        {
            base.FetchData();
        }
        /// <summary>
        /// Only the spacing rule is checked here; other inputs pass through unchecked. Text that is
        /// not a number makes double.Parse throw instead of returning false.
        /// </summary>
        protected override bool ValidataData()
        {
            // The selected value of the build direction comes back as the text of the "id" column,
            // so it is parsed here; 0 means built along the transverse direction.
            int HJJFS = int.Parse(Field_tsfs.SelectedValue.ToString());
            if (HJJFS == 0)
            {
                // The longitudinal pole spacing is entered in metres, but the tube spacing under
                // the platform is in millimetres, so the spacing is multiplied by 1000 before
                // dividing.
                double lgzj = double.Parse(Field_lazj.Text);
                double bdggjjl = double.Parse(Field_jjl.Text);
                int gs = 0;
                // With la = 1.5 m and a spacing of 300 mm, sj = 1500 / 300 = 5. Its text "5"
                // parses as an int, so the check passes. With 400 mm, sj = 3.75 and the check
                // fails.
                double sj = lgzj * 1000 / bdggjjl;
                // This passes only when the quotient prints as a whole number that fits in an int;
                // gs itself is never used.
                if (int.TryParse(sj.ToString(), out gs))
                {
                    return true;
                }
                else
                {
                    // The tube spacing field gets the focus, not the pole spacing, so the user is
                    // pointed at the value to change.
                    Field_jjl.SelectAll();
                    Field_jjl.Focus();
                    MessageBox.Show("立杆纵距必须为板底钢管间距的倍数!");
                    return false;
                }
            }
            else
            {
                // For the longitudinal direction the transverse pole spacing lb is checked
                // instead, with the same metre-to-millimetre scaling.
                double lghj = double.Parse(Field_lbhj.Text);
                // A tube spacing of 0 makes sj infinity, whose text does not parse as an int, so
                // the message is shown; a quotient above int.MaxValue fails the same way.
                double bdgg = double.Parse(Field_jjl.Text);
                int gs = 0;
                double sj = lghj * 1000 / bdgg;
                if (int.TryParse(sj.ToString(), out gs))
                {
                    return true;
                }
                else
                {
                    Field_jjl.SelectAll();
                    Field_jjl.Focus();
                    MessageBox.Show("立杆横距必须为板底钢管间距的倍数!");
                    return false;
                }
            }
        }
        /// <summary>
        /// Forwards every change of the check box to CheckChange, which SetData also calls
        /// directly.
        /// </summary>
        void Field_chk_CheckedChanged(object sender, EventArgs e)
        {
            CheckChange();
        }

        /// <summary>
        /// The safety net weight can only be edited while its check box is ticked.
        /// </summary>
        private void CheckChange()
        {
            this.Field_aqwzz.Enabled = this.Field_chk.Checked;
        }


        /// <summary>
        /// Shows the front elevation dialog modally with no data passed in; the using block
        /// disposes it once it closes.
        /// </summary>
        private void btnZLMT_Click(object sender, EventArgs e)
        {
            using (FormZLMT fZLMT = new FormZLMT())
            {
                fZLMT.ShowDialog();
            }
        }

        /// <summary>
        /// Same pattern as btnZLMT_Click, for the inclined elevation dialog.
        /// </summary>
        private void btnXLMT_Click(object sender, EventArgs e)
        {
            using (FormXLMT fxlmt = new FormXLMT())
            {
                fxlmt.ShowDialog();
            }
        }

        /// <summary>
        /// The foundation dialog is given the current work unit before it is shown modally.
        /// </summary>
        private void btnDJCS_Click(object sender, EventArgs e)
        {
            using (FormDJCS fdjcs = new FormDJCS())
            {
                fdjcs.SetData(this._workUnit);
                fdjcs.ShowDialog();
            }
        }
    }
}
