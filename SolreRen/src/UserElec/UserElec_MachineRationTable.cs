/*
 * Shows the machine ration table as a tree grid and lets the user search, add, edit, delete,
 * import and export its entries; the data is an XML tree of Machine elements read from Machine.xml
 * in the application folder. The form keeps two copies of the data in step: the loaded XmlDocument
 * in _xmlDoc and the rows of c1FlexGridTree. Each grid row is matched to its element by the row's
 * Guid column and the element's Guid attribute. Edits change _xmlDoc, save it at once to
 * Machine.xml and update the matching grid row. Nodes form three levels by NodeType (Root,
 * Classify, Detail), and the right-click menu enables actions by that type. Double-clicking closes
 * the form with OK, after which selectedGuidList gives the Guids of the selected Detail rows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using UIBase;
using System.Xml;
using System.IO;

namespace SolreRen.UserElec
{
    /// <summary>
    /// 机具定额表
    /// </summary>
    public class UserElec_MachineRationTable : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxKey;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnOk;
        /// <summary>
        /// Tree grid whose columns come from the designer resource. The code reads and writes them
        /// by name: Name, Guid, NodeType, MType, P1, K, MaCos, Mp and Shj. Row 0 is the header,
        /// which is why a selected row below 1 counts as nothing chosen.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid c1FlexGridTree;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnAdd;
        /// <summary>
        /// Row last right-clicked, -1 until the first right click; ContextMenuTree reads this row's
        /// NodeType to enable or disable its items.
        /// </summary>
        private int _currentRowID = -1;
        /// <summary>
        /// Column last right-clicked, recorded together with _currentRowID.
        /// </summary>
        private int _currentColID = -1;
        //机具定额表xml文档
        private XmlDocument _xmlDoc = null;
        /// <summary>
        /// Decides whether the Add and Delete buttons are visible; only ModifyButton applies it,
        /// and only from the constructors.
        /// </summary>
        private bool _isShowButton = false;
        /// <summary>
        /// Setting this after construction changes only the field and not the buttons, because
        /// ModifyButton is not called again. The right-click menu offers add and delete either way.
        /// </summary>
        public bool IsshowButton
        {
            get { return _isShowButton; }
            set { _isShowButton = value; }
        }
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The parameterless form shows the Add and Delete buttons.
        /// </summary>
        public UserElec_MachineRationTable()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this._isShowButton = true;
            ModifyButton();
        }
        /// <summary>
        /// Passing false hides the Add and Delete buttons, but the grid's right-click menu still
        /// offers add and delete.
        /// </summary>
        public UserElec_MachineRationTable(bool isshowbutton)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this._isShowButton = isshowbutton;
            ModifyButton();
        }
        /// <summary>
        /// Must run after InitializeComponent, because that is where the buttons are created.
        /// </summary>
        private void ModifyButton()
        {
            if (_isShowButton)
            {
                this.btnAdd.Visible = true;
                this.btnDelete.Visible = true;
            }
            else
            {
                this.btnAdd.Visible = false;
                this.btnDelete.Visible = false;
            }
        }
        /// <summary>
        /// 得到机具定额表xml文件
        /// </summary>
        public string MachineXmlFile
        {
            // Rebuilt on each read from the application base directory. LoadXmlFile loads this
            // file, and every edit and every import rewrites it.
            get
            {
                string inpath = AppDomain.CurrentDomain.BaseDirectory;
                if (!inpath.EndsWith(@"\"))
                {
                    inpath = inpath + @"\";
                }
                return inpath + @"\Machine.xml";
            }
        }
        public string ImportExportFolder
        {
            // Each read creates the 导入导出 folder under the base directory if it is missing, so the
            // import and export dialogs open in a folder that exists. The returned path ends with
            // a backslash.
            get
            {
                string rslt = AppDomain.CurrentDomain.BaseDirectory;
                if (!rslt.EndsWith(@"\"))
                {
                    rslt += @"\";
                }
                rslt += @"导入导出";
                if (!Directory.Exists(rslt))
                {
                    Directory.CreateDirectory(rslt);
                }
                return rslt + @"\";
            }
        }
        /// <summary>
        /// Styles the grid as a tree, clears it down to the header row, then loads the tree. Any
        /// error is logged and the form still opens, possibly with an empty grid.
        /// </summary>
        private void UseElec_MachineRationTable_Load(object sender, System.EventArgs e)
        {
            try
            {
                //设置树型显示
                this.c1FlexGridTree.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.Complete;
                this.c1FlexGridTree.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Nodes;
                this.c1FlexGridTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                C1.Win.C1FlexGrid.CellStyle highlightStyle = this.c1FlexGridTree.Styles.Highlight;
                highlightStyle.Border.Direction = C1.Win.C1FlexGrid.BorderDirEnum.Horizontal;
                highlightStyle.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
                highlightStyle.WordWrap = false;
                ////建立一个新的List风格
                C1.Win.C1FlexGrid.CellStyle dataStyle = this.c1FlexGridTree.Styles.Add("Data");
                dataStyle.BackColor = Color.White;
                dataStyle.ForeColor = Color.Blue;
                C1.Win.C1FlexGrid.CellStyle sourceStyle = this.c1FlexGridTree.Styles.Add("Source");
                sourceStyle.BackColor = Color.Blue;
                // Keeping a single row leaves only header row 0 before the tree is filled.
                this.c1FlexGridTree.Rows.Count = 1;
                this.c1FlexGridTree.ExtendLastCol = true;
                // The tree outline and indentation are drawn in column 0.
                this.c1FlexGridTree.Tree.Column = 0;
                this.c1FlexGridTree.AutoSizeCols();
                this.c1FlexGridTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                LoadXmlFile();
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// 加载xml文件
        /// </summary>
        private void LoadXmlFile()
        {
            // If Load fails, for example because Machine.xml is missing, _xmlDoc stays an empty
            // new document. Later Guid lookups then find no element, so no edit is written to the
            // file.
            try
            {
                //加载配置文件
                _xmlDoc = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities that the file
                // refers to.
                _xmlDoc.XmlResolver = null;
                _xmlDoc.Load(this.MachineXmlFile);
                // Clearing to the header row before building stops a reload from adding rows below
                // the old ones.
                this.c1FlexGridTree.Rows.Count = 1;
                ConstructTree(_xmlDoc.DocumentElement, 0);
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// Appends one grid row for current and, for an element with children, recurses
        /// depth-first, so each child row follows its parent in document order one level deeper.
        /// Example: Root holding Classify A, which holds Details a1 and a2, fills rows 1 to 4 at
        /// levels 0, 1, 2, 2. Each call has its own try, so an error in one child is logged and its
        /// later siblings are still added.
        /// </summary>
        public void ConstructTree(XmlNode current, int level)
        {
            try
            {
                // Read before Rows.Add, so it is the index of the row about to be added.
                int RowCount = this.c1FlexGridTree.Rows.Count;

                //建立新行
                this.c1FlexGridTree.Rows.Add();
                // A leaf copies every attribute into the column of the same name, so its attribute
                // names must match grid columns. The Data style goes on column i, counted by the
                // attribute's position rather than by the column the value went into.
                if (current.ChildNodes.Count == 0)
                {
                    for (int i = 0; i < current.Attributes.Count; i++)
                    {
                        string name = current.Attributes[i].Name;
                        string value = current.Attributes[i].Value;
                        this.c1FlexGridTree[RowCount, name] = value;
                        this.c1FlexGridTree.SetCellStyle(RowCount, i, this.c1FlexGridTree.Styles["Data"]);
                    }
                    this.c1FlexGridTree.Rows[RowCount].IsNode = true;
                    this.c1FlexGridTree.Rows[RowCount].Node.Level = level;
                }
                // A branch copies only Name, Guid and NodeType. If any of the three is missing,
                // the lookup yields null, the row stops there and the error is logged.
                if (current.ChildNodes.Count > 0)
                {
                    string value = current.Attributes["Name"].Value;
                    this.c1FlexGridTree[RowCount, "Name"] = value;
                    value = current.Attributes["Guid"].Value;
                    this.c1FlexGridTree[RowCount, "Guid"] = value;
                    value = current.Attributes["NodeType"].Value;
                    this.c1FlexGridTree[RowCount, "NodeType"] = value;
                    this.c1FlexGridTree.Rows[RowCount].IsNode = true;
                    this.c1FlexGridTree.Rows[RowCount].Node.Level = level;
                    foreach (XmlNode child in current.ChildNodes)
                    {
                        ConstructTree(child, level + 1);
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// 得到树的右键菜单
        /// </summary>
        /// <returns></returns>
        public ContextMenu ContextMenuTree
        {
            // Builds a new menu on every read; the MouseDown handler releases the menu it
            // replaces. Enabled states follow the NodeType of _currentRowID: Add and Delete are
            // off on Root, and Add child is off on Detail. This keeps the hierarchy to Root,
            // Classify, Detail.
            get
            {
                ContextMenu returnValue = new ContextMenu();
                MenuItem menuItemAdd = new MenuItem("新增");
                menuItemAdd.Click += new System.EventHandler(this.menuItemAdd_Click);
                menuItemAdd.Enabled = this.c1FlexGridTree[this._currentRowID, "NodeType"].ToString() != "Root";
                returnValue.MenuItems.Add(menuItemAdd);
                MenuItem menuItemModify = new MenuItem("修改");
                menuItemModify.Click += new System.EventHandler(this.menuItemModify_Click);
                returnValue.MenuItems.Add(menuItemModify);
                MenuItem menuItemDelete = new MenuItem("删除");
                menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
                menuItemDelete.Enabled = this.c1FlexGridTree[this._currentRowID, "NodeType"].ToString() != "Root";
                returnValue.MenuItems.Add(menuItemDelete);
                MenuItem menuItemAddChild = new MenuItem("新增子节点");
                menuItemAddChild.Click += new System.EventHandler(this.menuItemAddChild_Click);
                menuItemAddChild.Enabled = this.c1FlexGridTree[this._currentRowID, "NodeType"].ToString() != "Detail";
                returnValue.MenuItems.Add(menuItemAddChild);
                MenuItem menuItemImportXmlFile = new MenuItem("导入数据");
                menuItemImportXmlFile.Click += new System.EventHandler(this.menuItemImportXmlFile_Click);
                returnValue.MenuItems.Add(menuItemImportXmlFile);
                MenuItem menuItemExportXmlFile = new MenuItem("导出数据");
                menuItemExportXmlFile.Click += new System.EventHandler(this.menuItemExportXmlFile_Click);
                returnValue.MenuItems.Add(menuItemExportXmlFile);
                return returnValue;
            }
        }
        /// <summary>
        /// Root and Classify rows get the classify form of the dialog, Detail rows the detail form.
        /// The dialog is filled from the row, with empty cells passed as empty strings.
        /// </summary>
        private void menuItemModify_Click(object sender, System.EventArgs e)
        {
            try
            {
                int rowIndex = this.c1FlexGridTree.RowSel;
                string nodeType = this.c1FlexGridTree[this.c1FlexGridTree.RowSel, "NodeType"].ToString();
                string currentGuid = this.c1FlexGridTree[rowIndex, "Guid"].ToString();
                bool isClassify = false;
                if (nodeType == "Root" || nodeType == "Classify")
                {
                    isClassify = true;
                }
                else
                {
                    isClassify = false;
                }
                UserElec_AddMachineRecord formAdd = new UserElec_AddMachineRecord(isClassify);
                formAdd.MachineName = this.c1FlexGridTree[rowIndex, "Name"].ToString();
                formAdd.Mp = this.c1FlexGridTree[rowIndex, "Mp"] == null ? string.Empty : this.c1FlexGridTree[rowIndex, "Mp"].ToString();
                formAdd.P1 = this.c1FlexGridTree[rowIndex, "P1"] == null ? string.Empty : this.c1FlexGridTree[rowIndex, "P1"].ToString();
                formAdd.MaCos = this.c1FlexGridTree[rowIndex, "MaCos"] == null ? string.Empty : this.c1FlexGridTree[rowIndex, "MaCos"].ToString();
                formAdd.Shj = this.c1FlexGridTree[rowIndex, "Shj"] == null ? string.Empty : this.c1FlexGridTree[rowIndex, "Shj"].ToString();
                formAdd.K = this.c1FlexGridTree[rowIndex, "K"] == null ? string.Empty : this.c1FlexGridTree[rowIndex, "K"].ToString();
                formAdd.MType = this.c1FlexGridTree[rowIndex, "MType"] == null ? string.Empty : this.c1FlexGridTree[rowIndex, "MType"].ToString();
                // On OK, the Machine element with the row's Guid gets the new values and the file
                // is saved; each of the seven attributes must already exist on that element. The
                // grid row is updated even when no such element is found, in which case only the
                // display changes.
                if (formAdd.ShowDialog() == DialogResult.OK)
                {
                    //更新配置文件
                    string xPath = "//Machine[@Guid = '" + currentGuid + "']";
                    XmlNode currentNode = _xmlDoc.SelectSingleNode(xPath);
                    if (currentNode != null)
                    {
                        currentNode.Attributes["Name"].Value = formAdd.MachineName;
                        currentNode.Attributes["P1"].Value = formAdd.P1 == "" ? string.Empty : formAdd.P1;
                        currentNode.Attributes["K"].Value = formAdd.K == "" ? string.Empty : formAdd.K;
                        currentNode.Attributes["MaCos"].Value = formAdd.MaCos == "" ? string.Empty : formAdd.MaCos;
                        currentNode.Attributes["Shj"].Value = formAdd.Shj == "" ? string.Empty : formAdd.Shj;
                        currentNode.Attributes["Mp"].Value = formAdd.Mp == "" ? string.Empty : formAdd.Mp;
                        currentNode.Attributes["MType"].Value = formAdd.MType == "" ? string.Empty : formAdd.MType;
                        _xmlDoc.Save(this.MachineXmlFile);
                    }
                    //更新控件
                    this.c1FlexGridTree[rowIndex, "Name"] = formAdd.MachineName;
                    this.c1FlexGridTree[rowIndex, "MType"] = formAdd.MType;
                    this.c1FlexGridTree[rowIndex, "P1"] = formAdd.P1;
                    this.c1FlexGridTree[rowIndex, "K"] = formAdd.K;
                    this.c1FlexGridTree[rowIndex, "MaCos"] = formAdd.MaCos;
                    this.c1FlexGridTree[rowIndex, "Shj"] = formAdd.Shj;
                    this.c1FlexGridTree[rowIndex, "Mp"] = formAdd.Mp;
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        private void menuItemExportXmlFile_Click(object sender, System.EventArgs e)
        {
            ExportXmlFile();
        }
        /// <summary>
        /// 导出文件
        /// </summary>
        private void ExportXmlFile()
        {
            try
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = "jydxml文件(*.jydxml)|*.jydxml";
                sfd.InitialDirectory = this.ImportExportFolder;
                sfd.Title = "保存为";
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The dialog has already asked before overwriting an existing file.
                    File.Copy(this.MachineXmlFile, sfd.FileName, true);
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        private void menuItemImportXmlFile_Click(object sender, System.EventArgs e)
        {
            ImportXmlFile();
        }
        /// <summary>
        /// 导入文件
        /// </summary>
        private void ImportXmlFile()
        {
            try
            {
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "jydxml文件(*.jydxml)|*.jydxml";
                ofd.InitialDirectory = this.ImportExportFolder;
                ofd.Multiselect = false;
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    this.c1FlexGridTree.Rows.Count = 1;
                    string fileName = ofd.FileName;
                    _xmlDoc = new XmlDocument();
                    _xmlDoc.XmlResolver = null;
                    _xmlDoc.Load(fileName);
                    _xmlDoc.Save(this.MachineXmlFile);
                    ConstructTree(_xmlDoc.DocumentElement, 0);
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        //右击弹出菜单
        private void c1FlexGridTree_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                // A right click first moves the selection to the row under the mouse, so the menu
                // handlers, which read RowSel, act on that row.
                if (e.Button == MouseButtons.Right)
                {
                    this.c1FlexGridTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
                    this.c1FlexGridTree.RowSel = this.c1FlexGridTree.MouseRow;
                    this.c1FlexGridTree.ColSel = this.c1FlexGridTree.MouseCol;
                    this.c1FlexGridTree.Select(this.c1FlexGridTree.MouseRow, this.c1FlexGridTree.MouseCol);
                    this._currentRowID = this.c1FlexGridTree.RowSel;
                    this._currentColID = this.c1FlexGridTree.ColSel;
                    // The menu is rebuilt on every right click so that its enabled states match
                    // the row just clicked; the menu it replaces is released.
                    ContextMenu replaced = this.c1FlexGridTree.ContextMenu;
                    this.c1FlexGridTree.ContextMenu = ContextMenuTree;
                    if (replaced != null)
                    {
                        replaced.Dispose();
                    }
                }
                else
                {
                    // Any other button switches back to RowRange, so a drag can select several
                    // rows for selectedGuidList.
                    this.c1FlexGridTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// 添加子节点
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void menuItemAddChild_Click(object sender, System.EventArgs e)
        {
            try
            {
                string currentGuid = this.c1FlexGridTree[this.c1FlexGridTree.RowSel, "Guid"].ToString();
                string nodeType = this.c1FlexGridTree[this.c1FlexGridTree.RowSel, "NodeType"].ToString();
                bool isClassify = false;
                if (nodeType == "Root")
                {
                    isClassify = true;
                }
                else
                {
                    isClassify = false;
                }
                UserElec_AddMachineRecord formAdd = new UserElec_AddMachineRecord(isClassify);
                if (formAdd.ShowDialog() == DialogResult.OK)
                {
                    // A fresh Guid per record keeps each later lookup by Guid pointing at this one
                    // element.
                    string newGuid = System.Guid.NewGuid().ToString();
                    string nType = string.Empty;
                    if (nodeType == "Root")
                    {
                        nType = "Classify";
                    }
                    else
                    {
                        nType = "Detail";
                    }
                    // Adding as FirstChild in the grid matches AddRecord's InsertBefore the first
                    // XML child, so grid order and document order stay the same.
                    C1.Win.C1FlexGrid.Node nodeAdd = this.c1FlexGridTree.Rows[this.c1FlexGridTree.RowSel].Node.AddNode(C1.Win.C1FlexGrid.NodeTypeEnum.FirstChild, string.Empty);
                    nodeAdd.Select();
                    int currentRowID = this.c1FlexGridTree.RowSel;
                    AddRecord(true, formAdd, nType, currentGuid, newGuid, currentRowID);
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        private void menuItemDelete_Click(object sender, System.EventArgs e)
        {
            DeleteRecord();
        }
        /// <summary>
        /// 删除记录
        /// </summary>
        private void DeleteRecord()
        {
            try
            {
                // RowSel below 1 means the header row or no row is selected.
                if (this.c1FlexGridTree.RowSel < 1)
                {
                    MessageBox.Show("请选择要删除的节点！");
                    return;
                }
                if (MessageBox.Show("你确定要删除吗?", "下一步操作", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    //更新配置文件
                    string currentGuid = this.c1FlexGridTree[this.c1FlexGridTree.RowSel, "Guid"].ToString();
                    string xPath = "//Machine[@Guid='" + currentGuid + "']";
                    XmlNode currentNode = _xmlDoc.SelectSingleNode(xPath);
                    if (currentNode != null)
                    {
                        XmlNode parentNode = currentNode.ParentNode;
                        if (parentNode != null)
                        {
                            parentNode.RemoveChild(currentNode);
                            _xmlDoc.Save(MachineXmlFile);
                        }
                    }
                    this.c1FlexGridTree.Rows[this.c1FlexGridTree.RowSel].Node.RemoveNode();
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        private void menuItemAdd_Click(object sender, System.EventArgs e)
        {
            AddRecord();
        }
        /// <summary>
        /// 增加记录
        /// </summary>
        private void AddRecord()
        {
            try
            {
                C1.Win.C1FlexGrid.Node current = this.c1FlexGridTree.Rows[this.c1FlexGridTree.RowSel].Node;
                string currentGuid = this.c1FlexGridTree[this.c1FlexGridTree.RowSel, "Guid"].ToString();
                string nodeType = this.c1FlexGridTree[this.c1FlexGridTree.RowSel, "NodeType"].ToString();
                bool isClassify = false;
                if (nodeType == "Root" || nodeType == "Classify")
                {
                    isClassify = true;
                }
                else
                {
                    isClassify = false;
                }
                UserElec_AddMachineRecord formAdd = new UserElec_AddMachineRecord(isClassify);
                if (formAdd.ShowDialog() == DialogResult.OK)
                {
                    string newGuid = System.Guid.NewGuid().ToString();
                    if (nodeType == "Detail" || nodeType == "Classify")
                    {
                        // NextSibling in the grid matches the InsertAfter under the XML parent
                        // done by the six-argument AddRecord.
                        C1.Win.C1FlexGrid.Node nodeAdd = current.AddNode(C1.Win.C1FlexGrid.NodeTypeEnum.NextSibling, string.Empty);
                        nodeAdd.Select();
                        int currentRowID = this.c1FlexGridTree.RowSel;
                        AddRecord(false, formAdd, nodeType, currentGuid, newGuid, currentRowID);
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// 增加记录
        /// </summary>
        /// <param name="currentRowID">附在哪个节点</param>
        /// <param name="formAdd">增加记录窗体</param>
        /// <param name="addChild">是否增加为child</param>  
        /// <param name="nodeType">当前的节点类型</param>
        /// <param name="currentGuid">当前节点的guid</param>
        /// <param name="newGuid">将来节点的guid</param>
        private void AddRecord(bool addChild, UserElec_AddMachineRecord formAdd, string nodeType, string currentGuid, string newGuid, int currentRowID)
        {
            try
            {
                //保存xml文件
                string xPath = "//Machine[@Guid ='" + currentGuid + "']";
                XmlNode currentNode = _xmlDoc.SelectSingleNode(xPath);
                if (currentNode != null)
                {
                    XmlNode node = _xmlDoc.CreateElement("Machine");
                    XmlAttribute xA;
                    //Guid
                    xA = _xmlDoc.CreateAttribute("Guid");
                    xA.Value = newGuid;
                    node.Attributes.Append(xA);
                    //Node Type
                    xA = _xmlDoc.CreateAttribute("NodeType");
                    xA.Value = nodeType;
                    node.Attributes.Append(xA);
                    //Name
                    xA = _xmlDoc.CreateAttribute("Name");
                    xA.Value = formAdd.MachineName;
                    node.Attributes.Append(xA);
                    //MType
                    xA = _xmlDoc.CreateAttribute("MType");
                    xA.Value = formAdd.MType;
                    node.Attributes.Append(xA);
                    //P1
                    xA = _xmlDoc.CreateAttribute("P1");
                    xA.Value = formAdd.P1;
                    node.Attributes.Append(xA);
                    //K
                    xA = _xmlDoc.CreateAttribute("K");
                    xA.Value = formAdd.K;
                    node.Attributes.Append(xA);
                    //MaCos
                    xA = _xmlDoc.CreateAttribute("MaCos");
                    xA.Value = formAdd.MaCos;
                    node.Attributes.Append(xA);
                    //Mp
                    xA = _xmlDoc.CreateAttribute("Mp");
                    xA.Value = formAdd.Mp;
                    node.Attributes.Append(xA);
                    //Shj
                    xA = _xmlDoc.CreateAttribute("Shj");
                    xA.Value = formAdd.Shj;
                    node.Attributes.Append(xA);
                    //加入选中开关
                    xA = _xmlDoc.CreateAttribute("SelSwitch");
                    xA.Value = string.Empty;
                    node.Attributes.Append(xA);
                    //插入操作
                    if (addChild)
                    {
                        currentNode.InsertBefore(node, currentNode.FirstChild);
                        _xmlDoc.Save(MachineXmlFile);
                    }
                    else
                    {
                        XmlNode parentNode = currentNode.ParentNode;
                        if (parentNode != null)
                        {
                            parentNode.InsertAfter(node, currentNode);
                            _xmlDoc.Save(MachineXmlFile);
                        }
                    }
                    // SelSwitch stays only in the XML; the grid row gets the other nine values.
                    this.c1FlexGridTree[currentRowID, "NodeType"] = nodeType;
                    this.c1FlexGridTree[currentRowID, "Guid"] = newGuid;
                    this.c1FlexGridTree[currentRowID, "Name"] = formAdd.MachineName;
                    this.c1FlexGridTree[currentRowID, "MType"] = formAdd.MType;
                    this.c1FlexGridTree[currentRowID, "P1"] = formAdd.P1;
                    this.c1FlexGridTree[currentRowID, "K"] = formAdd.K;
                    this.c1FlexGridTree[currentRowID, "MaCos"] = formAdd.MaCos;
                    this.c1FlexGridTree[currentRowID, "Mp"] = formAdd.Mp;
                    this.c1FlexGridTree[currentRowID, "Shj"] = formAdd.Shj;
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// Enter with an empty box rebuilds the full tree. Otherwise each element with a Name
        /// attribute containing the trimmed key (case-sensitive) is added at level 0 with its whole
        /// subtree. Example: key "Pump" with Classify "Pump" holding Detail "Pump A" lists the
        /// Classify with its Detail, then that Detail again on its own. Text of only spaces trims
        /// to an empty key, which every name contains, so every named element is listed.
        /// </summary>
        private void textBoxKey_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // Debug.WriteLine is compiled only into debug builds.
                System.Diagnostics.Debug.WriteLine((int)e.KeyCode);
                if (e.KeyCode == Keys.Return)
                {
                    if (textBoxKey.Text == string.Empty)
                    {
                        this.c1FlexGridTree.Rows.Count = 1;
                        ConstructTree(_xmlDoc.DocumentElement, 0);
                    }
                    else
                    {
                        string key = this.textBoxKey.Text.Trim();
                        this.c1FlexGridTree.Rows.Count = 1;
                        XmlNodeList nodeS = _xmlDoc.SelectNodes("//*[@Name]");
                        foreach (XmlNode node in nodeS)
                        {
                            if (node.Attributes["Name"].Value.Contains(key))
                            {
                                ConstructTree(node, 0);
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                log4net.ILog _log = log4net.LogManager.GetLogger(this.GetType());
                _log.Error(ex.Message, ex);
            }
        }
        /// <summary>
        /// Joins with ";" the Guid of each Detail row between the selection's first and last row,
        /// skipping Root and Classify rows. Example: rows 3 to 5 selected with row 4 a Classify
        /// gives "g3;g5". With no Detail row selected the result is an empty string.
        /// </summary>
        public string selectedGuidList
        {
            get
            {
                StringBuilder returns = new StringBuilder();
                ////建立框选区域
                C1.Win.C1FlexGrid.CellRange objSels;
                objSels = this.c1FlexGridTree.Selection;
                ////循环获得每一行的值
                for (int i = objSels.r1; i <= objSels.r2; i++)
                {
                    if (objSels.ContainsRow(i))
                    {
                        if (this.c1FlexGridTree[i, "NodeType"].ToString() == "Detail") //用来判断其是否是定额
                        {//以；隔开
                            if (returns.Length > 0)
                            {
                                returns.Append(";");
                            }
                            returns.Append(this.c1FlexGridTree[i, "Guid"].ToString());
                        }
                    }
                }
                return returns.ToString();
            }
        }
        /// <summary>
        /// Pressing Ctrl restores RowRange, which a right click had switched to Row, so several
        /// rows can be selected again.
        /// </summary>
        private void c1FlexGridTree_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ControlKey)
            {
                this.c1FlexGridTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            }
        }
        private void c1FlexGridTree_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
        { }
        private void c1FlexGridTree_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
        }
        /// <summary>
        /// Closing with OK ends a modal ShowDialog with OK, as the OK button does. The selection at
        /// that moment decides what selectedGuidList returns.
        /// </summary>
        private void c1FlexGridTree_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //添加此代码，双击记录可以添加
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnAdd_Click(object sender, System.EventArgs e)
        {
            AddRecord();
        }

        /// <summary>
        /// Same as the menu's Delete, but not disabled for any NodeType, Root included.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            DeleteRecord();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserElec_MachineRationTable));
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxKey = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.c1FlexGridTree = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridTree)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 25);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = " 机具名称查询:";
            // 
            // textBoxKey
            // 
            this.textBoxKey.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxKey.Location = new System.Drawing.Point(97, 20);
            this.textBoxKey.Name = "textBoxKey";
            this.textBoxKey.Size = new System.Drawing.Size(142, 21);
            this.textBoxKey.TabIndex = 1;
            this.textBoxKey.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textBoxKey_KeyUp);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.textBoxKey);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(542, 57);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.btnAdd);
            this.groupBox2.Controls.Add(this.btnOk);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(0, 418);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(542, 45);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(89, 16);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删除(&D)";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(8, 16);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "添加(&A)";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(455, 16);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 0;
            this.btnOk.Text = "确定(&O)";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // c1FlexGridTree
            // 
            this.c1FlexGridTree.AllowDelete = true;
            this.c1FlexGridTree.AutoResize = false;
            this.c1FlexGridTree.BackColor = System.Drawing.SystemColors.Window;
            this.c1FlexGridTree.ColumnInfo = resources.GetString("c1FlexGridTree.ColumnInfo");
            this.c1FlexGridTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.c1FlexGridTree.FocusRect = C1.Win.C1FlexGrid.FocusRectEnum.None;
            this.c1FlexGridTree.ForeColor = System.Drawing.SystemColors.WindowText;
            this.c1FlexGridTree.Location = new System.Drawing.Point(0, 57);
            this.c1FlexGridTree.Name = "c1FlexGridTree";
            this.c1FlexGridTree.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.RowRange;
            this.c1FlexGridTree.Size = new System.Drawing.Size(542, 361);
            this.c1FlexGridTree.Styles = new C1.Win.C1FlexGrid.CellStyleCollection(resources.GetString("c1FlexGridTree.Styles"));
            this.c1FlexGridTree.TabIndex = 5;
            this.c1FlexGridTree.MouseClick += new System.Windows.Forms.MouseEventHandler(this.c1FlexGridTree_MouseClick);
            this.c1FlexGridTree.MouseDown += new System.Windows.Forms.MouseEventHandler(this.c1FlexGridTree_MouseDown);
            this.c1FlexGridTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.c1FlexGridTree_KeyDown);
            this.c1FlexGridTree.MouseUp += new System.Windows.Forms.MouseEventHandler(this.c1FlexGridTree_MouseUp);
            this.c1FlexGridTree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.c1FlexGridTree_MouseDoubleClick);
            // 
            // UserElec_MachineRationTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(542, 463);
            this.Controls.Add(this.c1FlexGridTree);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserElec_MachineRationTable";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "机具定额表";
            this.Load += new System.EventHandler(this.UseElec_MachineRationTable_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1FlexGridTree)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
