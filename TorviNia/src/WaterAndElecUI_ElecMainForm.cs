/*
 * Edits a work unit's site power scheme. SetData puts the unit's power tree in the left panel, and
 * selecting a sub-section node fills the right-hand grid and the three sub-section boxes from that
 * node. Machines are picked by Guid in the machine rating table and read from Machine.xml. Every
 * add, delete, cell edit or sub-section value change writes the whole grid back into the selected
 * node and saves the tree's XML straight away. The selected node is the state all handlers share;
 * it is null when any other kind of node is selected, and the grid and its controls are then
 * disabled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using UIBase;
using ProjectSetting;
using RalteZo;
using RalteZo.TreeNodes;
using SolreRen.UserElec;

namespace TorviNia
{
  /// <summary>
  /// 施工用电的编辑器：左边是用电方案树，右边是所选分箱的用电设备，设备从机具定额表选取。
  /// </summary>
  public class WaterAndElecUI_ElecMainForm : WorkUnitEditor
  {
    /// <summary>
    /// Pairs of column name and header text. Their order, MachineName through NodeType, is also the
    /// order of the twelve values that AddMachines passes to Rows.Add.
    /// </summary>
    private static readonly string[] _columns = { "MachineName", "机具名称", "MType", "型号", "P1", "额定功率(kW)", "K", "需要系数", "MaCos", "功率因数", "Mp", "额定电流(A)", "Shj", "额定功率(剪切)", "SelSwitch", "开关", "GroupId", "组号", "Counts", "台数", "Guid", "Guid", "NodeType", "NodeType" };
    private WaterAndElecType_Elec _elec = null;
    private SplitContainer splitContainer = new SplitContainer();
    private DataGridView dataGridViewEquipment = new DataGridView();
    private Button btnAddEquipment = new Button();
    private Button btnDeleteEquipment = new Button();
    /// <summary>
    /// This is the node the grid shows and every store goes to; it is null while no sub-section is
    /// selected.
    /// </summary>
    private ElecSubSectionNode _subSection = null;
    private SolreRen.TextBoxNumber textNeedParameter = new SolreRen.TextBoxNumber(0, 1);
    private SolreRen.TextBoxNumber textPowerFactor = new SolreRen.TextBoxNumber(0, 1);
    private SolreRen.TextBoxNumber textLineLength = new SolreRen.TextBoxNumber(0, 100000);

    public WaterAndElecUI_ElecMainForm()
    {
      // The tree panel is fixed, so resizing the editor only widens or narrows the equipment side.
      splitContainer.Dock = DockStyle.Fill;
      splitContainer.FixedPanel = FixedPanel.Panel1;
      dataGridViewEquipment.Dock = DockStyle.Fill;
      dataGridViewEquipment.AllowUserToAddRows = false;
      dataGridViewEquipment.RowHeadersVisible = false;
      dataGridViewEquipment.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      for (int i = 0; i < _columns.Length; i += 2)
      {
        dataGridViewEquipment.Columns.Add(_columns[i], _columns[i + 1]);
      }
      // Guid and NodeType are kept in hidden columns so that StoreEquipment still hands them to
      // the node.
      dataGridViewEquipment.Columns["Guid"].Visible = false;
      dataGridViewEquipment.Columns["NodeType"].Visible = false;
      dataGridViewEquipment.CellEndEdit += new DataGridViewCellEventHandler(dataGridViewEquipment_CellEndEdit);
      Panel panelEquipment = new Panel();
      panelEquipment.Dock = DockStyle.Bottom;
      panelEquipment.Height = 32;
      btnAddEquipment.Text = "添加机具";
      btnAddEquipment.SetBounds(4, 4, 90, 24);
      btnAddEquipment.Click += new EventHandler(btnAddEquipment_Click);
      btnDeleteEquipment.Text = "删除机具";
      btnDeleteEquipment.SetBounds(100, 4, 90, 24);
      btnDeleteEquipment.Click += new EventHandler(btnDeleteEquipment_Click);
      panelEquipment.Controls.Add(btnAddEquipment);
      panelEquipment.Controls.Add(btnDeleteEquipment);
      // 分箱设置：分箱的需要系数、功率因数和线路长度
      int x = 200;
      foreach (Control[] pair in new Control[][] { new Control[] { new Label(), textNeedParameter }, new Control[] { new Label(), textPowerFactor }, new Control[] { new Label(), textLineLength } })
      {
        pair[0].Text = pair[1] == textNeedParameter ? "需要系数" : pair[1] == textPowerFactor ? "功率因数" : "线路长度(m)";
        pair[0].SetBounds(x, 8, 72, 20);
        pair[1].SetBounds(x + 72, 5, 56, 22);
        // All three boxes share one Validated handler, which works out from the sender which
        // sub-section value to set.
        pair[1].Validated += new EventHandler(subSectionSetting_Validated);
        panelEquipment.Controls.AddRange(pair);
        x += 136;
      }
      splitContainer.Panel2.Controls.Add(dataGridViewEquipment);
      splitContainer.Panel2.Controls.Add(panelEquipment);
      tabPageXXXXXXXXXXX.Text = "用电方案";
      tabPageXXXXXXXXXXX.Controls.Add(splitContainer);
      // Docked controls are laid out from the back, so bringing the Fill container to the front
      // lets it take only the room the bottom button panel leaves.
      splitContainer.BringToFront();
      splitContainer.SplitterDistance = 220;
      // This starts the editor with the grid, buttons and boxes disabled until a sub-section is
      // selected.
      ShowEquipment(null);
    }

    /// <summary>
    /// 装载工作单元的用电方案树
    /// </summary>
    public override void SetData(MyObject obj)
    {
      base.SetData(obj);
      // obj must be a WaterAndElecType_Elec. Any other type leaves _elec null, and the next line
      // then throws.
      _elec = obj as WaterAndElecType_Elec;
      _elec.LoadElecTree();
      // Clearing first means the panel only ever holds the tree of the unit being edited.
      splitContainer.Panel1.Controls.Clear();
      splitContainer.Panel1.Controls.Add(_elec.UseElecTree);
      _elec.UseElecTree.AfterSelect += new TreeViewEventHandler(ElecTree_AfterSelect);
      _elec.UseElecTree.ExpandAll();
    }

    public ElecTree ElecTree
    {
      get { return _elec == null ? null : _elec.UseElecTree; }
    }

    private void ElecTree_AfterSelect(object sender, TreeViewEventArgs e)
    {
      ShowEquipment(e.Node as ElecSubSectionNode);
    }

    /// <summary>
    /// 显示分箱的用电设备；不是分箱时清空并禁用设备表
    /// </summary>
    public void ShowEquipment(ElecSubSectionNode subSection)
    {
      _subSection = subSection;
      dataGridViewEquipment.Rows.Clear();
      // Any node that is not a sub-section, including the root and boxes above it, arrives here as
      // null and leaves the grid empty and disabled.
      dataGridViewEquipment.Enabled = btnAddEquipment.Enabled = btnDeleteEquipment.Enabled = subSection != null;
      textNeedParameter.Enabled = textPowerFactor.Enabled = textLineLength.Enabled = subSection != null;
      if (subSection == null)
        return;
      textNeedParameter.Text = subSection.NeedParameter.ToString();
      textPowerFactor.Text = subSection.PowerFactor.ToString();
      textLineLength.Text = subSection.LineLength.ToString();
      // Each machine comes as "name:value;name:value". The key before the first colon is matched
      // case-insensitively to a column name, and the rest, colons included, becomes the cell text.
      // For example, "MachineName:Pump;Counts:2" gives a row with MachineName Pump and Counts 2.
      // Keys that match no column are dropped.
      foreach (string machine in subSection.TransformDataGridViewRowCollection())
      {
        DataGridViewRow row = dataGridViewEquipment.Rows[dataGridViewEquipment.Rows.Add()];
        foreach (string pair in machine.Split(';'))
        {
          int colon = pair.IndexOf(':');
          foreach (DataGridViewColumn column in dataGridViewEquipment.Columns)
          {
            if (string.Equals(column.Name, pair.Substring(0, colon), StringComparison.OrdinalIgnoreCase))
              row.Cells[column.Index].Value = pair.Substring(colon + 1);
          }
        }
      }
    }

    /// <summary>
    /// 把设备表存入分箱并保存用电方案
    /// </summary>
    private void StoreEquipment()
    {
      // A sub-section must be selected. The grid rows replace the node's equipment list, and then
      // the whole tree the node belongs to is saved, not just this node.
      _subSection.CreateEquipmentList(dataGridViewEquipment.Rows);
      _subSection.ElecRootNode.SaveXml("1.0");
    }

    /// <summary>
    /// 把机具定额表中选中的机具加入设备表，每台一组
    /// </summary>
    public void AddMachines(string guidList)
    {
      XmlDocument machines = new XmlDocument();
      machines.XmlResolver = null;
      // Machine.xml is read from the application folder on every call.
      machines.Load(AppDomain.CurrentDomain.BaseDirectory + "\\Machine.xml");
      foreach (string guid in guidList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
      {
        // The Guid is put into the XPath attribute test as it is. A Guid with no matching Machine
        // element is skipped, and a Guid that appears twice adds two rows.
        XmlElement machine = machines.SelectSingleNode("//Machine[@Guid='" + guid + "']") as XmlElement;
        if (machine == null)
          continue;
        // The group number is the row count plus one before the add, so each machine gets its own
        // group. With 3 rows, the next two machines get groups 4 and 5. The count of units always
        // starts at 1.
        dataGridViewEquipment.Rows.Add(machine.GetAttribute("Name"), machine.GetAttribute("MType"), machine.GetAttribute("P1"), machine.GetAttribute("K"),
          machine.GetAttribute("MaCos"), machine.GetAttribute("Mp"), machine.GetAttribute("Shj"), machine.GetAttribute("SelSwitch"),
          (dataGridViewEquipment.Rows.Count + 1).ToString(), "1", guid, machine.GetAttribute("NodeType"));
      }
      StoreEquipment();
    }

    private void btnAddEquipment_Click(object sender, EventArgs e)
    {
      using (UserElec_MachineRationTable form = new UserElec_MachineRationTable(false))
      {
        if (form.ShowDialog() == DialogResult.OK)
          AddMachines(form.selectedGuidList);
      }
    }

    private void btnDeleteEquipment_Click(object sender, EventArgs e)
    {
      foreach (DataGridViewRow row in dataGridViewEquipment.SelectedRows)
        dataGridViewEquipment.Rows.Remove(row);
      // The remaining rows keep their group numbers, and the new list is saved straight away.
      StoreEquipment();
    }

    private void subSectionSetting_Validated(object sender, EventArgs e)
    {
      double value;
      // A value that does not parse is ignored without a message and is not stored.
      if (_subSection == null || !double.TryParse(((Control)sender).Text, out value))
        return;
      if (sender == textNeedParameter)
        _subSection.NeedParameter = value;
      else if (sender == textPowerFactor)
        _subSection.PowerFactor = value;
      else
        _subSection.LineLength = value;
      StoreEquipment();
    }

    private void dataGridViewEquipment_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      StoreEquipment();
    }

    /// <summary>
    /// 用电计算，不能选择的电器在提示框中列出；算成后打开计算书
    /// </summary>
    protected override void DoCalculate()
    {
      // The report is only opened when the power calculation reports success. The base step then
      // runs the unit's RTF calculation and shows the report window.
      if (_elec.DoCalculate())
        base.DoCalculate();
    }
  }
}
