/*
 * Keeps six tables of electrical component data (automatic switches, leakage protectors,
 * SwordSwitch, fuses, leads and transformers) in one tabbed dialog, with one read-only grid per
 * table. On Load the grids are locked against in-place edits and each is bound to its table from
 * the data set that WaterAndElecAccess returns. The add, modify and delete buttons each branch on
 * the selected tab index to a method for that table. That method opens a matching dialog or asks
 * for confirmation, changes the DataTable, calls AcceptChanges and then
 * WaterAndElecAccess.SaveXml, so every change is saved at once and the OK button adds no save
 * step. All of these methods assume DataBind has already filled the table fields.
 */
using System;
using System.Windows.Forms;
using System.Data;
using log4net;
using ZENTARAWaterAndElecDataAccess;


namespace SolreRen.UserElec
{
    public partial class UserElec_EleMrg : Form
    {
        #region 构造函数
        /// <summary>
        /// Builds the controls only. The table fields are still null until the Load handler calls
        /// DataBind.
        /// </summary>
        public UserElec_EleMrg()
        {
            InitializeComponent();
        }
        #endregion

        #region 变量定义
        /// <summary>
        /// Each field holds a table taken from the data set in DataBind, and the matching grid is
        /// bound to that same object. Changes made through a grid's bound row therefore show up in
        /// the field, and rows added to the field show up in the grid. The field stays null if
        /// loading fails or if the set has no table of that name.
        /// </summary>
        DataTable _elecLeadDt = null;
        DataTable _fusionDeviceDt = null;
        DataTable _leakageProDt = null;
        DataTable _swordSwitchDt = null;
        DataTable _transformerDt = null;
        DataTable _autoSwitchDt = null;
        #endregion

        #region 数据绑定
        /// <summary>
        /// Fetches the data set once, keeps each named table in its field and binds it to its grid.
        /// </summary>
        private void DataBind()
        {
            try
            {
                // If loading fails, the error is shown and the window closes, as the table fields
                // stay null and the grids unbound.
                DataSet dataSet = WaterAndElecAccess.GetWaterAndElecDataSet();
                // DataTableCollection returns null for a name it does not hold, so a missing table
                // leaves its field null without an exception here. The add method for that tab
                // would then fail when it reads Rows.
                _autoSwitchDt = dataSet.Tables["AutoSwitch"];
                _elecLeadDt = dataSet.Tables["ElecLead"];
                _fusionDeviceDt = dataSet.Tables["FusionDevice"];
                _leakageProDt = dataSet.Tables["LeakagePro"];
                _swordSwitchDt = dataSet.Tables["SwordSwitch"];
                _transformerDt = dataSet.Tables["Transformer"];


                // Binding a DataTable directly makes each grid row's DataBoundItem a DataRowView,
                // which the delete methods rely on when they cast it.
                this.dataGridViewAutoSwitch.DataSource = _autoSwitchDt;
                this.dataGridViewElecLead.DataSource = _elecLeadDt;
                this.dataGridViewFusionDevice.DataSource = _fusionDeviceDt;
                this.dataGridViewLeakagePro.DataSource = _leakageProDt;
                this.dataGridViewSwordSwitch.DataSource = _swordSwitchDt;
                this.dataGridViewTransformer.DataSource = _transformerDt;

                // Opens on index 0, the first case in every dispatcher below.
                this.tabControlContainer.SelectedTab = tabPageAutoSwitch;

            }
            catch (Exception ex)
            {
                // The exception is logged with its stack before the message box, so the log holds
                // it even if the user only dismisses the box.
                ILog log = LogManager.GetLogger(this.GetType());
                log.Error(ex.Message, ex);
                MessageBox.Show("读取电器元件数据失败:" + ex.Message);
                // Closes the form because all of its handlers assume the tables were loaded.
                this.Close();
            }
        }
        #endregion

        #region 窗口加载
        /// <summary>
        /// The grid flags are set before DataBind, so the grids are already locked when the data
        /// appears.
        /// </summary>
        private void UserElec_EleMrg_Load(object sender, EventArgs e)
        {
            // Because no cell can be edited in place, every change goes through a dialog followed
            // by a save.
            this.dataGridViewAutoSwitch.ReadOnly = true;
            this.dataGridViewElecLead.ReadOnly = true;
            this.dataGridViewFusionDevice.ReadOnly = true;
            this.dataGridViewLeakagePro.ReadOnly = true;
            this.dataGridViewSwordSwitch.ReadOnly = true;
            this.dataGridViewTransformer.ReadOnly = true;

            // Deleting rows with the keyboard is switched off, so rows leave a table only through
            // btnDelete, with its confirmation and its save.
            this.dataGridViewAutoSwitch.AllowUserToDeleteRows = false;
            this.dataGridViewElecLead.AllowUserToDeleteRows = false;
            this.dataGridViewFusionDevice.AllowUserToDeleteRows = false;
            this.dataGridViewLeakagePro.AllowUserToDeleteRows = false;
            this.dataGridViewSwordSwitch.AllowUserToDeleteRows = false;
            this.dataGridViewTransformer.AllowUserToDeleteRows = false;

            this.DataBind();
        }
        #endregion


        #region 添加按钮
        /// <summary>
        /// Acts on whichever table the current tab shows.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.AddRecord();
        }
        #endregion

        #region 添加
        
        /// <summary>
        /// 添加记录
        /// </summary>
        private void AddRecord()
        {
            // The indices follow the order in which the pages were added to tabControlContainer: 0
            // automatic switch, 1 leakage protector (tabPageDropProtect), 2 SwordSwitch, 3 fuse, 4
            // lead, and anything else transformer. If the tabs are reordered in the designer, this
            // dispatcher and the delete and modify dispatchers must be changed to match.
            if (this.tabControlContainer.SelectedIndex == 0)
            {
                this.AddAutoSwitch();
            }
            else if (this.tabControlContainer.SelectedIndex == 1)
            {
                this.AddLeakagePro();
            }
            else if (this.tabControlContainer.SelectedIndex == 2)
            {
                this.AddSwordSwitch();
            }
            else if (this.tabControlContainer.SelectedIndex == 3)
            {
                this.AddFusion();
            }
            else if (this.tabControlContainer.SelectedIndex == 4)
            {
                this.AddEleLead();
            }
            else
            {
                // Every index not matched above ends up here, including 5, the transformer page.
                this.AddTransFormer();
            }
        }

        /// <summary>
        /// Proposes the next ID, lets the dialog fill in the fields, then appends the row and
        /// saves.
        /// </summary>
        private void AddTransFormer()
        {
            // The new ID is the largest existing ID plus one. For IDs 1, 2 and 7, the new row gets
            // 8. An empty table gives ID 1.
            int rowcount=_transformerDt.Rows.Count;
            // An empty filter returns every current row sorted by ID. The last element is read
            // through Rows.Count, so the array length and the row count must agree.
            DataRow[] selectedRow=_transformerDt.Select("","ID asc");
             // The ID passes through text and int.Parse, so a row whose ID is empty or not an
             // integer throws FormatException before the dialog opens.
             int maxId = rowcount == 0 ? 0 : int.Parse(selectedRow[rowcount - 1]["ID"].ToString());
            FormTransformer frm = new FormTransformer();
            frm.ID = maxId + 1;
            // If the dialog returns anything other than OK, nothing is added and nothing is saved.
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DataRow newrow = this._transformerDt.NewRow();
                // Here the ID is read back from the dialog rather than reused from maxId. Nothing
                // in this method compares it with the existing IDs.
                newrow["ID"] = frm.ID;
                newrow["Type"] = frm.Type;
                // DataTable column lookup ignores case when no two columns differ only in case, so
                // "Voltage" reaches the column the grid binds as "voltage".
                newrow["Voltage"] = frm.Voltage;
                newrow["capability"] = frm.Capability;
                // Rows.Add puts the row into the bound table, so the grid shows it. SaveXml then
                // writes at once, so each add is persisted on its own.
                this._transformerDt.Rows.Add(newrow);
                this.dataGridViewTransformer.DataSource = this._transformerDt;
                WaterAndElecAccess.SaveXml();
            }
        }
        //添加导线
        private void AddEleLead()
        {
            // Uses the same max-plus-one ID scheme as AddTransFormer and also stores the ID the
            // dialog hands back.
            int rowcount = _elecLeadDt.Rows.Count;
            DataRow[] selectedRow = _elecLeadDt.Select("", "ID asc");
            int maxId = rowcount == 0 ? 0 : int.Parse(selectedRow[rowcount - 1]["ID"].ToString());
            FormEleLead frm = new FormEleLead();
            frm.ID = maxId + 1;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DataRow newrow = this._elecLeadDt.NewRow();
                newrow["ID"] = frm.ID;
                newrow["Type"] = frm.Type;
                // "DXCl" matches the column the grid binds as "DxCl" only because the lookup
                // ignores case when there is a single match.
                newrow["DXCl"] = frm.DXCL;
                newrow["JYCL"] = frm.JYCL;
                newrow["MFZ"] = frm.MFZ;
                newrow["GGZ"] = frm.GGZ;
                newrow["SLZ"] = frm.SLZ;

                this._elecLeadDt.Rows.Add(newrow);
                this.dataGridViewElecLead.DataSource = this._elecLeadDt;
                WaterAndElecAccess.SaveXml();
            }
        }

        /// <summary>
        /// Fuses, knife switches, leakage protectors and automatic switches store maxId + 1 as the ID
        /// rather than reading frm.ID back. Any change the dialog makes to its ID is ignored.
        /// </summary>
        private void AddFusion()
        {
            int rowcount = _fusionDeviceDt.Rows.Count;
            DataRow[] selectedRow = _fusionDeviceDt.Select("", "ID asc");
            // Computes the same max-plus-one ID. On an empty table the dialog is shown ID 1.
            int maxId = rowcount == 0 ? 0 : int.Parse(selectedRow[rowcount - 1]["ID"].ToString());
            FormFusion frm = new FormFusion();
            frm.ID = maxId + 1;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DataRow newrow = this._fusionDeviceDt.NewRow();
                newrow["ID"] = maxId+1;
                newrow["Type"] = frm.Type;
                // The dialog's IA value is stored in the "Current" column, which is the column the
                // fuse grid binds.
                newrow["Current"] = frm.IA;
                this._fusionDeviceDt.Rows.Add(newrow);
                this.dataGridViewFusionDevice.DataSource = this._fusionDeviceDt;
                WaterAndElecAccess.SaveXml();
            }
        }

        private void AddSwordSwitch()
        {
            int rowcount = _swordSwitchDt.Rows.Count;
            DataRow[] selectedRow = _swordSwitchDt.Select("", "ID asc");
            // Computes the same max-plus-one ID as the other add methods, which is then stored
            // directly in the new row.
            int maxId = rowcount == 0 ? 0 : int.Parse(selectedRow[rowcount - 1]["ID"].ToString());
            FormSwordSwitch frm = new FormSwordSwitch();
            frm.ID = maxId + 1;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DataRow newrow = this._swordSwitchDt.NewRow();
                newrow["ID"] = maxId + 1;
                newrow["Type"] = frm.Type;
                newrow["IA"] = frm.IA;
                this._swordSwitchDt.Rows.Add(newrow);
                this.dataGridViewSwordSwitch.DataSource = this._swordSwitchDt;
                WaterAndElecAccess.SaveXml();
            }
        }

        private void AddLeakagePro()
        {
            int rowcount = _leakageProDt.Rows.Count;
            DataRow[] selectedRow = _leakageProDt.Select("", "ID asc");
            // Computes the same max-plus-one ID. For example, with IDs 3 and 5 the dialog gets 6
            // and the row is stored with 6.
            int maxId = rowcount == 0 ? 0 : int.Parse(selectedRow[rowcount - 1]["ID"].ToString());
            FormLeakagePro frm = new FormLeakagePro();
            frm.ID = maxId + 1;
            if (frm.ShowDialog()==DialogResult.OK)
            {
                DataRow newrow = this._leakageProDt.NewRow();
                newrow["ID"] =maxId+1;
                newrow["Type"] = frm.Type;
                newrow["IA"] = frm.IA;
                this._leakageProDt.Rows.Add(newrow);
                this.dataGridViewLeakagePro.DataSource = this._leakageProDt;
                WaterAndElecAccess.SaveXml();
            }
        }
        //添加自动开关
        private void AddAutoSwitch()
        {
            int rowcount = _autoSwitchDt.Rows.Count;
            DataRow[] selectedRow = _autoSwitchDt.Select("", "ID asc");
            // Computes the same ID. Ten existing rows numbered 1 to 10 give 11.
            int maxId = rowcount == 0 ? 0 : int.Parse(selectedRow[rowcount - 1]["ID"].ToString());
            FormAutoSwitch frm = new FormAutoSwitch();
            frm.ID = maxId + 1;
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DataRow newrow = this._autoSwitchDt.NewRow();
                newrow["ID"] = maxId+1;
                newrow["Type"] = frm.Type;
                newrow["IA"] = frm.IA;
                // The dialog's KTIA property feeds the table's TKIA column, which the grid shows
                // under its own column AutoSwitchtkia.
                newrow["TKIA"] = frm.KTIA;
                this._autoSwitchDt.Rows.Add(newrow);
                this.dataGridViewAutoSwitch.DataSource = this._autoSwitchDt;
                WaterAndElecAccess.SaveXml();
            }
        }
        #endregion

        #region 删除

        /// <summary>
        /// Branches on the same tab-index mapping as AddRecord, so the two must change together.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.tabControlContainer.SelectedIndex == 0)
            {
                this.DeleteAutoSwitch();
            }
            else if (this.tabControlContainer.SelectedIndex == 1)
            {
                this.DeleteLeakagePro();
            }
            else if (this.tabControlContainer.SelectedIndex == 2)
            {
                this.DeleteSwordSwitch();
            }
            else if (this.tabControlContainer.SelectedIndex == 3)
            {
                this.DeleteFusion();
            }
            else if (this.tabControlContainer.SelectedIndex == 4)
            {
                this.DeleteEleLead();
            }
            else
            {
                this.DeleteTransFormer();
            }

        }
        //删除变压器
        private void DeleteTransFormer()
        {
            // CurrentRow is null when the grid has no rows or no current cell. In that case the
            // user only gets a prompt.
            if (this.dataGridViewTransformer.CurrentRow == null)
            {
                MessageBox.Show("请选择行!");
            }
            else
            {
                // Only Yes deletes. Any other answer leaves the table and the file as they were.
                if (MessageBox.Show("你确实要删除吗?", "下一步操作", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The grid's DataRow is deleted, and AcceptChanges then drops it from the
                    // table before the save, which keeps Rows.Count in step with the ID lookup in
                    // the add methods.
                    ((DataRowView)this.dataGridViewTransformer.CurrentRow.DataBoundItem).Row.Delete();
                    this._transformerDt.GetChanges();
                    this._transformerDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();
                }
            }
        }

        private void DeleteEleLead()
        {
            if (this.dataGridViewElecLead.CurrentRow == null)
            {
                MessageBox.Show("请选择行!");
            }
            else
            {
                if (MessageBox.Show("你确实要删除吗?", "下一步操作", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ((DataRowView)this.dataGridViewElecLead.CurrentRow.DataBoundItem).Row.Delete();
                    // Same sequence as the transformer case: delete the bound row, commit the
                    // table, then save.
                    this._elecLeadDt.GetChanges();
                    this._elecLeadDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();
                }
            }
        }

        private void DeleteFusion()
        {
            if (this.dataGridViewFusionDevice.CurrentRow == null)
            {
                MessageBox.Show("请选择行!");
            }
            else
            {
                if (MessageBox.Show("你确实要删除吗?", "下一步操作", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ((DataRowView)this.dataGridViewFusionDevice.CurrentRow.DataBoundItem).Row.Delete();
                    // After AcceptChanges the row is gone from the table, so a later AddFusion
                    // computes its ID from the remaining rows.
                    this._fusionDeviceDt.GetChanges();
                    this._fusionDeviceDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();
                }
            }
        }

        private void DeleteSwordSwitch()
        {
            if (this.dataGridViewSwordSwitch.CurrentRow == null)
            {
                MessageBox.Show("请选择行!");
            }
            else
            {
                if (MessageBox.Show("你确实要删除吗?", "下一步操作", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ((DataRowView)this.dataGridViewSwordSwitch.CurrentRow.DataBoundItem).Row.Delete();
                    // Same delete, commit and save sequence as the other tables.
                    this._swordSwitchDt.GetChanges();
                    this._swordSwitchDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();
                }
            }
        }

        private void DeleteLeakagePro()
        {
            if (this.dataGridViewLeakagePro.CurrentRow == null)
            {
                MessageBox.Show("请选择行!");
            }
            else
            {
                if (MessageBox.Show("你确实要删除吗?", "下一步操作", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ((DataRowView)this.dataGridViewLeakagePro.CurrentRow.DataBoundItem).Row.Delete();
                    // Commits the deletion so the row is dropped before SaveXml writes.
                    this._leakageProDt.GetChanges();
                    this._leakageProDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();                    
                }
            }
        }

        private void DeleteAutoSwitch()
        {
            if (this.dataGridViewAutoSwitch.CurrentRow == null)
            {
                MessageBox.Show("请选择行!");
            }
            else
            {
                if (MessageBox.Show("你确实要删除吗?", "下一步操作", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    ((DataRowView)this.dataGridViewAutoSwitch.CurrentRow.DataBoundItem).Row.Delete();
                    // Commits the deletion. A later AddAutoSwitch can then reissue the removed ID
                    // if it was the largest.
                    this._autoSwitchDt.GetChanges();
                    this._autoSwitchDt.AcceptChanges();
                    
                    WaterAndElecAccess.SaveXml();
                }
            }
        }

        #endregion

        #region 修改
        /// <summary>
        /// Uses the same tab-index mapping as the add and delete dispatchers.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            if (this.tabControlContainer.SelectedIndex == 0)
            {
                this.ModifyAutoSwitch();
            }
            else if (this.tabControlContainer.SelectedIndex == 1)
            {
                this.ModifyLeakagePro();
            }
            else if (this.tabControlContainer.SelectedIndex == 2)
            {
                this.ModifySwordSwitch();
            }
            else if (this.tabControlContainer.SelectedIndex == 3)
            {
                this.ModifyFusion();
            }
            else if (this.tabControlContainer.SelectedIndex == 4)
            {
                this.ModifyEleLead();
            }
            else
            {
                this.ModifyTransFormer();
            }
        }
        //修改变压器
        private void ModifyTransFormer()
        {
            // Editing requires a current row. Without one the user only gets a prompt.
            if (this.dataGridViewTransformer.CurrentRow == null)
            {
                MessageBox.Show("请选择要编辑的行!");
            }
            else
            {
                FormTransformer frm = new FormTransformer();
                frm.Text = "编辑变压器信息";
                // Cells are looked up by grid column Name, not by table column name. The ID is
                // shown to the dialog but never written back, so an edit cannot change a row's ID.
                frm.ID = int.Parse(this.dataGridViewTransformer.CurrentRow.Cells["TransFormerID"].Value.ToString());
                // Voltage and capability pass through double.Parse under the current culture. Each
                // cell must hold text that parses this way, or a FormatException leaves this
                // handler.
                frm.Voltage = double.Parse(this.dataGridViewTransformer.CurrentRow.Cells["TransFormervoltage"].Value.ToString());
                frm.Capability = double.Parse(this.dataGridViewTransformer.CurrentRow.Cells["TransformerCap"].Value.ToString());
                frm.Type = this.dataGridViewTransformer.CurrentRow.Cells["TransFormerType"].Value.ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Values written to cells of the current bound row go through the grid's
                    // binding to its DataRow. AcceptChanges below then commits them before SaveXml
                    // runs.
                    this.dataGridViewTransformer.CurrentRow.Cells["TransFormervoltage"].Value = frm.Voltage;
                    this.dataGridViewTransformer.CurrentRow.Cells["TransFormerType"].Value = frm.Type;
                    this.dataGridViewTransformer.CurrentRow.Cells["TransformerCap"].Value = frm.Capability;
                    this._transformerDt.GetChanges();
                    this._transformerDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();
                }
            }
        }
        //修改导线
        private void ModifyEleLead()
        {
            if (this.dataGridViewElecLead.CurrentRow == null)
            {
                MessageBox.Show("请选择要编辑的行!");
            }
            else
            {
                FormEleLead frm = new FormEleLead();
                frm.Text = "编辑导线信息";
                // The lead's three carrying-capacity cells are parsed as doubles, while the
                // material, insulation and type cells are passed to the dialog as text.
                frm.ID = int.Parse(this.dataGridViewElecLead.CurrentRow.Cells["EleLeadID"].Value.ToString());
                frm.MFZ = double.Parse(this.dataGridViewElecLead.CurrentRow.Cells["EleLeadMFZ"].Value.ToString());
                frm.GGZ = double.Parse(this.dataGridViewElecLead.CurrentRow.Cells["EleLeadGGZ"].Value.ToString());
                frm.SLZ = double.Parse(this.dataGridViewElecLead.CurrentRow.Cells["EleLeadSLZ"].Value.ToString());
                frm.JYCL = this.dataGridViewElecLead.CurrentRow.Cells["EleLeadJYCL"].Value.ToString();
                frm.DXCL = this.dataGridViewElecLead.CurrentRow.Cells["EleLeadDXCL"].Value.ToString();
                frm.Type = this.dataGridViewElecLead.CurrentRow.Cells["EleLeadType"].Value.ToString();
                
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // Only the six data fields are copied back. The ID cell is left as it was.
                    this.dataGridViewElecLead.CurrentRow.Cells["EleLeadDxCl"].Value = frm.DXCL;
                    this.dataGridViewElecLead.CurrentRow.Cells["EleLeadJYCL"].Value = frm.JYCL;
                    this.dataGridViewElecLead.CurrentRow.Cells["EleLeadMFZ"].Value = frm.MFZ;
                    this.dataGridViewElecLead.CurrentRow.Cells["EleLeadGGZ"].Value = frm.GGZ;
                    this.dataGridViewElecLead.CurrentRow.Cells["EleLeadSLZ"].Value = frm.SLZ;
                    this.dataGridViewElecLead.CurrentRow.Cells["EleLeadType"].Value = frm.Type;
                    this._elecLeadDt.GetChanges();
                    this._elecLeadDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();
                }
            }
        }
        //修改熔断器
        private void ModifyFusion()
        {
            if (this.dataGridViewFusionDevice.CurrentRow == null)
            {
                MessageBox.Show("请选择要编辑的行!");
            }
            else
            {
                FormFusion frm = new FormFusion();
                frm.Text = "编辑熔断器信息";
                frm.ID = int.Parse(this.dataGridViewFusionDevice.CurrentRow.Cells["FusionID"].Value.ToString());
                // The fuse current is passed as text without parsing, so an empty cell gives the
                // dialog an empty string instead of failing.
                frm.IA = this.dataGridViewFusionDevice.CurrentRow.Cells["FusionCurrent"].Value.ToString();
                frm.Type = this.dataGridViewFusionDevice.CurrentRow.Cells["FusionType"].Value.ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.dataGridViewFusionDevice.CurrentRow.Cells["FusionCurrent"].Value = frm.IA;
                    this.dataGridViewFusionDevice.CurrentRow.Cells["FusionType"].Value = frm.Type;
                    this._fusionDeviceDt.GetChanges();
                    this._fusionDeviceDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();
                }
            }
        }
        //修改刀开关
        private void ModifySwordSwitch()
        {
            if (this.dataGridViewSwordSwitch.CurrentRow == null)
            {
                MessageBox.Show("请选择要编辑的行!");
            }
            else
            {
                FormSwordSwitch frm = new FormSwordSwitch();
                frm.Text = "编辑刀型开关信息";
                frm.ID = int.Parse(this.dataGridViewSwordSwitch.CurrentRow.Cells["SwordSwitchID"].Value.ToString());
                // As with fuses, the current is handed over as text. Only the ID goes through
                // int.Parse.
                frm.IA = this.dataGridViewSwordSwitch.CurrentRow.Cells["SwordSwitchIA"].Value.ToString();
                frm.Type=this.dataGridViewSwordSwitch.CurrentRow.Cells["SwordSwitchType"].Value.ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.dataGridViewSwordSwitch.CurrentRow.Cells["SwordSwitchIA"].Value = frm.IA;
                    this.dataGridViewSwordSwitch.CurrentRow.Cells["SwordSwitchType"].Value = frm.Type;
                    this._swordSwitchDt.GetChanges();
                    this._swordSwitchDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();
                }
            }
        }
        //修改漏电保护器
        private void ModifyLeakagePro()
        {
            if (this.dataGridViewLeakagePro.CurrentRow == null)
            {
                MessageBox.Show("请选择要编辑的行!");
            }
            else
            {
                FormLeakagePro frm = new FormLeakagePro();
                frm.Text = "编辑漏电保护器信息";
                frm.ID =int.Parse(this.dataGridViewLeakagePro.CurrentRow.Cells["LeakageProID"].Value.ToString());
                // The leakage protector's rated current is parsed as a double, so the cell must
                // hold a number in the current culture's format.
                frm.IA = double.Parse(this.dataGridViewLeakagePro.CurrentRow.Cells["LeakageProIA"].Value.ToString());
                frm.Type = this.dataGridViewLeakagePro.CurrentRow.Cells["LeakageProType"].Value.ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.dataGridViewLeakagePro.CurrentRow.Cells["LeakageProIA"].Value = frm.IA;
                    this.dataGridViewLeakagePro.CurrentRow.Cells["LeakageProType"].Value = frm.Type;
                    this._leakageProDt.GetChanges();
                    this._leakageProDt.AcceptChanges();
                    WaterAndElecAccess.SaveXml();
                }
            }
        }
        //修改自动开关
        private void ModifyAutoSwitch()
        {
            if (this.dataGridViewAutoSwitch.CurrentRow == null)
            {
                MessageBox.Show("请选择要编辑的行!");
            }
            else
            {
                FormAutoSwitch frm = new FormAutoSwitch();
                frm.Text = "编辑自动开关信息";
                frm.ID = int.Parse(this.dataGridViewAutoSwitch.CurrentRow.Cells["AutoSwitchID"].Value.ToString());
                // Both current cells are parsed as doubles before the dialog opens, so a row with
                // either cell empty cannot be opened for editing.
                frm.IA = double.Parse(this.dataGridViewAutoSwitch.CurrentRow.Cells["AutoSwitchIA"].Value.ToString());
                frm.KTIA = double.Parse(this.dataGridViewAutoSwitch.CurrentRow.Cells["AutoSwitchtkIA"].Value.ToString());
                frm.Type = this.dataGridViewAutoSwitch.CurrentRow.Cells["AutoSwitchType"].Value.ToString();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    // IA and KTIA are converted to strings before they are written back, while the
                    // other editors write the dialog values unchanged.
                    this.dataGridViewAutoSwitch.CurrentRow.Cells["AutoSwitchIA"].Value = frm.IA.ToString();
                    this.dataGridViewAutoSwitch.CurrentRow.Cells["AutoSwitchTKIA"].Value = frm.KTIA.ToString();
                    this.dataGridViewAutoSwitch.CurrentRow.Cells["AutoSwitchType"].Value = frm.Type;
                    this._autoSwitchDt.GetChanges();
                    this._autoSwitchDt.AcceptChanges();
                    // Saved immediately, like every other add, delete and edit in this form.
                    WaterAndElecAccess.SaveXml();
                }
            }
        
        }

        #endregion
   }
}
