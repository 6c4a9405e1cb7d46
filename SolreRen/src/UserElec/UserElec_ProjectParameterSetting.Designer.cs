using System.Windows.Forms;
namespace SolreRen.UserElec
{
    partial class UserElec_ProjectParameterSetting
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.userElec_ProjectParameterControl1 = new global::SolreRen.UserElec.UserElec_ProjectParameterControl();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(438, 192);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "取消(&C)";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(355, 193);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 1;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // userElec_ProjectParameterControl1
            // 
            this.userElec_ProjectParameterControl1.CircuitryVoltage = "";
            this.userElec_ProjectParameterControl1.DielectricMaterial = "";
            this.userElec_ProjectParameterControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.userElec_ProjectParameterControl1.ElecMachineLay = "";
            this.userElec_ProjectParameterControl1.EntironmentTemperature = "";
            this.userElec_ProjectParameterControl1.LeadCoreMaterial = "";
            this.userElec_ProjectParameterControl1.LoadDefaultValue = true;
            this.userElec_ProjectParameterControl1.Location = new System.Drawing.Point(0, 0);
            this.userElec_ProjectParameterControl1.MainLeadLay = "";
            this.userElec_ProjectParameterControl1.MaxTempValue = 60D;
            this.userElec_ProjectParameterControl1.MaxVoltageValue = 100;
            this.userElec_ProjectParameterControl1.MinTempValue = 0D;
            this.userElec_ProjectParameterControl1.MinVoltageValue = 0;
            this.userElec_ProjectParameterControl1.Name = "userElec_ProjectParameterControl1";
            this.userElec_ProjectParameterControl1.Size = new System.Drawing.Size(517, 185);
            this.userElec_ProjectParameterControl1.TabIndex = 2;
            // 
            // UserElec_ProjectParameterSetting
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(517, 221);
            this.Controls.Add(this.userElec_ProjectParameterControl1);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserElec_ProjectParameterSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用电工程参数设置";
            this.Load += new System.EventHandler(this.UserElec_ProjectParameterSetting_Load);
            this.ResumeLayout(false);
        }
        #endregion
        private UserElec_ProjectParameterControl userElec_ProjectParameterControl1;
        private Button btnCancel;
        private Button btnOk;
    }
}
