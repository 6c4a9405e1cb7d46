namespace Other_WorkUnitUI.JGDZ_WorkUnitUI
{
    partial class JGDZ_GGSJJEditor
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnjj = new System.Windows.Forms.Button();
            this.btnjccs = new System.Windows.Forms.Button();
            this.btnjtcs = new System.Windows.Forms.Button();
            this.btnybgsc = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.Field_xgxh = new System.Windows.Forms.ComboBox();
            this.Field_jmlx = new System.Windows.Forms.ComboBox();
            this.Field_x2 = new JSJWork_LDJUI.MyComboBox();
            this.Field_x1 = new JSJWork_LDJUI.MyComboBox();
            this.Field_y = new JSJWork_LDJUI.MyComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Field_fqjds = new JSJWork_LDJUI.MyComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.Field_ggwj = new JSJWork_LDJUI.MyComboBox();
            this.Field_ggbh = new JSJWork_LDJUI.MyComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.Field_fhzsjz = new JSJWork_LDJUI.MyComboBox();
            this.Field_xsf0 = new JSJWork_LDJUI.MyComboBox();
            this.Field_xsK = new JSJWork_LDJUI.MyComboBox();
            this.btnQ = new System.Windows.Forms.Button();
            this.btnf0 = new System.Windows.Forms.Button();
            this.btnK = new System.Windows.Forms.Button();
            this.Field_sjybg = new System.Windows.Forms.CheckBox();
            this.Field_jjcs = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.Field_qdwz = new JSJWork_LDJUI.MyComboBox();
            this.Field_dszzl = new JSJWork_LDJUI.MyComboBox();
            this.Field_jjqdwz = new JSJWork_LDJUI.MyComboBox();
            this.Field_jjzzl = new JSJWork_LDJUI.MyComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.Field_jjdb = new JSJWork_LDJUI.MyComboBox();
            this.Field_jjcb = new JSJWork_LDJUI.MyComboBox();
            this.Field_jjgd = new JSJWork_LDJUI.MyComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnaqxs = new System.Windows.Forms.Button();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.Field_lfsds = new JSJWork_LDJUI.MyComboBox();
            this.Field_aqxs = new JSJWork_LDJUI.MyComboBox();
            this.Field_bjyxs = new JSJWork_LDJUI.MyComboBox();
            this.Field_jj = new JSJWork_LDJUI.MyComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.FloorID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FloorHeight = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnfqj = new System.Windows.Forms.Button();
            this.tabPageXXXXXXXXXXX.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPageXXXXXXXXXXX
            // 
            this.tabPageXXXXXXXXXXX.AutoScroll = true;
            this.tabPageXXXXXXXXXXX.Controls.Add(this.btnfqj);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.groupBox4);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.groupBox3);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.btnjj);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.btnjccs);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.btnjtcs);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.btnybgsc);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.groupBox2);
            this.tabPageXXXXXXXXXXX.Controls.Add(this.groupBox1);
            this.tabPageXXXXXXXXXXX.Text = "井架参数";
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.panelSystemButtons, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.groupBox1, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.groupBox2, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnybgsc, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnjtcs, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnjccs, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnjj, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.groupBox3, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.groupBox4, 0);
            this.tabPageXXXXXXXXXXX.Controls.SetChildIndex(this.btnfqj, 0);
            // 
            // btnjj
            // 
            this.btnjj.Location = new System.Drawing.Point(301, 461);
            this.btnjj.Name = "btnjj";
            this.btnjj.Size = new System.Drawing.Size(75, 23);
            this.btnjj.TabIndex = 15;
            this.btnjj.Text = "井架示意图";
            this.btnjj.UseVisualStyleBackColor = true;
            this.btnjj.Click += new System.EventHandler(this.btnjj_Click);
            // 
            // btnjccs
            // 
            this.btnjccs.Location = new System.Drawing.Point(206, 461);
            this.btnjccs.Name = "btnjccs";
            this.btnjccs.Size = new System.Drawing.Size(75, 23);
            this.btnjccs.TabIndex = 14;
            this.btnjccs.Text = "基础参数";
            this.btnjccs.UseVisualStyleBackColor = true;
            this.btnjccs.Click += new System.EventHandler(this.btnjccs_Click);
            // 
            // btnjtcs
            // 
            this.btnjtcs.Location = new System.Drawing.Point(111, 461);
            this.btnjtcs.Name = "btnjtcs";
            this.btnjtcs.Size = new System.Drawing.Size(75, 23);
            this.btnjtcs.TabIndex = 13;
            this.btnjtcs.Text = "架体参数";
            this.btnjtcs.UseVisualStyleBackColor = true;
            this.btnjtcs.Click += new System.EventHandler(this.btnjtcs_Click);
            // 
            // btnybgsc
            // 
            this.btnybgsc.Location = new System.Drawing.Point(16, 461);
            this.btnybgsc.Name = "btnybgsc";
            this.btnybgsc.Size = new System.Drawing.Size(75, 23);
            this.btnybgsc.TabIndex = 12;
            this.btnybgsc.Text = "摇臂杆参数";
            this.btnybgsc.UseVisualStyleBackColor = true;
            this.btnybgsc.Click += new System.EventHandler(this.btnybgsc_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.Field_xgxh);
            this.groupBox2.Controls.Add(this.Field_jmlx);
            this.groupBox2.Controls.Add(this.Field_x2);
            this.groupBox2.Controls.Add(this.Field_x1);
            this.groupBox2.Controls.Add(this.Field_y);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.Field_fqjds);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.Field_ggwj);
            this.groupBox2.Controls.Add(this.Field_ggbh);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label22);
            this.groupBox2.Location = new System.Drawing.Point(10, 203);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(319, 232);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            // 
            // Field_xgxh
            // 
            this.Field_xgxh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Field_xgxh.FormattingEnabled = true;
            this.Field_xgxh.Location = new System.Drawing.Point(185, 42);
            this.Field_xgxh.Name = "Field_xgxh";
            this.Field_xgxh.Size = new System.Drawing.Size(121, 20);
            this.Field_xgxh.TabIndex = 59;
            // 
            // Field_jmlx
            // 
            this.Field_jmlx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Field_jmlx.FormattingEnabled = true;
            this.Field_jmlx.Location = new System.Drawing.Point(185, 17);
            this.Field_jmlx.Name = "Field_jmlx";
            this.Field_jmlx.Size = new System.Drawing.Size(121, 20);
            this.Field_jmlx.TabIndex = 58;
            // 
            // Field_x2
            // 
            this.Field_x2.FormattingEnabled = true;
            this.Field_x2.Location = new System.Drawing.Point(185, 192);
            this.Field_x2.MaxLength = 6;
            this.Field_x2.Name = "Field_x2";
            this.Field_x2.Size = new System.Drawing.Size(121, 20);
            this.Field_x2.TabIndex = 57;
            // 
            // Field_x1
            // 
            this.Field_x1.FormattingEnabled = true;
            this.Field_x1.Location = new System.Drawing.Point(185, 167);
            this.Field_x1.MaxLength = 6;
            this.Field_x1.Name = "Field_x1";
            this.Field_x1.Size = new System.Drawing.Size(121, 20);
            this.Field_x1.TabIndex = 56;
            // 
            // Field_y
            // 
            this.Field_y.FormattingEnabled = true;
            this.Field_y.Location = new System.Drawing.Point(185, 142);
            this.Field_y.MaxLength = 6;
            this.Field_y.Name = "Field_y";
            this.Field_y.Size = new System.Drawing.Size(121, 20);
            this.Field_y.TabIndex = 55;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 196);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(179, 12);
            this.label6.TabIndex = 54;
            this.label6.Text = "外附着点至井架的横向距离x2(m)";
            // 
            // Field_fqjds
            // 
            this.Field_fqjds.FormattingEnabled = true;
            this.Field_fqjds.Location = new System.Drawing.Point(185, 117);
            this.Field_fqjds.MaxLength = 6;
            this.Field_fqjds.Name = "Field_fqjds";
            this.Field_fqjds.Size = new System.Drawing.Size(121, 20);
            this.Field_fqjds.TabIndex = 53;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(5, 146);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(173, 12);
            this.label23.TabIndex = 52;
            this.label23.Text = "内附着点至井架的竖向距离y(m)";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(5, 121);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(65, 12);
            this.label19.TabIndex = 50;
            this.label19.Text = "附墙架道数";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(5, 96);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(113, 12);
            this.label18.TabIndex = 49;
            this.label18.Text = "附墙架钢管壁厚(mm)";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(5, 71);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(113, 12);
            this.label17.TabIndex = 48;
            this.label17.Text = "附墙架钢管外径(mm)";
            // 
            // Field_ggwj
            // 
            this.Field_ggwj.FormattingEnabled = true;
            this.Field_ggwj.Location = new System.Drawing.Point(185, 67);
            this.Field_ggwj.MaxLength = 6;
            this.Field_ggwj.Name = "Field_ggwj";
            this.Field_ggwj.Size = new System.Drawing.Size(121, 20);
            this.Field_ggwj.TabIndex = 46;
            // 
            // Field_ggbh
            // 
            this.Field_ggbh.FormattingEnabled = true;
            this.Field_ggbh.Location = new System.Drawing.Point(185, 92);
            this.Field_ggbh.MaxLength = 6;
            this.Field_ggbh.Name = "Field_ggbh";
            this.Field_ggbh.Size = new System.Drawing.Size(121, 20);
            this.Field_ggbh.TabIndex = 44;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(5, 171);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(179, 12);
            this.label14.TabIndex = 43;
            this.label14.Text = "内附着点至井架的横向距离x1(m)";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(5, 21);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(89, 12);
            this.label21.TabIndex = 31;
            this.label21.Text = "附墙架截面类型";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(5, 46);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(89, 12);
            this.label22.TabIndex = 30;
            this.label22.Text = "附墙架型钢型号";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.Field_fhzsjz);
            this.groupBox1.Controls.Add(this.Field_xsf0);
            this.groupBox1.Controls.Add(this.Field_xsK);
            this.groupBox1.Controls.Add(this.btnQ);
            this.groupBox1.Controls.Add(this.btnf0);
            this.groupBox1.Controls.Add(this.btnK);
            this.groupBox1.Controls.Add(this.Field_sjybg);
            this.groupBox1.Controls.Add(this.Field_jjcs);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.Field_qdwz);
            this.groupBox1.Controls.Add(this.Field_dszzl);
            this.groupBox1.Controls.Add(this.Field_jjqdwz);
            this.groupBox1.Controls.Add(this.Field_jjzzl);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.Field_jjdb);
            this.groupBox1.Controls.Add(this.Field_jjcb);
            this.groupBox1.Controls.Add(this.Field_jjgd);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.label12);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(10, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(653, 197);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "基本参数";
            // 
            // Field_fhzsjz
            // 
            this.Field_fhzsjz.FormattingEnabled = true;
            this.Field_fhzsjz.Location = new System.Drawing.Point(501, 106);
            this.Field_fhzsjz.MaxLength = 6;
            this.Field_fhzsjz.Name = "Field_fhzsjz";
            this.Field_fhzsjz.Size = new System.Drawing.Size(114, 20);
            this.Field_fhzsjz.TabIndex = 60;
            // 
            // Field_xsf0
            // 
            this.Field_xsf0.Enabled = false;
            this.Field_xsf0.FormattingEnabled = true;
            this.Field_xsf0.Location = new System.Drawing.Point(184, 134);
            this.Field_xsf0.MaxLength = 6;
            this.Field_xsf0.Name = "Field_xsf0";
            this.Field_xsf0.Size = new System.Drawing.Size(121, 20);
            this.Field_xsf0.TabIndex = 59;
            // 
            // Field_xsK
            // 
            this.Field_xsK.FormattingEnabled = true;
            this.Field_xsK.Location = new System.Drawing.Point(184, 106);
            this.Field_xsK.MaxLength = 6;
            this.Field_xsK.Name = "Field_xsK";
            this.Field_xsK.Size = new System.Drawing.Size(121, 20);
            this.Field_xsK.TabIndex = 58;
            // 
            // btnQ
            // 
            this.btnQ.Location = new System.Drawing.Point(616, 106);
            this.btnQ.Name = "btnQ";
            this.btnQ.Size = new System.Drawing.Size(20, 20);
            this.btnQ.TabIndex = 57;
            this.btnQ.Text = ">";
            this.btnQ.UseVisualStyleBackColor = true;
            this.btnQ.Click += new System.EventHandler(this.btnQ_Click);
            // 
            // btnf0
            // 
            this.btnf0.Location = new System.Drawing.Point(303, 134);
            this.btnf0.Name = "btnf0";
            this.btnf0.Size = new System.Drawing.Size(20, 20);
            this.btnf0.TabIndex = 56;
            this.btnf0.Text = ">";
            this.btnf0.UseVisualStyleBackColor = true;
            this.btnf0.Click += new System.EventHandler(this.btnf0_Click);
            // 
            // btnK
            // 
            this.btnK.Location = new System.Drawing.Point(304, 106);
            this.btnK.Name = "btnK";
            this.btnK.Size = new System.Drawing.Size(20, 20);
            this.btnK.TabIndex = 55;
            this.btnK.Text = ">";
            this.btnK.UseVisualStyleBackColor = true;
            this.btnK.Click += new System.EventHandler(this.btnK_Click);
            // 
            // Field_sjybg
            // 
            this.Field_sjybg.AutoSize = true;
            this.Field_sjybg.Location = new System.Drawing.Point(337, 166);
            this.Field_sjybg.Name = "Field_sjybg";
            this.Field_sjybg.Size = new System.Drawing.Size(84, 16);
            this.Field_sjybg.TabIndex = 54;
            this.Field_sjybg.Text = "设置摇臂杆";
            this.Field_sjybg.UseVisualStyleBackColor = true;
            // 
            // Field_jjcs
            // 
            this.Field_jjcs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Field_jjcs.FormattingEnabled = true;
            this.Field_jjcs.Location = new System.Drawing.Point(184, 164);
            this.Field_jjcs.Name = "Field_jjcs";
            this.Field_jjcs.Size = new System.Drawing.Size(121, 20);
            this.Field_jjcs.TabIndex = 53;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 168);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 12);
            this.label11.TabIndex = 52;
            this.label11.Text = "井架稳定措施";
            // 
            // Field_qdwz
            // 
            this.Field_qdwz.FormattingEnabled = true;
            this.Field_qdwz.Location = new System.Drawing.Point(501, 134);
            this.Field_qdwz.MaxLength = 6;
            this.Field_qdwz.Name = "Field_qdwz";
            this.Field_qdwz.Size = new System.Drawing.Size(114, 20);
            this.Field_qdwz.TabIndex = 48;
            // 
            // Field_dszzl
            // 
            this.Field_dszzl.FormattingEnabled = true;
            this.Field_dszzl.Location = new System.Drawing.Point(501, 50);
            this.Field_dszzl.MaxLength = 6;
            this.Field_dszzl.Name = "Field_dszzl";
            this.Field_dszzl.Size = new System.Drawing.Size(114, 20);
            this.Field_dszzl.TabIndex = 46;
            // 
            // Field_jjqdwz
            // 
            this.Field_jjqdwz.FormattingEnabled = true;
            this.Field_jjqdwz.Location = new System.Drawing.Point(501, 78);
            this.Field_jjqdwz.MaxLength = 6;
            this.Field_jjqdwz.Name = "Field_jjqdwz";
            this.Field_jjqdwz.Size = new System.Drawing.Size(114, 20);
            this.Field_jjqdwz.TabIndex = 45;
            // 
            // Field_jjzzl
            // 
            this.Field_jjzzl.FormattingEnabled = true;
            this.Field_jjzzl.Location = new System.Drawing.Point(501, 22);
            this.Field_jjzzl.MaxLength = 6;
            this.Field_jjzzl.Name = "Field_jjzzl";
            this.Field_jjzzl.Size = new System.Drawing.Size(114, 20);
            this.Field_jjzzl.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(337, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(101, 12);
            this.label3.TabIndex = 43;
            this.label3.Text = "井架自重力(kN/m)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(337, 54);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 12);
            this.label4.TabIndex = 42;
            this.label4.Text = "吊绳自重力q(kN)";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(337, 110);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 12);
            this.label5.TabIndex = 41;
            this.label5.Text = "风荷载设计值q(kN/m)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(337, 138);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(125, 12);
            this.label7.TabIndex = 39;
            this.label7.Text = "摇臂杆起吊物重Q1(kN)";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(337, 82);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(107, 12);
            this.label8.TabIndex = 38;
            this.label8.Text = "井架起吊物重Q(kN)";
            // 
            // Field_jjdb
            // 
            this.Field_jjdb.FormattingEnabled = true;
            this.Field_jjdb.Location = new System.Drawing.Point(184, 78);
            this.Field_jjdb.MaxLength = 6;
            this.Field_jjdb.Name = "Field_jjdb";
            this.Field_jjdb.Size = new System.Drawing.Size(121, 20);
            this.Field_jjdb.TabIndex = 36;
            // 
            // Field_jjcb
            // 
            this.Field_jjcb.FormattingEnabled = true;
            this.Field_jjcb.Location = new System.Drawing.Point(184, 50);
            this.Field_jjcb.MaxLength = 6;
            this.Field_jjcb.Name = "Field_jjcb";
            this.Field_jjcb.Size = new System.Drawing.Size(121, 20);
            this.Field_jjcb.TabIndex = 34;
            // 
            // Field_jjgd
            // 
            this.Field_jjgd.FormattingEnabled = true;
            this.Field_jjgd.Location = new System.Drawing.Point(184, 22);
            this.Field_jjgd.MaxLength = 6;
            this.Field_jjgd.Name = "Field_jjgd";
            this.Field_jjgd.Size = new System.Drawing.Size(121, 20);
            this.Field_jjgd.TabIndex = 32;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 26);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 31;
            this.label15.Text = "井架高度H(m)";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 54);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(77, 12);
            this.label13.TabIndex = 30;
            this.label13.Text = "井架长边b(m)";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 110);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(95, 12);
            this.label12.TabIndex = 29;
            this.label12.Text = "卷扬机动力系数K";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 138);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(125, 12);
            this.label10.TabIndex = 27;
            this.label10.Text = "引出绳拉力计算系数f0";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 82);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(77, 12);
            this.label9.TabIndex = 26;
            this.label9.Text = "井架短边a(m)";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnaqxs);
            this.groupBox3.Controls.Add(this.label25);
            this.groupBox3.Controls.Add(this.label26);
            this.groupBox3.Controls.Add(this.Field_lfsds);
            this.groupBox3.Controls.Add(this.Field_aqxs);
            this.groupBox3.Controls.Add(this.Field_bjyxs);
            this.groupBox3.Controls.Add(this.Field_jj);
            this.groupBox3.Controls.Add(this.label28);
            this.groupBox3.Controls.Add(this.label29);
            this.groupBox3.Location = new System.Drawing.Point(331, 203);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(332, 117);
            this.groupBox3.TabIndex = 58;
            this.groupBox3.TabStop = false;
            // 
            // btnaqxs
            // 
            this.btnaqxs.Location = new System.Drawing.Point(293, 92);
            this.btnaqxs.Name = "btnaqxs";
            this.btnaqxs.Size = new System.Drawing.Size(20, 20);
            this.btnaqxs.TabIndex = 56;
            this.btnaqxs.Text = ">";
            this.btnaqxs.UseVisualStyleBackColor = true;
            this.btnaqxs.Click += new System.EventHandler(this.btnaqxs_Click);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(16, 96);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(95, 12);
            this.label25.TabIndex = 49;
            this.label25.Text = "缆风绳安全系数K";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 71);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(71, 12);
            this.label26.TabIndex = 48;
            this.label26.Text = "缆风绳道数n";
            // 
            // Field_lfsds
            // 
            this.Field_lfsds.FormattingEnabled = true;
            this.Field_lfsds.Location = new System.Drawing.Point(180, 67);
            this.Field_lfsds.MaxLength = 6;
            this.Field_lfsds.Name = "Field_lfsds";
            this.Field_lfsds.Size = new System.Drawing.Size(114, 20);
            this.Field_lfsds.TabIndex = 46;
            // 
            // Field_aqxs
            // 
            this.Field_aqxs.FormattingEnabled = true;
            this.Field_aqxs.Location = new System.Drawing.Point(180, 92);
            this.Field_aqxs.MaxLength = 6;
            this.Field_aqxs.Name = "Field_aqxs";
            this.Field_aqxs.Size = new System.Drawing.Size(114, 20);
            this.Field_aqxs.TabIndex = 44;
            // 
            // Field_bjyxs
            // 
            this.Field_bjyxs.FormattingEnabled = true;
            this.Field_bjyxs.Location = new System.Drawing.Point(180, 42);
            this.Field_bjyxs.MaxLength = 6;
            this.Field_bjyxs.Name = "Field_bjyxs";
            this.Field_bjyxs.Size = new System.Drawing.Size(114, 20);
            this.Field_bjyxs.TabIndex = 34;
            // 
            // Field_jj
            // 
            this.Field_jj.FormattingEnabled = true;
            this.Field_jj.Location = new System.Drawing.Point(180, 17);
            this.Field_jj.MaxLength = 6;
            this.Field_jj.Name = "Field_jj";
            this.Field_jj.Size = new System.Drawing.Size(114, 20);
            this.Field_jj.TabIndex = 32;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(16, 21);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(137, 12);
            this.label28.TabIndex = 31;
            this.label28.Text = "缆风绳与井架的夹角(度)";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 46);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(101, 12);
            this.label29.TabIndex = 30;
            this.label29.Text = "缆风绳不均匀系数";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dataGridView1);
            this.groupBox4.Location = new System.Drawing.Point(331, 320);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(332, 115);
            this.groupBox4.TabIndex = 59;
            this.groupBox4.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FloorID,
            this.FloorHeight});
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(3, 17);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.Size = new System.Drawing.Size(326, 95);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            // 
            // FloorID
            // 
            this.FloorID.DataPropertyName = "FloorID";
            this.FloorID.HeaderText = "第i层附着";
            this.FloorID.Name = "FloorID";
            this.FloorID.ReadOnly = true;
            this.FloorID.Width = 90;
            // 
            // FloorHeight
            // 
            this.FloorHeight.DataPropertyName = "FloorHeight";
            this.FloorHeight.HeaderText = "附着高度h(m)";
            this.FloorHeight.Name = "FloorHeight";
            this.FloorHeight.Width = 190;
            // 
            // btnfqj
            // 
            this.btnfqj.Location = new System.Drawing.Point(395, 461);
            this.btnfqj.Name = "btnfqj";
            this.btnfqj.Size = new System.Drawing.Size(93, 23);
            this.btnfqj.TabIndex = 60;
            this.btnfqj.Text = "附墙架示意图";
            this.btnfqj.UseVisualStyleBackColor = true;
            this.btnfqj.Click += new System.EventHandler(this.btnfqj_Click);
            // 
            // JGDZ_GGSJJEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "JGDZ_GGSJJEditor";
            this.tabPageXXXXXXXXXXX.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnjj;
        private System.Windows.Forms.Button btnjccs;
        private System.Windows.Forms.Button btnjtcs;
        private System.Windows.Forms.Button btnybgsc;
        private System.Windows.Forms.GroupBox groupBox2;
        private JSJWork_LDJUI.MyComboBox Field_ggwj;
        private JSJWork_LDJUI.MyComboBox Field_ggbh;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ComboBox Field_jjcs;
        private System.Windows.Forms.Label label11;
        private JSJWork_LDJUI.MyComboBox Field_qdwz;
        private JSJWork_LDJUI.MyComboBox Field_dszzl;
        private JSJWork_LDJUI.MyComboBox Field_jjqdwz;
        private JSJWork_LDJUI.MyComboBox Field_jjzzl;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private JSJWork_LDJUI.MyComboBox Field_jjdb;
        private JSJWork_LDJUI.MyComboBox Field_jjcb;
        private JSJWork_LDJUI.MyComboBox Field_jjgd;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private JSJWork_LDJUI.MyComboBox Field_x1;
        private JSJWork_LDJUI.MyComboBox Field_y;
        private System.Windows.Forms.Label label6;
        private JSJWork_LDJUI.MyComboBox Field_fqjds;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.CheckBox Field_sjybg;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnaqxs;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private JSJWork_LDJUI.MyComboBox Field_lfsds;
        private JSJWork_LDJUI.MyComboBox Field_aqxs;
        private JSJWork_LDJUI.MyComboBox Field_bjyxs;
        private JSJWork_LDJUI.MyComboBox Field_jj;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private JSJWork_LDJUI.MyComboBox Field_x2;
        private JSJWork_LDJUI.MyComboBox Field_fhzsjz;
        private JSJWork_LDJUI.MyComboBox Field_xsf0;
        private JSJWork_LDJUI.MyComboBox Field_xsK;
        private System.Windows.Forms.Button btnQ;
        private System.Windows.Forms.Button btnf0;
        private System.Windows.Forms.Button btnK;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.ComboBox Field_xgxh;
        private System.Windows.Forms.ComboBox Field_jmlx;
        private System.Windows.Forms.Button btnfqj;
        private System.Windows.Forms.DataGridViewTextBoxColumn FloorID;
        private System.Windows.Forms.DataGridViewTextBoxColumn FloorHeight;
    }
}
