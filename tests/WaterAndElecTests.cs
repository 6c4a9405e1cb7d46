/*
 * Drives the water-and-electricity units and their catalogue forms end to end. An electricity tree
 * is written as XML, loaded into WaterAndElecType_Elec and calculated, and then the results,
 * report fields and saved project are checked. The form tests open real windows and answer the
 * modal dialogs they raise from a WinForms timer, which ticks while a dialog pumps messages.
 * Several tests write to shared files beside the test binary (the catalogue data file,
 * Machine.xml, the parameter config) and to the data set WaterAndElecAccess caches in memory. Each
 * of these tests therefore copies the bytes and rows first and restores them in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using AlvoNex;
using GalvaNix.UseElec;
using ProjectSetting;
using RalteZo;
using RalteZo.TreeNodes;
using SolreRen.UserElec;
using SolreRen.UserWater;
using TorviNia;
using UIBase;
using Xunit;
using ZENTARAWaterAndElecDataAccess;

namespace AQSoft.Tests
{
	public class WaterAndElecTests
	{
		// 35°C, copper wire with rubber insulation, trunk leads laid in air (MFZ), motor leads in
		// steel conduit (GGZ); one trunk with one sub-box.
		private const string Tree = "<ElecRootNode><Name>工地用电方案</Name><ID>r</ID><ElecPara><EntironmentTemperature>35</EntironmentTemperature>"
			+ "<CircuitryVoltage>10</CircuitryVoltage><LeadCoreMaterial>铜</LeadCoreMaterial><DielectricMaterial>橡皮</DielectricMaterial>"
			+ "<MainLeadLay>空气明敷</MainLeadLay><ElecMachineLay>穿焊接钢管</ElecMachineLay></ElecPara>"
			+ "<ElecBoxNode><Name>总配电箱</Name><ID>b</ID><SynchroParameter>0.9</SynchroParameter><VoltageRate>5</VoltageRate>"
			+ "<ElecSubLineNode><Name>1号干线</Name><ID>g</ID><NeedParameter>0.35</NeedParameter><PowerFactor>0.9</PowerFactor>"
			+ "<ElecSubSectionNode><Name>1号分箱</Name><ID>f</ID><NeedParameter>0.35</NeedParameter><PowerFactor>0.9</PowerFactor>"
			+ "<LineLength>30</LineLength>{0}</ElecSubSectionNode></ElecSubLineNode></ElecBoxNode></ElecRootNode>";

		/// <summary>
		/// Builds one Equipment element for the {0} slot of Tree, with Mp and Shj left empty.
		/// Counts is the number of identical machines, so counts 3 with p1 4 means three 4 kW
		/// machines.
		/// </summary>
		private static string Equipment(string name, double p1, double cos, int group, int counts, string selSwitch)
		{
			return "<Equipment><Name>" + name + "</Name><MType>X</MType><K>0.7</K><P1>" + p1 + "</P1><MaCos>" + cos + "</MaCos><Mp></Mp><Shj></Shj><SelSwitch>"
				+ selSwitch + "</SelSwitch><GroupID>" + group + "</GroupID><Counts>" + counts + "</Counts></Equipment>";
		}

		// Three machines in two groups: 10 kW cos 0.8; 3 × 4 kW cos 0.8 with a fuse; 2 kW cos 0.5.
		private static readonly string ThreeMachines = Equipment("搅拌机", 10, 0.8, 1, 1, "") + Equipment("切断机", 4, 0.8, 2, 3, "HD13") + Equipment("振动器", 2, 0.5, 2, 1, "");

		/// <summary>
		/// Sets the tree field, loads it into the unit and calculates. It asserts success, so every
		/// caller starts from a calculated unit that holds CalItems.
		/// </summary>
		private static WaterAndElecType_Elec CalculatedUnit()
		{
			WaterAndElecType_Elec unit = new WaterAndElecType_Elec();
			unit.SetField("Field_Tree", string.Format(Tree, ThreeMachines));
			unit.LoadElecTree();
			Assert.True(unit.DoCalculate());
			return unit;
		}

		[Fact]
		public void SmallTreeIsSizedFromTheCatalogue()
		{
			List<CalResultItem> items = CalculatedUnit().CalItems;
			// t = round(√(30/45)) = 0.82; each lead is the first whose ampacity ≥ I / t.
			string[] expected = {
				"总配电箱 30.35 BX-5×4 45 DZ47-63/3P-C32 DZ47LE-32/4P-32A",            // 27.59 × 1.1; 37.01 A in air
				"搅拌机 18.99 BX-5×2.5 25 DZ47-63/3P-C20 DZ47LE-32/4P-20A",            // 12.5 kVA / 0.65816
				"切断机 7.6×3 BX-5×2.5 25 DZ47-63/3P-C10 DZ47LE-32/4P-10A",
				"振动器 6.08 BX-5×2.5 25 DZ47-63/3P-C10 DZ47LE-32/4P-10A",             // 2 / 0.5 = 4.0 kVA
				"1号分箱至第1组电机 18.99 BX-5×2.5 25 DZ47-63/3P-C20 DZ47LE-32/4P-20A",
				"1号分箱至第2组电机 25.08 BX-5×4 33 DZ47-63/3P-C32 DZ47LE-32/4P-32A",  // 22.8 × 1.1; 30.59 A in conduit
				"1号分箱 27.59 BX-5×2.5 35 DZ47-63/3P-C32 DZ47LE-32/4P-32A",           // 25.08 × 1.1; 33.65 A in air
				"1号干线 27.59 BX-5×2.5 35 DZ47-63/3P-C32 DZ47LE-32/4P-32A" };
			// Each row joins name, current Ia, lead, safe carrying capacity, switch and leakage
			// protector. The cutter row shows its per-machine current times its count: 4 / 0.8 = 5
			// kVA, and 5 / 0.65816 = 7.6 A.
			Assert.Equal(expected, items.Select(i => string.Join(" ", i.Name, i.Ia, i.Lead, i.SafeCarryCapability, i.Switch, i.LeakagePro)));
			// Only row 0, the main box, carries the transformer choice: a 30 kVA transformer for
			// the 19.98 kVA load. Its box parameters echo the 0.9 and 5 set in the tree.
			Assert.Equal(new[] { "19.98", "S11-M-30/10", "30", "32", "0.9", "5" },
				new[] { items[0].Power, items[0].Transformer, items[0].Capability, items[0].TKIA, items[0].MainBoxPara.SynchroParameter, items[0].MainBoxPara.VoltageRate });
			// The cutter is the one machine given a switch type, and it is the one given a fuse,
			// with Cal_Ia 15.
			Assert.Equal(new[] { "RL1-15", "15" }, new[] { items[2].Fusion, items[2].Cal_Ia });
			// The sub-box and the trunk carry the same power, the sum over every machine: 10 + 3 ×
			// 4 + 2 = 24.
			Assert.Equal(new[] { "24", "24" }, new[] { items[6].Power, items[7].Power });
		}

		[Fact]
		public void MachineTheCatalogueCannotServeIsListed()
		{
			string error;
			WaterAndElecType_Elec unit = new WaterAndElecType_Elec();
			// 400 kW at cos 0.8 draws 759.69 A: more than any lead or leakage protector carries.
			Assert.False(unit.DoCalculate(string.Format(Tree, Equipment("对焊机", 400, 0.8, 1, 1, "")), out error, "1.0"));
			// Each part the catalogue cannot serve is listed with the machine name and its count
			// in brackets, and a question mark stands where the entry is missing.
			Assert.Contains("对焊机(1台):导线型号 ? ,其计算电流:759.69A", error);
			Assert.Contains("对焊机(1台):漏电保护器 ？", error);
		}

		[Fact]
		public void MachineThatCannotBeReadFailsTheCalculation()
		{
			// A blank Kx, or a power that is no number, gives the machine no current.
			foreach (string machines in new[] { ThreeMachines.Replace("<K>0.7</K>", "<K></K>"), ThreeMachines.Replace("<P1>10</P1>", "<P1>十</P1>") })
			{
				WaterAndElecType_Elec unit = new WaterAndElecType_Elec();
				unit.SetField("Field_Tree", string.Format(Tree, machines));
				unit.LoadElecTree();
				Assert.False(unit.DoCalculate());
				// The tree file the unit works from is removed, so the next pass and later tests
				// start without it.
				File.Delete(unit.UseElecXmlFile);
			}
		}

		[Fact]
		public void ReportFieldsComeFromTheResult()
		{
			WaterAndElecType_Elec unit = CalculatedUnit();
			// Calculating with RTF output fills CalBooks with the one workbook the report uses.
			unit.Calculate(DOCTypeEnum.RTF);
			Assert.Equal(new[] { "Elec_Report.xlsm" }, unit.CalBooks.Cast<string>());
			ReportResult table = new ReportResult();
			// Field_EquipmentList comes back as a JYDTable in extion1, with one row per equipment
			// line, three here.
			Assert.True(unit.GetReportFieldInfo("Field_EquipmentList", table));
			Assert.Equal(3, ((JYDTable)table.extion1[0]).Rows.Count);
			ReportResult trans = new ReportResult(), selection = new ReportResult(), image = new ReportResult();
			Assert.True(unit.GetReportFieldInfo("Field_TransFormer", trans));
			Assert.True(unit.GetReportFieldInfo("TransSelection", selection));
			Assert.Contains("选择S11-M-30/10型三相电力变压器，它的容量为30kVA>19.98kVA", (string)selection.result);
			// Field_TransFormer is the same selection text placed behind a [[@TransItem]] tag.
			Assert.Equal("[[@TransItem]]" + selection.result, trans.result);
			// Each group lists its own machines; the sub-box load counts every machine.
			Func<string, string> fill = tag => Regex.Replace(FormReport.FillBook(tag, unit), @"\\u(-?\d+)\?", m => ((char)short.Parse(m.Groups[1].Value)).ToString());
			string text = fill("[[@Field_GanLead]]");
			Assert.Contains("1号分箱至第2组电机(切断机、振动器)", text);
			Assert.Contains("= 0.35 × 24 /", text);
			// The load of 3 × 4 kW cutters takes all three: Kx 0.7 × 12 kW.
			Assert.Contains("Pjs = 0.7 ×12 = 8.4 kW", fill("[[@Field_UseElecBurthen]]"));
			// The image field is typed RtfType.Image and carries the image itself in img.
			Assert.True(unit.GetReportFieldInfo("Field_Image", image));
			Assert.Equal(RtfType.Image, image.type);
			Assert.NotNull(image.img);
		}

		[Fact]
		public void TreeEditedInTheEditorIsSavedWithTheProjectAndReadBack()
		{
			Project project = new Project();
			AlvoNexGroup group = new AlvoNexGroup();
			project.AddChild(group);
			// The unit is made from its XML tag and version, then AddChild puts it under the
			// group.
			WaterAndElecType_Elec unit = (WaterAndElecType_Elec)group.CreateChildByTag(WaterAndElecType_Elec.xmlTag, "1.0");
			group.AddChild(unit);
			// A water unit is added next to it, so the reread can be checked for both types in
			// order.
			group.AddChild(group.CreateChildByTag(WaterAndElecType_Water.xmlTag, "1.0"));
			using (WaterAndElecUI_ElecMainForm editor = new WaterAndElecUI_ElecMainForm())
			{
				editor.SetData(unit);
				// Nodes[0] is the root, and its first child is the main box that SetData built
				// from the unit's tree.
				ElecBaseNode box = (ElecBaseNode)editor.ElecTree.Nodes[0].Nodes[0];
				ElecSubLineNode line = new ElecSubLineNode(Guid.NewGuid().ToString(), "1号干线", 0.35, 0.9);
				box.Nodes.Add(line);
				// The line's add-sub-box menu item adds a sub-box as the line's first child, and
				// its default name is checked after the reread.
				line.ContextMenu.MenuItems.Cast<MenuItem>().First(m => m.Text == "添加分配电箱").PerformClick();
				editor.ShowEquipment((ElecSubSectionNode)line.Nodes[0]);
				XmlDocument machines = new XmlDocument();
				machines.Load(AppDomain.CurrentDomain.BaseDirectory + "Machine.xml");
				XmlNodeList details = machines.SelectNodes("//Machine[@NodeType='Detail']");
				// Machines are picked from Machine.xml by Guid. AddMachines takes the Guids of the
				// first two Detail entries joined with semicolons.
				editor.AddMachines(details[0].Attributes["Guid"].Value + ";" + details[1].Attributes["Guid"].Value);
			}
			XmlDocument doc = new XmlDocument();
			doc.AppendChild(doc.CreateElement("Project"));
			// The project is written under a Project element and read into a new Project, so
			// nothing is shared with the edited objects.
			project.Save2Xml(doc, doc.DocumentElement, "1.0");
			Project reread = new Project();
			reread.FromXml(doc.DocumentElement, "1.0");

			WaterAndElecType_Elec back = (WaterAndElecType_Elec)reread.Children[0].Children[0];
			Assert.IsType<WaterAndElecType_Water>(reread.Children[0].Children[1]);
			// LoadElecTree rebuilds UseElecTree from the reread tree field. The sub-box lies four
			// levels down: root, box, line, sub-box.
			back.LoadElecTree();
			ElecSubSectionNode subBox = (ElecSubSectionNode)back.UseElecTree.Nodes[0].Nodes[0].Nodes[0].Nodes[0];
			Assert.Equal("1号分箱", subBox.Text);
			// TransformDataGridViewRowCollection gives one key:value string per machine row, in
			// the order the machines were added.
			List<string> equipment = subBox.TransformDataGridViewRowCollection();
			Assert.Equal(2, equipment.Count);
			Assert.StartsWith("MachineName:塔式起重机;MType:QTZ40;P1:32;MaCos:0.6;", equipment[0]);
			Assert.Contains("GroupID:2;Counts:1;", equipment[1]);
		}

		[Fact]
		public void CatalogueTransformerIsAddedModifiedAndDeletedThroughTheForm()
		{
			// The catalogue file is copied as bytes before the form writes to it, and it is
			// written back in finally.
			string file = AppDomain.CurrentDomain.BaseDirectory + WaterAndElecAccess.DataFileName;
			byte[] shipped = File.ReadAllBytes(file);
			// The data set is cached, so rows the form adds stay in this table after the file is
			// restored; count marks where those rows start.
			DataTable transformers = WaterAndElecAccess.GetWaterAndElecDataSet().Tables["Transformer"];
			int count = transformers.Rows.Count;
			// savedCap rereads the file, so each check sees what was saved rather than the cached
			// table. SingleOrDefault gives null once the type is gone and throws on a duplicate.
			Func<string, string> savedCap = type =>
			{
				DataSet saved = new DataSet();
				saved.ReadXml(file);
				return saved.Tables["Transformer"].Select("Type='" + type + "'").Select(r => (string)r["capability"]).SingleOrDefault();
			};
			try
			{
				using (UserElec_EleMrg form = new UserElec_EleMrg())
				{
					form.Show();
					Find<TabControl>(form, "tabControlContainer").SelectedTab = Find<TabPage>(form, "tabPageTransformer");
					DataGridView grid = Find<DataGridView>(form, "dataGridViewTransformer");
					// fill answers the transformer dialog that the named button opens. Text boxes
					// 1, 2 and 3 take the type, 10 and the capacity, and then the accept button is
					// clicked.
					Action<string, string, string> fill = (type, cap, button) => OtherWorkTests.Answering(f =>
					{
						TextBox[] boxes = f.Controls.OfType<TableLayoutPanel>().Single().Controls.OfType<TextBox>().ToArray();
						boxes[1].Text = type; boxes[2].Text = "10"; boxes[3].Text = cap;
						((Button)f.AcceptButton).PerformClick();
					}, () => Find<Button>(form, button).PerformClick());
					fill("S11-M-1600/10", "1600", "btnAdd");
					Assert.Equal("1600", savedCap("S11-M-1600/10"));
					// The added row is appended at index count, so selecting it makes Update
					// change that row.
					grid.CurrentCell = grid.Rows[count].Cells[1];
					fill("S11-M-2000/10", "2000", "btnUpdate");
					// Update replaces the row's type, so the old type is no longer in the file.
					Assert.Equal(new[] { null, "2000" }, new[] { savedCap("S11-M-1600/10"), savedCap("S11-M-2000/10") });
					OtherWorkTests.Answering(f => f.DialogResult = DialogResult.Yes, () => Find<Button>(form, "btnDelete").PerformClick());
					Assert.Null(savedCap("S11-M-2000/10"));
				}
			}
			finally
			{
				File.WriteAllBytes(file, shipped);
				// Rows past count are the ones this test added to the cached table; removing them
				// leaves the table as it was loaded.
				while (transformers.Rows.Count > count)
					transformers.Rows.RemoveAt(count);
			}
		}

		[Fact]
		public void CatalogueTablesTakeAFirstRowAndAnUnreadableFileIsShown()
		{
			DataSet data = WaterAndElecAccess.GetWaterAndElecDataSet();
			// Each tab index matches the table at the same position, so clearing table i and
			// selecting tab i tests that catalogue.
			string[] tabs = { "AutoSwitch", "LeakagePro", "SwordSwitch", "FusionDevice", "ElecLead", "Transformer" };
			// The copies keep the rows so that each table can be refilled in finally.
			DataTable[] kept = tabs.Select(t => data.Tables[t].Copy()).ToArray();
			// _dataSet is reached through reflection. Setting it to null makes the next form read
			// the file again, and setting it back restores the cached set.
			FieldInfo cached = typeof(WaterAndElecAccess).GetField("_dataSet", BindingFlags.NonPublic | BindingFlags.Static);
			string file = AppDomain.CurrentDomain.BaseDirectory + WaterAndElecAccess.DataFileName;
			byte[] shipped = File.ReadAllBytes(file);
			try
			{
				using (UserElec_EleMrg form = new UserElec_EleMrg())
				{
					form.Show();
					for (int i = 0; i < tabs.Length; i++)
					{
						data.Tables[tabs[i]].Clear();
						Find<TabControl>(form, "tabControlContainer").SelectedIndex = i;
						int id = 0;
						// The Add dialog is read for its ID and then cancelled, so nothing is
						// saved. An emptied table must give ID 1.
						OtherWorkTests.Answering(f => { id = ((FormComponent)f).ID; f.DialogResult = DialogResult.Cancel; }, () => Find<Button>(form, "btnAdd").PerformClick());
						Assert.Equal(1, id);
					}
				}
				// A catalogue file that cannot be read is shown, and the window closes.
				cached.SetValue(null, null);
				// The text stops inside an open element, so reading it fails.
				File.WriteAllText(file, "<WaterAndElecDataSet><Transformer>");
				using (UserElec_EleMrg form = new UserElec_EleMrg())
				{
					bool told = false;
					// The message box is answered while Show runs. The form then closes itself, so
					// it is not visible afterwards.
					OtherWorkTests.Answering(f => { told = true; f.Close(); }, () => form.Show());
					Assert.True(told);
					Assert.False(form.Visible);
				}
			}
			finally
			{
				// The cached set is put back before the file, so later tests get the same object
				// with its original rows.
				cached.SetValue(null, data);
				File.WriteAllBytes(file, shipped);
				for (int i = 0; i < tabs.Length; i++)
				{
					data.Tables[tabs[i]].Clear();
					// Clear followed by Merge refills each table with the copied rows.
					data.Tables[tabs[i]].Merge(kept[i]);
				}
			}
		}

		private static T Find<T>(Control form, string name) where T : Control
		{
			// Controls.Find searches every nested control. With no match, indexing the empty array
			// throws and fails the test.
			return (T)form.Controls.Find(name, true)[0];
		}

		/// <summary>From a timer, answers each modal window that opens in turn, the newest first.</summary>
		private static void AnsweringEach(Action act, params Action<Form>[] answers)
		{
			List<Form> answered = new List<Form>();
			using (Timer timer = new Timer())
			{
				// The timer ticks every 20 ms on the UI thread.
				timer.Interval = 20;
				timer.Tick += delegate
				{
					// Only modal forms not yet answered are taken, and the last one open is the
					// newest. A tick with none open does nothing, so the timer waits for act to
					// open the next dialog.
					Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && !answered.Contains(o));
					if (f == null) return;
					answered.Add(f);
					// The timer stops as the last dialog is taken, before its answer runs, so an
					// answer may start its own AnsweringEach for dialogs it opens.
					if (answered.Count == answers.Length) timer.Stop();
					answers[answered.Count - 1](f);
				};
				timer.Start();
				// act blocks while a modal dialog is open; the timer still ticks because the
				// dialog's message loop runs on the same thread.
				act();
			}
		}

		/// <summary>Names the file in a file dialog and accepts it.</summary>
		private static void ChooseFile(Form dialog, string file)
		{
			// The file name box is taken to be the first editable combo box, the one with DropDown
			// style.
			dialog.Controls.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
			((Button)dialog.AcceptButton).PerformClick();
		}

		[Fact]
		public void MachineTableFindsAddsDeletesAndImportsMachines()
		{
			string file = AppDomain.CurrentDomain.BaseDirectory + "Machine.xml";
			byte[] shipped = File.ReadAllBytes(file);
			try
			{
				using (UserElec_MachineRationTable form = new UserElec_MachineRationTable())
				{
					form.Show();
					// C1FlexGrid row 0 is the header, so data rows are counted from 1.
					C1.Win.C1FlexGrid.C1FlexGrid grid = Find<C1.Win.C1FlexGrid.C1FlexGrid>(form, "c1FlexGridTree");
					TextBox key = Find<TextBox>(form, "textBoxKey");
					key.Text = "卷扬";
					// OnKeyUp is protected, so it is called through reflection to send Return,
					// which runs the search on the key text.
					typeof(Control).GetMethod("OnKeyUp", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(key, new object[] { new KeyEventArgs(Keys.Return) });
					Assert.Equal(new object[] { "卷扬机" }, Enumerable.Range(1, grid.Rows.Count - 1).Select(r => grid[r, "Name"]));
					// A new machine goes after the selected one, in the grid and in Machine.xml.
					grid.Select(1, 0);
					OtherWorkTests.Answering(f =>
					{
						UserElec_AddMachineRecord record = (UserElec_AddMachineRecord)f;
						record.MachineName = "电焊机"; record.P1 = "23"; record.K = "0.35"; record.MaCos = "0.4";
						((Button)f.AcceptButton).PerformClick();
					}, () => Find<Button>(form, "btnAdd").PerformClick());
					Assert.Equal(new object[] { "电焊机", "Detail", "23" }, new[] { grid[2, "Name"], grid[2, "NodeType"], grid[2, "P1"] });
					XmlDocument saved = new XmlDocument();
					saved.Load(file);
					Assert.Equal("电焊机", saved.SelectSingleNode("//Machine[@Name='卷扬机']/following-sibling::Machine[1]").Attributes["Name"].Value);
					OtherWorkTests.Answering(f => f.DialogResult = DialogResult.Yes, () => Find<Button>(form, "btnDelete").PerformClick());
					// After the delete, the grid holds the header and the one match.
					Assert.Equal(2, grid.Rows.Count);
					saved.Load(file);
					Assert.Null(saved.SelectSingleNode("//Machine[@Name='电焊机']"));
					// An imported table replaces Machine.xml, where the electricity editor picks machines.
					string import = Path.Combine(Path.GetTempPath(), "machines.jydxml");
					// The import holds a root with a single Detail machine, in the same attribute
					// form as Machine.xml.
					File.WriteAllText(import, "<Machine Guid='r' NodeType='Root' Name='机具定额表'><Machine Guid='d' NodeType='Detail' Name='钢筋弯曲机' MType='GW40' P1='3' K='0.3' MaCos='0.7' Mp='' Shj='' SelSwitch='' /></Machine>");
					Action<int> menu = item =>
					{
						// The menu is opened by a right-button press on the top-left cell, sent
						// through the protected OnMouseDown. Item 4 imports and item 5 exports.
						System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, 0, false);
						typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
						grid.ContextMenu.MenuItems[item].PerformClick();
					};
					OtherWorkTests.Answering(f => ChooseFile(f, import), () => menu(4));
					File.Delete(import);
					Assert.Equal(new object[] { "机具定额表", "钢筋弯曲机" }, Enumerable.Range(1, grid.Rows.Count - 1).Select(r => grid[r, "Name"]));
					saved.Load(file);
					Assert.Equal("GW40", saved.SelectSingleNode("//Machine[@Guid='d']").Attributes["MType"].Value);
					// Export writes over a file the user chose to replace.
					string export = Path.Combine(Path.GetTempPath(), "export.jydxml");
					File.WriteAllText(export, "old");
					// The first answer names the export file in the save dialog, which then asks
					// about replacing the existing file; the nested call answers yes.
					AnsweringEach(() => menu(5), f => AnsweringEach(() => ChooseFile(f, export), box => box.DialogResult = DialogResult.Yes));
					// The export is a byte-for-byte text copy of Machine.xml.
					Assert.Equal(File.ReadAllText(file), File.ReadAllText(export));
					File.Delete(export);
				}
			}
			finally
			{
				File.WriteAllBytes(file, shipped);
			}
		}

		[Fact]
		public void DefaultParametersAreReadByTheCalculationAndNewTrees()
		{
			string config = AppDomain.CurrentDomain.BaseDirectory + UserElec_ProjectParameterControl.ConfigFileName;
			byte[] shipped = File.ReadAllBytes(config);
			try
			{
				using (UserElec_ProjectParameterSetting form = new UserElec_ProjectParameterSetting(true))
				{
					form.Show();
					UserElec_ProjectParameterControl control = Find<UserElec_ProjectParameterControl>(form, "userElec_ProjectParameterControl1");
					// The dialog starts with the shipped default of 35.
					Assert.Equal("35", control.EntironmentTemperature);
					control.EntironmentTemperature = "30";
					control.ElecMachineLay = "穿硬塑料管";
					Find<Button>(form, "btnOk").PerformClick();
				}
				WaterAndElecType_Elec unit = new WaterAndElecType_Elec();
				// A new unit with no tree builds one from the config, so the new values show in
				// its tree field.
				unit.LoadElecTree();
				Assert.Contains("<EntironmentTemperature>30</EntironmentTemperature>", unit.GetByField("Field_Tree"));
				Assert.Contains("<ElecMachineLay>穿硬塑料管</ElecMachineLay>", unit.GetByField("Field_Tree"));
				// A tree without its own site parameters is calculated with the defaults.
				File.WriteAllText(unit.UseElecXmlFile, Regex.Replace(string.Format(Tree, ThreeMachines), "<ElecPara>.*</ElecPara>", string.Empty));
				Assert.True(unit.DoCalculate());
				// The site parameters come from the config: the changed temperature and motor-lead
				// laying, and the unchanged trunk laying.
				Assert.Equal(new[] { "30", "穿硬塑料管", "空气明敷" }, new[] { unit.ParaItems.Temperature, unit.ParaItems.ElecleadLay, unit.ParaItems.GanLeadLay });
				File.Delete(unit.UseElecXmlFile);
				// With no file to write, OK says so and keeps the dialog open.
				File.Delete(config);
				using (UserElec_ProjectParameterSetting form = new UserElec_ProjectParameterSetting(true))
				{
					form.Show();
					bool told = false;
					OtherWorkTests.Answering(f => { told = true; f.Close(); }, () => Find<Button>(form, "btnOk").PerformClick());
					Assert.True(told);
					Assert.Equal(DialogResult.None, form.DialogResult);
				}
			}
			finally
			{
				File.WriteAllBytes(config, shipped);
			}
		}

		[Fact]
		public void ProjectWaterTableIsAddedEditedSearchedAndDeleted()
		{
			string file = AppDomain.CurrentDomain.BaseDirectory + WaterAndElecAccess.DataFileName;
			byte[] shipped = File.ReadAllBytes(file);
			DataTable table = WaterAndElecAccess.GetWaterAndElecDataSet().Tables["ProjectUseWater"];
			// max is the highest Id before the test; rows above it belong to the test and are
			// removed in finally.
			int count = table.Rows.Count, max = (int)table.Compute("Max(Id)", string.Empty);
			try
			{
				using (UserWater_ProjectUseWaterMaintenance form = new UserWater_ProjectUseWaterMaintenance())
				{
					form.Show();
					DataGridView grid = Find<DataGridView>(form, "dataGridViewProjectUseWater");
					OtherWorkTests.Answering(f =>
					{
						FormProjectWater water = (FormProjectWater)f;
						water.MachineName = "冲洗车辆"; water.Unit = "辆"; water.Number = "300";
						((Button)f.AcceptButton).PerformClick();
					}, () => Find<Button>(form, "btnAdd").PerformClick());
					Assert.Equal(count + 1, table.Rows.Count);
					// A new row takes the next Id after the highest.
					Assert.Equal(max + 1, (int)table.Rows[count]["Id"]);
					TextBox key = Find<TextBox>(form, "textBoxKey");
					key.Text = "冲洗车";
					// Setting the key text filters the grid without a key press.
					Assert.Equal(new object[] { "冲洗车辆" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Name"].Value));
					// While the search is shown, the edit and the delete reach the saved table.
					grid.CurrentCell = grid.Rows[0].Cells["Name"];
					OtherWorkTests.Answering(f => { ((FormProjectWater)f).Number = "350"; ((Button)f.AcceptButton).PerformClick(); },
						() => Find<Button>(form, "btnModify").PerformClick());
					Assert.Equal("350", table.Rows[count]["Number"]);
					// \s* allows for the line breaks and indentation between the saved elements.
					Assert.Matches(@"<Name>冲洗车辆</Name>\s*<Unit>辆</Unit>\s*<Number>350</Number>", File.ReadAllText(file));
					grid.ClearSelection();
					grid.Rows[0].Selected = true;
					OtherWorkTests.Answering(f => f.DialogResult = DialogResult.Yes, () => Find<Button>(form, "btnDelete").PerformClick());
					Assert.Equal(count, table.Rows.Count);
					Assert.DoesNotContain("冲洗车辆", File.ReadAllText(file));
					// A file that cannot be read keeps the rows: yes to the warning, then the file.
					string bad = Path.Combine(Path.GetTempPath(), "bad.guw");
					File.WriteAllText(bad, "<WaterAndElecDataSet><ProjectUseWater><Name>");
					// Item 3 first warns, which is answered yes, and then opens the file dialog.
					// The truncated file cannot be read, so the table keeps its rows.
					AnsweringEach(() => form.ContextMenuT.Items[3].PerformClick(), box => box.DialogResult = DialogResult.Yes, f => ChooseFile(f, bad));
					File.Delete(bad);
					Assert.Equal(count, table.Rows.Count);
				}
			}
			finally
			{
				// The table stays in memory for the next save: drop what this test added.
				foreach (DataRow row in table.Select("Id > " + max))
					table.Rows.Remove(row);
				File.WriteAllBytes(file, shipped);
			}
		}
	}
}
