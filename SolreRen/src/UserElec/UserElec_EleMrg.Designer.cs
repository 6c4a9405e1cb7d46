namespace SolreRen.UserElec
{
    partial class UserElec_EleMrg
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridViewSwordSwitch = new System.Windows.Forms.DataGridView();
            this.SwordSwitchID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SwordSwitchType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SwordSwitchIA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageFusionDevice = new System.Windows.Forms.TabPage();
            this.dataGridViewFusionDevice = new System.Windows.Forms.DataGridView();
            this.FusionType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FusionCurrent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FusionID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewLeakagePro = new System.Windows.Forms.DataGridView();
            this.LeakageProID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeakageProType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LeakageProIA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageSwordSwitch = new System.Windows.Forms.TabPage();
            this.dataGridViewTransformer = new System.Windows.Forms.DataGridView();
            this.TransformerID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransformerType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransformerVoltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransformerCap = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewElecLead = new System.Windows.Forms.DataGridView();
            this.EleLeadID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EleLeadType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EleLeadDxCl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EleLeadJYCl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EleLeadMFZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EleLeadGGZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EleLeadSLZ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageLead = new System.Windows.Forms.TabPage();
            this.tabPageTransformer = new System.Windows.Forms.TabPage();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.tabPageAutoSwitch = new System.Windows.Forms.TabPage();
            this.dataGridViewAutoSwitch = new System.Windows.Forms.DataGridView();
            this.AutoSwitchType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoSwitchIA = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoSwitchtkia = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AutoSwitchID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.tabControlContainer = new System.Windows.Forms.TabControl();
            this.tabPageDropProtect = new System.Windows.Forms.TabPage();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSwordSwitch)).BeginInit();
            this.tabPageFusionDevice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFusionDevice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeakagePro)).BeginInit();
            this.tabPageSwordSwitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTransformer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElecLead)).BeginInit();
            this.tabPageLead.SuspendLayout();
            this.tabPageTransformer.SuspendLayout();
            this.tabPageAutoSwitch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAutoSwitch)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.tabControlContainer.SuspendLayout();
            this.tabPageDropProtect.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridViewSwordSwitch
            // 
            this.dataGridViewSwordSwitch.AllowUserToAddRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewSwordSwitch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewSwordSwitch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewSwordSwitch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.SwordSwitchID,
            this.SwordSwitchType,
            this.SwordSwitchIA});
            this.dataGridViewSwordSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewSwordSwitch.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewSwordSwitch.Name = "dataGridViewSwordSwitch";
            this.dataGridViewSwordSwitch.RowTemplate.Height = 23;
            this.dataGridViewSwordSwitch.Size = new System.Drawing.Size(429, 323);
            this.dataGridViewSwordSwitch.TabIndex = 0;
            this.dataGridViewSwordSwitch.VirtualMode = true;
            // 
            // SwordSwitchID
            // 
            this.SwordSwitchID.DataPropertyName = "ID";
            this.SwordSwitchID.HeaderText = "ID";
            this.SwordSwitchID.Name = "SwordSwitchID";
            this.SwordSwitchID.Visible = false;
            // 
            // SwordSwitchType
            // 
            this.SwordSwitchType.DataPropertyName = "Type";
            this.SwordSwitchType.HeaderText = "型号";
            this.SwordSwitchType.Name = "SwordSwitchType";
            this.SwordSwitchType.Width = 140;
            // 
            // SwordSwitchIA
            // 
            this.SwordSwitchIA.DataPropertyName = "IA";
            this.SwordSwitchIA.HeaderText = "额定电流";
            this.SwordSwitchIA.Name = "SwordSwitchIA";
            this.SwordSwitchIA.Width = 150;
            // 
            // tabPageFusionDevice
            // 
            this.tabPageFusionDevice.Controls.Add(this.dataGridViewFusionDevice);
            this.tabPageFusionDevice.Location = new System.Drawing.Point(4, 21);
            this.tabPageFusionDevice.Name = "tabPageFusionDevice";
            this.tabPageFusionDevice.Size = new System.Drawing.Size(429, 323);
            this.tabPageFusionDevice.TabIndex = 3;
            this.tabPageFusionDevice.Text = " 熔断器 ";
            this.tabPageFusionDevice.UseVisualStyleBackColor = true;
            // 
            // dataGridViewFusionDevice
            // 
            this.dataGridViewFusionDevice.AllowUserToAddRows = false;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewFusionDevice.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewFusionDevice.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewFusionDevice.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.FusionType,
            this.FusionCurrent,
            this.FusionID});
            this.dataGridViewFusionDevice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewFusionDevice.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewFusionDevice.Name = "dataGridViewFusionDevice";
            this.dataGridViewFusionDevice.RowTemplate.Height = 23;
            this.dataGridViewFusionDevice.Size = new System.Drawing.Size(429, 323);
            this.dataGridViewFusionDevice.TabIndex = 0;
            this.dataGridViewFusionDevice.VirtualMode = true;
            // 
            // FusionType
            // 
            this.FusionType.DataPropertyName = "Type";
            this.FusionType.HeaderText = "型号";
            this.FusionType.Name = "FusionType";
            this.FusionType.Width = 140;
            // 
            // FusionCurrent
            // 
            this.FusionCurrent.DataPropertyName = "Current";
            this.FusionCurrent.HeaderText = "额定电流";
            this.FusionCurrent.Name = "FusionCurrent";
            this.FusionCurrent.Width = 140;
            // 
            // FusionID
            // 
            this.FusionID.DataPropertyName = "ID";
            this.FusionID.HeaderText = "ID";
            this.FusionID.Name = "FusionID";
            this.FusionID.Visible = false;
            // 
            // dataGridViewLeakagePro
            // 
            this.dataGridViewLeakagePro.AllowUserToAddRows = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLeakagePro.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewLeakagePro.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewLeakagePro.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.LeakageProID,
            this.LeakageProType,
            this.LeakageProIA});
            this.dataGridViewLeakagePro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewLeakagePro.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewLeakagePro.Name = "dataGridViewLeakagePro";
            this.dataGridViewLeakagePro.RowTemplate.Height = 23;
            this.dataGridViewLeakagePro.Size = new System.Drawing.Size(423, 317);
            this.dataGridViewLeakagePro.TabIndex = 0;
            this.dataGridViewLeakagePro.VirtualMode = true;
            // 
            // LeakageProID
            // 
            this.LeakageProID.DataPropertyName = "ID";
            this.LeakageProID.HeaderText = "Id";
            this.LeakageProID.Name = "LeakageProID";
            this.LeakageProID.Visible = false;
            // 
            // LeakageProType
            // 
            this.LeakageProType.DataPropertyName = "Type";
            this.LeakageProType.HeaderText = "型号";
            this.LeakageProType.Name = "LeakageProType";
            this.LeakageProType.Width = 140;
            // 
            // LeakageProIA
            // 
            this.LeakageProIA.DataPropertyName = "IA";
            this.LeakageProIA.HeaderText = "额定电流";
            this.LeakageProIA.Name = "LeakageProIA";
            this.LeakageProIA.Width = 150;
            // 
            // tabPageSwordSwitch
            // 
            this.tabPageSwordSwitch.Controls.Add(this.dataGridViewSwordSwitch);
            this.tabPageSwordSwitch.Location = new System.Drawing.Point(4, 21);
            this.tabPageSwordSwitch.Name = "tabPageSwordSwitch";
            this.tabPageSwordSwitch.Size = new System.Drawing.Size(429, 323);
            this.tabPageSwordSwitch.TabIndex = 2;
            this.tabPageSwordSwitch.Text = " 刀型开关 ";
            this.tabPageSwordSwitch.UseVisualStyleBackColor = true;
            // 
            // dataGridViewTransformer
            // 
            this.dataGridViewTransformer.AllowUserToAddRows = false;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTransformer.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTransformer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewTransformer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.TransformerID,
            this.TransformerType,
            this.TransformerVoltage,
            this.TransformerCap});
            this.dataGridViewTransformer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewTransformer.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewTransformer.Name = "dataGridViewTransformer";
            this.dataGridViewTransformer.RowTemplate.Height = 23;
            this.dataGridViewTransformer.Size = new System.Drawing.Size(429, 323);
            this.dataGridViewTransformer.TabIndex = 0;
            this.dataGridViewTransformer.VirtualMode = true;
            // 
            // TransformerID
            // 
            this.TransformerID.DataPropertyName = "ID";
            this.TransformerID.HeaderText = "ID";
            this.TransformerID.Name = "TransformerID";
            this.TransformerID.Visible = false;
            // 
            // TransformerType
            // 
            this.TransformerType.DataPropertyName = "Type";
            this.TransformerType.HeaderText = "型号";
            this.TransformerType.Name = "TransformerType";
            // 
            // TransformerVoltage
            // 
            this.TransformerVoltage.DataPropertyName = "voltage";
            this.TransformerVoltage.HeaderText = "高压测额定电压";
            this.TransformerVoltage.Name = "TransformerVoltage";
            this.TransformerVoltage.Width = 150;
            // 
            // TransformerCap
            // 
            this.TransformerCap.DataPropertyName = "capability";
            this.TransformerCap.HeaderText = "电容KVA";
            this.TransformerCap.Name = "TransformerCap";
            // 
            // dataGridViewElecLead
            // 
            this.dataGridViewElecLead.AllowUserToAddRows = false;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewElecLead.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewElecLead.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewElecLead.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.EleLeadID,
            this.EleLeadType,
            this.EleLeadDxCl,
            this.EleLeadJYCl,
            this.EleLeadMFZ,
            this.EleLeadGGZ,
            this.EleLeadSLZ});
            this.dataGridViewElecLead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewElecLead.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewElecLead.Name = "dataGridViewElecLead";
            this.dataGridViewElecLead.RowTemplate.Height = 23;
            this.dataGridViewElecLead.Size = new System.Drawing.Size(429, 323);
            this.dataGridViewElecLead.TabIndex = 0;
            this.dataGridViewElecLead.VirtualMode = true;
            // 
            // EleLeadID
            // 
            this.EleLeadID.DataPropertyName = "ID";
            this.EleLeadID.HeaderText = "ID";
            this.EleLeadID.Name = "EleLeadID";
            this.EleLeadID.Visible = false;
            // 
            // EleLeadType
            // 
            this.EleLeadType.DataPropertyName = "Type";
            this.EleLeadType.HeaderText = "型号";
            this.EleLeadType.Name = "EleLeadType";
            // 
            // EleLeadDxCl
            // 
            this.EleLeadDxCl.DataPropertyName = "DxCl";
            this.EleLeadDxCl.HeaderText = "线芯材料";
            this.EleLeadDxCl.Name = "EleLeadDxCl";
            // 
            // EleLeadJYCl
            // 
            this.EleLeadJYCl.DataPropertyName = "JYCL";
            this.EleLeadJYCl.HeaderText = "绝缘体";
            this.EleLeadJYCl.Name = "EleLeadJYCl";
            // 
            // EleLeadMFZ
            // 
            this.EleLeadMFZ.DataPropertyName = "MFZ";
            this.EleLeadMFZ.HeaderText = "明敷载流体";
            this.EleLeadMFZ.Name = "EleLeadMFZ";
            // 
            // EleLeadGGZ
            // 
            this.EleLeadGGZ.DataPropertyName = "GGZ";
            this.EleLeadGGZ.HeaderText = "钢管载流体";
            this.EleLeadGGZ.Name = "EleLeadGGZ";
            // 
            // EleLeadSLZ
            // 
            this.EleLeadSLZ.DataPropertyName = "SLZ";
            this.EleLeadSLZ.HeaderText = "塑料管载流体";
            this.EleLeadSLZ.Name = "EleLeadSLZ";
            // 
            // tabPageLead
            // 
            this.tabPageLead.Controls.Add(this.dataGridViewElecLead);
            this.tabPageLead.Location = new System.Drawing.Point(4, 21);
            this.tabPageLead.Name = "tabPageLead";
            this.tabPageLead.Size = new System.Drawing.Size(429, 323);
            this.tabPageLead.TabIndex = 4;
            this.tabPageLead.Text = "  导线  ";
            this.tabPageLead.UseVisualStyleBackColor = true;
            // 
            // tabPageTransformer
            // 
            this.tabPageTransformer.Controls.Add(this.dataGridViewTransformer);
            this.tabPageTransformer.Location = new System.Drawing.Point(4, 21);
            this.tabPageTransformer.Name = "tabPageTransformer";
            this.tabPageTransformer.Size = new System.Drawing.Size(429, 323);
            this.tabPageTransformer.TabIndex = 5;
            this.tabPageTransformer.Text = " 变压器 ";
            this.tabPageTransformer.UseVisualStyleBackColor = true;
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.Location = new System.Drawing.Point(6, 371);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 2;
            this.btnAdd.Text = "添加(&A)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(362, 371);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "确定(&E)";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // tabPageAutoSwitch
            // 
            this.tabPageAutoSwitch.Controls.Add(this.dataGridViewAutoSwitch);
            this.tabPageAutoSwitch.Location = new System.Drawing.Point(4, 21);
            this.tabPageAutoSwitch.Name = "tabPageAutoSwitch";
            this.tabPageAutoSwitch.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageAutoSwitch.Size = new System.Drawing.Size(429, 323);
            this.tabPageAutoSwitch.TabIndex = 0;
            this.tabPageAutoSwitch.Text = " 自动开关 ";
            this.tabPageAutoSwitch.UseVisualStyleBackColor = true;
            // 
            // dataGridViewAutoSwitch
            // 
            this.dataGridViewAutoSwitch.AllowUserToAddRows = false;
            this.dataGridViewAutoSwitch.AllowUserToResizeColumns = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewAutoSwitch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewAutoSwitch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewAutoSwitch.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AutoSwitchType,
            this.AutoSwitchIA,
            this.AutoSwitchtkia,
            this.AutoSwitchID});
            this.dataGridViewAutoSwitch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewAutoSwitch.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewAutoSwitch.Name = "dataGridViewAutoSwitch";
            this.dataGridViewAutoSwitch.RowTemplate.Height = 23;
            this.dataGridViewAutoSwitch.Size = new System.Drawing.Size(423, 317);
            this.dataGridViewAutoSwitch.TabIndex = 0;
            // 
            // AutoSwitchType
            // 
            this.AutoSwitchType.DataPropertyName = "Type";
            this.AutoSwitchType.HeaderText = "型号";
            this.AutoSwitchType.Name = "AutoSwitchType";
            this.AutoSwitchType.Width = 120;
            // 
            // AutoSwitchIA
            // 
            this.AutoSwitchIA.DataPropertyName = "IA";
            this.AutoSwitchIA.HeaderText = "额定电流";
            this.AutoSwitchIA.Name = "AutoSwitchIA";
            this.AutoSwitchIA.Width = 120;
            // 
            // AutoSwitchtkia
            // 
            this.AutoSwitchtkia.DataPropertyName = "TKIA";
            this.AutoSwitchtkia.HeaderText = "脱扣额定电流";
            this.AutoSwitchtkia.Name = "AutoSwitchtkia";
            this.AutoSwitchtkia.Width = 120;
            // 
            // AutoSwitchID
            // 
            this.AutoSwitchID.DataPropertyName = "ID";
            this.AutoSwitchID.HeaderText = "ID";
            this.AutoSwitchID.Name = "AutoSwitchID";
            this.AutoSwitchID.Visible = false;
            this.AutoSwitchID.Width = 95;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnUpdate);
            this.groupBox1.Controls.Add(this.btnDelete);
            this.groupBox1.Controls.Add(this.btnAdd);
            this.groupBox1.Controls.Add(this.btnOk);
            this.groupBox1.Controls.Add(this.btnCancel);
            this.groupBox1.Controls.Add(this.tabControlContainer);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(443, 406);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnUpdate.Location = new System.Drawing.Point(85, 371);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnUpdate.TabIndex = 3;
            this.btnUpdate.Text = "修改(&M)";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.Location = new System.Drawing.Point(164, 371);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除(&D)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(361, 371);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Visible = false;
            // 
            // tabControlContainer
            // 
            this.tabControlContainer.Controls.Add(this.tabPageAutoSwitch);
            this.tabControlContainer.Controls.Add(this.tabPageDropProtect);
            this.tabControlContainer.Controls.Add(this.tabPageSwordSwitch);
            this.tabControlContainer.Controls.Add(this.tabPageFusionDevice);
            this.tabControlContainer.Controls.Add(this.tabPageLead);
            this.tabControlContainer.Controls.Add(this.tabPageTransformer);
            this.tabControlContainer.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControlContainer.Location = new System.Drawing.Point(3, 17);
            this.tabControlContainer.Name = "tabControlContainer";
            this.tabControlContainer.SelectedIndex = 0;
            this.tabControlContainer.Size = new System.Drawing.Size(437, 348);
            this.tabControlContainer.TabIndex = 0;
            // 
            // tabPageDropProtect
            // 
            this.tabPageDropProtect.Controls.Add(this.dataGridViewLeakagePro);
            this.tabPageDropProtect.Location = new System.Drawing.Point(4, 21);
            this.tabPageDropProtect.Name = "tabPageDropProtect";
            this.tabPageDropProtect.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDropProtect.Size = new System.Drawing.Size(429, 323);
            this.tabPageDropProtect.TabIndex = 1;
            this.tabPageDropProtect.Text = " 漏电保护器 ";
            this.tabPageDropProtect.UseVisualStyleBackColor = true;
            // 
            // UserElec_EleMrg
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 406);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserElec_EleMrg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "电器元件";
            this.Load += new System.EventHandler(this.UserElec_EleMrg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewSwordSwitch)).EndInit();
            this.tabPageFusionDevice.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewFusionDevice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewLeakagePro)).EndInit();
            this.tabPageSwordSwitch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewTransformer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewElecLead)).EndInit();
            this.tabPageLead.ResumeLayout(false);
            this.tabPageTransformer.ResumeLayout(false);
            this.tabPageAutoSwitch.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAutoSwitch)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.tabControlContainer.ResumeLayout(false);
            this.tabPageDropProtect.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewSwordSwitch;
        private System.Windows.Forms.TabPage tabPageFusionDevice;
        private System.Windows.Forms.DataGridView dataGridViewFusionDevice;
        private System.Windows.Forms.DataGridView dataGridViewLeakagePro;
        private System.Windows.Forms.TabPage tabPageSwordSwitch;
        private System.Windows.Forms.DataGridView dataGridViewTransformer;
        private System.Windows.Forms.DataGridView dataGridViewElecLead;
        private System.Windows.Forms.TabPage tabPageLead;
        private System.Windows.Forms.TabPage tabPageTransformer;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.TabPage tabPageAutoSwitch;
        private System.Windows.Forms.DataGridView dataGridViewAutoSwitch;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.TabControl tabControlContainer;
        private System.Windows.Forms.TabPage tabPageDropProtect;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SwordSwitchID;
        private System.Windows.Forms.DataGridViewTextBoxColumn SwordSwitchType;
        private System.Windows.Forms.DataGridViewTextBoxColumn SwordSwitchIA;
        private System.Windows.Forms.DataGridViewTextBoxColumn FusionType;
        private System.Windows.Forms.DataGridViewTextBoxColumn FusionCurrent;
        private System.Windows.Forms.DataGridViewTextBoxColumn FusionID;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeakageProID;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeakageProType;
        private System.Windows.Forms.DataGridViewTextBoxColumn LeakageProIA;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransformerID;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransformerType;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransformerVoltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransformerCap;
        private System.Windows.Forms.DataGridViewTextBoxColumn EleLeadID;
        private System.Windows.Forms.DataGridViewTextBoxColumn EleLeadType;
        private System.Windows.Forms.DataGridViewTextBoxColumn EleLeadDxCl;
        private System.Windows.Forms.DataGridViewTextBoxColumn EleLeadJYCl;
        private System.Windows.Forms.DataGridViewTextBoxColumn EleLeadMFZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn EleLeadGGZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn EleLeadSLZ;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoSwitchType;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoSwitchIA;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoSwitchtkia;
        private System.Windows.Forms.DataGridViewTextBoxColumn AutoSwitchID;
    }
}
