namespace OtherWorkUI
{
    partial class FormJGDZWorkGroup
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rdbGGS = new System.Windows.Forms.RadioButton();
            this.rdbJJFHP = new System.Windows.Forms.RadioButton();
            this.rdbJJLDXLPT = new System.Windows.Forms.RadioButton();
            this.rdbMD = new System.Windows.Forms.RadioButton();
            this.rdbJYJ = new System.Windows.Forms.RadioButton();
            this.rdbHCYHCZ = new System.Windows.Forms.RadioButton();
            this.rdbDZGJJS = new System.Windows.Forms.RadioButton();
            this.rdbDSJS = new System.Windows.Forms.RadioButton();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rdbGGS);
            this.groupBox1.Controls.Add(this.rdbJJFHP);
            this.groupBox1.Controls.Add(this.rdbJJLDXLPT);
            this.groupBox1.Controls.Add(this.rdbMD);
            this.groupBox1.Controls.Add(this.rdbJYJ);
            this.groupBox1.Controls.Add(this.rdbHCYHCZ);
            this.groupBox1.Controls.Add(this.rdbDZGJJS);
            this.groupBox1.Controls.Add(this.rdbDSJS);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(332, 180);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "选择计算方案类型";
            // 
            // rdbGGS
            // 
            this.rdbGGS.AutoSize = true;
            this.rdbGGS.Location = new System.Drawing.Point(202, 83);
            this.rdbGGS.Name = "rdbGGS";
            this.rdbGGS.Size = new System.Drawing.Size(83, 16);
            this.rdbGGS.TabIndex = 7;
            this.rdbGGS.TabStop = true;
            this.rdbGGS.Text = "格构式井架";
            this.rdbGGS.UseVisualStyleBackColor = true;
            this.rdbGGS.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdbJJFHP
            // 
            this.rdbJJFHP.AutoSize = true;
            this.rdbJJFHP.Location = new System.Drawing.Point(202, 53);
            this.rdbJJFHP.Name = "rdbJJFHP";
            this.rdbJJFHP.Size = new System.Drawing.Size(83, 16);
            this.rdbJJFHP.TabIndex = 6;
            this.rdbJJFHP.TabStop = true;
            this.rdbJJFHP.Text = "井架防护棚";
            this.rdbJJFHP.UseVisualStyleBackColor = true;
            this.rdbJJFHP.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdbJJLDXLPT
            // 
            this.rdbJJLDXLPT.AutoSize = true;
            this.rdbJJLDXLPT.Location = new System.Drawing.Point(202, 23);
            this.rdbJJLDXLPT.Name = "rdbJJLDXLPT";
            this.rdbJJLDXLPT.Size = new System.Drawing.Size(119, 16);
            this.rdbJJLDXLPT.TabIndex = 5;
            this.rdbJJLDXLPT.TabStop = true;
            this.rdbJJLDXLPT.Text = "井架落地卸料平台";
            this.rdbJJLDXLPT.UseVisualStyleBackColor = true;
            this.rdbJJLDXLPT.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdbMD
            // 
            this.rdbMD.AutoSize = true;
            this.rdbMD.Location = new System.Drawing.Point(26, 143);
            this.rdbMD.Name = "rdbMD";
            this.rdbMD.Size = new System.Drawing.Size(71, 16);
            this.rdbMD.TabIndex = 4;
            this.rdbMD.TabStop = true;
            this.rdbMD.Text = "锚锭计算";
            this.rdbMD.UseVisualStyleBackColor = true;
            this.rdbMD.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdbJYJ
            // 
            this.rdbJYJ.AutoSize = true;
            this.rdbJYJ.Location = new System.Drawing.Point(26, 113);
            this.rdbJYJ.Name = "rdbJYJ";
            this.rdbJYJ.Size = new System.Drawing.Size(179, 16);
            this.rdbJYJ.TabIndex = 3;
            this.rdbJYJ.TabStop = true;
            this.rdbJYJ.Text = "卷扬机牵引力及锚固压重计算";
            this.rdbJYJ.UseVisualStyleBackColor = true;
            this.rdbJYJ.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdbHCYHCZ
            // 
            this.rdbHCYHCZ.AutoSize = true;
            this.rdbHCYHCZ.Location = new System.Drawing.Point(26, 83);
            this.rdbHCYHCZ.Name = "rdbHCYHCZ";
            this.rdbHCYHCZ.Size = new System.Drawing.Size(119, 16);
            this.rdbHCYHCZ.TabIndex = 2;
            this.rdbHCYHCZ.TabStop = true;
            this.rdbHCYHCZ.Text = "滑车与滑车组计算";
            this.rdbHCYHCZ.UseVisualStyleBackColor = true;
            this.rdbHCYHCZ.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdbDZGJJS
            // 
            this.rdbDZGJJS.AutoSize = true;
            this.rdbDZGJJS.Location = new System.Drawing.Point(26, 53);
            this.rdbDZGJJS.Name = "rdbDZGJJS";
            this.rdbDZGJJS.Size = new System.Drawing.Size(95, 16);
            this.rdbDZGJJS.TabIndex = 1;
            this.rdbDZGJJS.TabStop = true;
            this.rdbDZGJJS.Text = "吊装工具计算";
            this.rdbDZGJJS.UseVisualStyleBackColor = true;
            this.rdbDZGJJS.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // rdbDSJS
            // 
            this.rdbDSJS.AutoSize = true;
            this.rdbDSJS.Location = new System.Drawing.Point(26, 23);
            this.rdbDSJS.Name = "rdbDSJS";
            this.rdbDSJS.Size = new System.Drawing.Size(71, 16);
            this.rdbDSJS.TabIndex = 0;
            this.rdbDSJS.TabStop = true;
            this.rdbDSJS.Text = "吊绳计算";
            this.rdbDSJS.UseVisualStyleBackColor = true;
            this.rdbDSJS.CheckedChanged += new System.EventHandler(this.RadioButton_CheckedChanged);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(5, 204);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(327, 21);
            this.textBoxName.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 186);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(83, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "计算方案名称:";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(171, 236);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 3;
            this.btnOk.Text = "确定(&E)";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(255, 236);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // FormJGDZWorkGroup
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(332, 266);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormJGDZWorkGroup";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "新建结构吊装";
            this.Load += new System.EventHandler(this.FormJGDZWorkGroup_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rdbMD;
        private System.Windows.Forms.RadioButton rdbJYJ;
        private System.Windows.Forms.RadioButton rdbHCYHCZ;
        private System.Windows.Forms.RadioButton rdbDZGJJS;
        private System.Windows.Forms.RadioButton rdbDSJS;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.RadioButton rdbGGS;
        private System.Windows.Forms.RadioButton rdbJJFHP;
        private System.Windows.Forms.RadioButton rdbJJLDXLPT;
    }
}
