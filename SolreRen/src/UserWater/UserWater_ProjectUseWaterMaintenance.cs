/*
 * A form that shows the ProjectUseWater table in a grid and lets the user search, add, modify,
 * delete, import and export its rows, then hands the selected rows back to the caller. On load the
 * table is taken from the DataSet that WaterAndElecAccess returns and is bound to the grid. Every
 * edit goes straight into that table, and most edit paths call AcceptChanges and then
 * WaterAndElecAccess.SaveXml. Adding and modifying use a FormProjectWater dialog, and a right
 * click on a row builds the context menu for add, delete, export and import. A caller reads
 * SelectedRows after OK or a double click closes the form.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ZENTARAWaterAndElecDataAccess;
using ZENTARAWaterAndElecDataAccess.ProjectUseWaterDataSetTableAdapters;
using log4net;

namespace SolreRen.UserWater
{
    /// <summary>
    /// 工程用水量定额
    /// </summary>
    public partial class UserWater_ProjectUseWaterMaintenance : Form
    {
        ProjectUseWaterTableAdapter projectUseWaterAdapter = new ProjectUseWaterTableAdapter();
        /// <summary>
        /// Both stay at -1 until a right click on a data row records its row and column indexes.
        /// </summary>
        private int currentRowID = -1;
        private int currentColumnIndex = -1;
        /// <summary>
        /// 存取多选行
        /// </summary>
        private List<DataGridViewRow> _selectedRows = new List<DataGridViewRow>();
        /// <summary>
        /// 工程用水量定额表格
        /// </summary>
        DataTable projectUseWaterTable = null;
        public UserWater_ProjectUseWaterMaintenance()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 选中的行
        /// </summary>
        public List<DataGridViewRow> SelectedRows
        {
            get { return _selectedRows; }
            // OK and a double click add the grid's selected rows to this list. The setter swaps in
            // a different list.
            set { _selectedRows = value; }
        }
        private void UserWater_ProjectUseWaterMaintenance_Load(object sender, EventArgs e)
        {
            //查询出工程用水量定额
            InitDataGridView();
        }
        private void InitDataGridView()
        {
            // If no DataSet comes back, the grid stays unbound and projectUseWaterTable stays
            // null.
            DataSet dateset = WaterAndElecAccess.GetWaterAndElecDataSet();
            if (dateset != null)
            {
                projectUseWaterTable = dateset.Tables["ProjectUseWater"];
                // The table itself is bound, not a copy, so changes made in the grid land in the
                // table that SaveXml follows.
                dataGridViewProjectUseWater.DataSource = projectUseWaterTable;
                //Init DataGridView Header
                InitDataGridViewHeader();
            }
        }
        private void InitDataGridViewHeader()
        {
            try
            {
                // Columns are matched by name, and any column not listed keeps its default header
                // and width. Binding a new DataSource creates the columns again, so each rebind
                // calls this method again.
                foreach (DataGridViewColumn column in dataGridViewProjectUseWater.Columns)
                {
                    switch (column.Name)
                    {
                        case "Id":
                            column.HeaderText = "Id";
                            column.Visible = false;
                            break;
                        case "Mtype":
                            column.HeaderText = "型号";
                            column.Width = 140;
                            break;
                        case "Name":
                            column.HeaderText = "用水名称";
                            column.Width = 180;
                            break;
                        case "Unit":
                            column.HeaderText = "单位";
                            column.Width = 120;
                            break;
                        case "Number":
                            column.HeaderText = "耗水量(L)";
                            column.Width = 150;
                            break;
                        case "P_id":
                            column.HeaderText = "P_id";
                            column.Visible = false;
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(e);
            }
        }
        public ContextMenuStrip ContextMenuT
        {
            get
            {
                // Each read builds a new menu with four items, each wired to its handler. The
                // right-click handler disposes of the menu it replaces.
                ContextMenuStrip contextMenu = new ContextMenuStrip();
                ToolStripMenuItem toolItemAdd = new ToolStripMenuItem("增加");
                toolItemAdd.Click += new EventHandler(toolItemAdd_Click);
                contextMenu.Items.Add(toolItemAdd);
                ToolStripMenuItem toolItemDelete = new ToolStripMenuItem("删除");
                toolItemDelete.Click += new EventHandler(toolItemDelete_Click);
                contextMenu.Items.Add(toolItemDelete);
                ToolStripMenuItem toolItemExportData = new ToolStripMenuItem("导出数据");
                toolItemExportData.Click += new EventHandler(toolItemExport_Click);
                contextMenu.Items.Add(toolItemExportData);
                ToolStripMenuItem toolItemImportData = new ToolStripMenuItem("导入数据");
                toolItemImportData.Click += new EventHandler(toolItemImport_Click);
                contextMenu.Items.Add(toolItemImportData);
                return contextMenu;
            }
        }
        /// <summary>
        /// 导入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void toolItemImport_Click(object sender, EventArgs e)
        {
            ImportTable();
        }
        /// <summary>
        /// 导入工程用水文件中的数据
        /// </summary> 
        private void ImportTable()
        {
            // The dialog starts in ExportImportFolder, which creates that folder if needed, and
            // shows only .guw files.
            OpenFileDialog openfiledialog = new OpenFileDialog();
            openfiledialog.InitialDirectory = ExportImportFolder;
            openfiledialog.Filter = "*.工程用水文件(*.guw)|*.guw";
            // Confirmation comes before the file is chosen. Answering No, or cancelling the file
            // dialog, leaves the table as it is.
            DialogResult result = MessageBox.Show("导入操作将覆盖现有的数据,你要导入数据吗？", "下一步操作", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                if (openfiledialog.ShowDialog() == DialogResult.OK)
                {
                    // Pending messages are processed so the closed dialog can repaint before the
                    // file is read.
                    Application.DoEvents();
                    // This copy is the rollback snapshot that the catch merges back into the
                    // table.
                    DataTable kept = projectUseWaterTable.Copy();
                    try
                    {
                        string inFileName = openfiledialog.FileName;//导入文件名
                        // Import replaces the data rather than merging it. The table is emptied
                        // before reading; if ReadXml throws, the catch puts the kept rows back,
                        // SaveXml is skipped and the error is only logged.
                        projectUseWaterTable.Clear();
                        XmlReaderSettings readerSettings = new XmlReaderSettings();
                        // DTD processing is prohibited and no resolver is set, so the reader does
                        // not load any external entities or documents.
                        readerSettings.DtdProcessing = DtdProcessing.Prohibit;
                        readerSettings.XmlResolver = null;
                        using (XmlReader reader = XmlReader.Create(inFileName, readerSettings))
                        {
                            // The rows are read into the existing table, so its columns must
                            // already match those in the file.
                            projectUseWaterTable.ReadXml(reader);
                        }
                        dataGridViewProjectUseWater.DataSource = projectUseWaterTable;
                        // AcceptChanges marks the imported rows as unchanged before the save.
                        projectUseWaterTable.AcceptChanges();
                        WaterAndElecAccess.SaveXml();
                    }
                    catch (Exception ex)
                    {
                        projectUseWaterTable.Clear();
                        // The table is cleared again before the merge so that rows from a partial
                        // read do not stay next to the restored ones.
                        projectUseWaterTable.Merge(kept);
                        ILog log = log4net.LogManager.GetLogger(this.GetType());
                        log.Error(ex);
                    }
                }
            }
        }
        /// <summary>
        /// 导出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void toolItemExport_Click(object sender, EventArgs e)
        {
            ExportTable();
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        private void ExportTable()
        {
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.InitialDirectory = ExportImportFolder;
                saveFileDialog.Filter = "*.工程用水文件(*.guw)|*.guw";
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string outFileName = saveFileDialog.FileName;//导出文件名
                    // WriteXml with only a file name writes the rows without a schema, so
                    // ImportTable depends on the table's existing columns.
                    projectUseWaterTable.WriteXml(outFileName);
                }
            }
            catch (Exception ex)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void toolItemDelete_Click(object sender, EventArgs e)
        {
            DeleteRecord();
        }
        private void DeleteRecord()
        {
            // At least one selected row is required. Right-clicking a row selects it, so the
            // context menu Delete usually has one.
            if (dataGridViewProjectUseWater.SelectedRows.Count < 1)
            {
                MessageBox.Show("请选择要删除的行!");
                return;
            }
            DialogResult result = MessageBox.Show("你确实要删除行记录吗?", "下一步操作", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // DataBoundItem is a DataRowView whether the grid is bound to the table or to the
                // search DataView, so deletes reach projectUseWaterTable either way.
                foreach (DataGridViewRow row in dataGridViewProjectUseWater.SelectedRows)
                {
                    // Each selected grid row's DataRow is deleted. AcceptChanges below
                    // then drops the deleted rows and marks the rest unchanged before saving.
                    ((DataRowView)row.DataBoundItem).Row.Delete();
                }
                this.projectUseWaterTable.GetChanges();
                this.projectUseWaterTable.AcceptChanges();//执行后修改的行认为已修改成功，执行更新
                WaterAndElecAccess.SaveXml();
            }
        }
        /// <summary>
        /// 插入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void toolItemAdd_Click(object sender, EventArgs e)
        {
            AddRecord();
        }
        private void dataGridViewProjectUseWater_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            try
            {
                if (e.Button == MouseButtons.Right)
                {
                    // Column index -1 is the row header, so right clicks there count too. Row
                    // index -1 is the column header, and a right click there removes the menu
                    // instead. The clicked row becomes the only selection so Delete acts on it,
                    // and EndEdit commits any open edit first. The menu replaced is released.
                    ContextMenuStrip replaced = dataGridViewProjectUseWater.ContextMenuStrip;
                    if (e.ColumnIndex >= (-1) && e.RowIndex >= 0)
                    {
                        // These indexes are recorded here and are not read anywhere else in this
                        // form.
                        currentRowID = e.RowIndex;
                        currentColumnIndex = e.ColumnIndex;
                        dataGridViewProjectUseWater.EndEdit();
                        dataGridViewProjectUseWater.ClearSelection();
                        dataGridViewProjectUseWater.Rows[e.RowIndex].Selected = true;
                        dataGridViewProjectUseWater.ContextMenuStrip = ContextMenuT;
                    }
                    else
                    {
                        dataGridViewProjectUseWater.ContextMenuStrip = null;
                    }
                    if (replaced != null)
                    {
                        replaced.Dispose();
                    }
                }
            }
            catch (Exception ex)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }
        private void AddRecord()
        {
            FormProjectWater projectWaterMainternaceForm = new FormProjectWater();
            int _id = 0;
            // The new ID is one more than the current maximum id. Ids 1, 4 and 7 give 8. An empty
            // table makes Compute return DBNull, so the first row gets 1.
            object maxId = this.projectUseWaterTable.Compute("Max( id )", string.Empty);
            if (maxId != null && maxId != DBNull.Value)
            {
                _id = int.Parse(maxId.ToString());
            }
            projectWaterMainternaceForm.ID = _id + 1;
            // Nothing changes unless the dialog returns OK. The row takes the ID read back from
            // the dialog, not _id + 1 directly.
            if (projectWaterMainternaceForm.ShowDialog() == DialogResult.OK)
            {
                DataRow dr = projectUseWaterTable.NewRow();
                dr["ID"] = projectWaterMainternaceForm.ID;
                dr["Name"] = projectWaterMainternaceForm.MachineName;
                dr["Number"] = projectWaterMainternaceForm.Number;
                dr["Unit"] = projectWaterMainternaceForm.Unit;
                projectUseWaterTable.Rows.Add(dr);
                dataGridViewProjectUseWater.DataSource = projectUseWaterTable;
                // This path calls SaveXml without AcceptChanges, so the new row keeps the Added
                // state.
                WaterAndElecAccess.SaveXml();
            }
        }
        private void dataGridViewProjectUseWater_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // The edited row is looked up by its Id, for example "Id='5'". The quoted value is
                // converted to the column's type when the filter is applied.
                int _Id = Convert.ToInt32(dataGridViewProjectUseWater.Rows[e.RowIndex].Cells["Id"].Value);
                string _name = dataGridViewProjectUseWater["Name", e.RowIndex].Value == null ? string.Empty : dataGridViewProjectUseWater["Name", e.RowIndex].Value.ToString();
                string _unit = dataGridViewProjectUseWater["Unit", e.RowIndex].Value == null ? string.Empty : dataGridViewProjectUseWater["Unit", e.RowIndex].Value.ToString();
                string _number = dataGridViewProjectUseWater["Number", e.RowIndex].Value == null ? string.Empty : dataGridViewProjectUseWater["Number", e.RowIndex].Value.ToString();
                string filter = "Id='" + _Id + "'";
                DataRow[] rowarray = projectUseWaterTable.Select(filter);
                if (rowarray != null)
                {
                    // If a row with this Id exists, its Name, Number and Unit are overwritten.
                    // Otherwise a new row is added with P_id set to -1. Each branch then accepts
                    // the changes and calls SaveXml.
                    if (rowarray.Length > 0)
                    {
                        rowarray[0]["Name"] = _name;
                        rowarray[0]["Number"] = _number;
                        rowarray[0]["Unit"] = _unit;
                        projectUseWaterTable.AcceptChanges();
                        WaterAndElecAccess.SaveXml();
                    }
                    else
                    {
                        DataRow dr = projectUseWaterTable.NewRow();
                        dr["Id"] = _Id;
                        dr["Name"] = _name;
                        dr["Number"] = _number;
                        dr["Unit"] = _unit;
                        dr["P_id"] = -1;
                        projectUseWaterTable.Rows.Add(dr);
                        projectUseWaterTable.AcceptChanges();
                        WaterAndElecAccess.SaveXml();
                    }
                }
            }
            catch (Exception ex)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        private void dataGridViewProjectUseWater_NewRowNeeded(object sender, DataGridViewRowEventArgs e)
        {
            // Virtual mode asks for values for a new row, and this seeds its Id with the grid row
            // index and its P_id with -1.
            e.Row.Cells["Id"].Value = e.Row.Index;
            e.Row.Cells["P_id"].Value = -1;
        }

        private void dataGridViewProjectUseWater_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                // An empty Id is filled with the row index before editing starts, so that
                // CellEndEdit has a key to filter on.
                if (dataGridViewProjectUseWater["Id", e.RowIndex].Value == null || dataGridViewProjectUseWater["Id", e.RowIndex].Value.ToString() == string.Empty)
                {
                    dataGridViewProjectUseWater["Id", e.RowIndex].Value = e.RowIndex;
                }
            }
            catch (Exception ex)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        private void dataGridViewProjectUseWater_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            try
            {
                // Handling this event stops the grid's own error dialog. Only a FormatException
                // gets a message, and any other data error goes by without one.
                if (e.Exception is FormatException)
                {
                    MessageBox.Show("输入数据错误");
                    return;
                }
            }
            catch (Exception ex)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        private void textBoxKey_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // Leading and trailing spaces are trimmed. An empty key rebinds the full table.
                string _strKey = this.textBoxKey.Text.Trim();
                if (_strKey != string.Empty)
                {
                    // Input is escaped before it goes into the LIKE pattern, so "50%" becomes
                    // "Name like '%50[%]%'" and "a'b" becomes "Name like '%a''b%'".
                    _strKey = "Name like '%" + EscapeLikeValue(_strKey) + "%'";
                    // Select is used only to test for at least one match. When nothing matches,
                    // the grid is unbound and shows no rows.
                    DataRow[] _dataRow = projectUseWaterTable.Select(_strKey);
                    if (_dataRow != null && _dataRow.Length > 0)
                    {
                        // Search results are a filtered view of projectUseWaterTable, so edits and
                        // deletes made while a filter is active reach the table that is saved.
                        this.dataGridViewProjectUseWater.DataSource = new DataView(projectUseWaterTable, _strKey, string.Empty, DataViewRowState.CurrentRows);
                        //Init DataGridView Header
                        InitDataGridViewHeader();
                    }
                    else
                    {
                        this.dataGridViewProjectUseWater.DataSource = null;
                        //Init DataGridView Header
                        InitDataGridViewHeader();
                    }
                }
                else
                {
                    this.dataGridViewProjectUseWater.DataSource = projectUseWaterTable;
                    //Init DataGridView Header
                    InitDataGridViewHeader();
                }
            }
            catch (Exception ex)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        /// <summary>
        /// 转义筛选表达式中LIKE的特殊字符
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // Each wildcard or bracket is wrapped in brackets and a single quote is doubled. For
            // example, "[x]*" becomes "[[]x[]][*]".
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                {
                    sb.Append('[').Append(c).Append(']');
                }
                else if (c == '\'')
                {
                    sb.Append("''");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                // Rows are added to any already in the list, and the button's DialogResult of OK
                // then closes the form.
                foreach (DataGridViewRow row in dataGridViewProjectUseWater.SelectedRows)
                {
                    this._selectedRows.Add(row);
                }
            }
            catch (Exception ex)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        private void dataGridViewProjectUseWater_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewRow row in dataGridViewProjectUseWater.SelectedRows)
                {
                    this._selectedRows.Add(row);
                }
                // Setting DialogResult closes a modal form, just as OK does.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ILog log = log4net.LogManager.GetLogger(this.GetType());
                log.Error(ex);
            }
        }

        /// <summary>
        /// 导出导入文件夹
        /// </summary>
        public string ExportImportFolder
        {
            get
            {
                // The folder name is added straight onto the base directory with no separator. The
                // folder is created the first time this property is read.
                string _folder = AppDomain.CurrentDomain.BaseDirectory + "导入导出";
                if (!Directory.Exists(_folder))
                {
                    Directory.CreateDirectory(_folder);
                }
                return _folder;
            }
        }

        /// <summary>
        /// 添加按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            AddRecord();
        }
        /// <summary>
        /// 删除按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteRecord();
        }
        /// <summary>
        /// 修改按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            ModifyRecord();
        }

        private void ModifyRecord()
        {
            // CurrentRow is the row with the focused cell, which can differ from the selected
            // rows.
            if (dataGridViewProjectUseWater.CurrentRow == null)
            {
                MessageBox.Show("请选择要编辑的行!");
                return;
            }
            FormProjectWater frm = new FormProjectWater();
            // The dialog is filled from the current row's cells before it is shown. Cancelling it
            // leaves the row as it was.
            frm.ID = int.Parse(dataGridViewProjectUseWater.CurrentRow.Cells["ID"].Value.ToString());
            frm.MachineName = dataGridViewProjectUseWater.CurrentRow.Cells["Name"].Value.ToString();
            frm.Unit = dataGridViewProjectUseWater.CurrentRow.Cells["Unit"].Value.ToString();
            frm.Number = dataGridViewProjectUseWater.CurrentRow.Cells["Number"].Value.ToString();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The new values are written through the grid cells, and the changes are then
                // accepted and saved just as in DeleteRecord.
                dataGridViewProjectUseWater.CurrentRow.Cells["Name"].Value = frm.MachineName;
                dataGridViewProjectUseWater.CurrentRow.Cells["Unit"].Value = frm.Unit;
                dataGridViewProjectUseWater.CurrentRow.Cells["Number"].Value = frm.Number;
                this.projectUseWaterTable.GetChanges();
                this.projectUseWaterTable.AcceptChanges();//执行后修改的行认为已修改成功，执行更新
                WaterAndElecAccess.SaveXml();
            }
        }
    }
}
