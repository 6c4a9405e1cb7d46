/*
 * Exercises the Other_WorkUnit calculators and their WinForms editors. Units are attached to a new
 * Project, and editors are placed on a shown host form. Any modal dialog or message box is
 * answered by a timer through Answering while the action that opened it is still running. The
 * tests check that group dialogs add every unit type, that editors keep linked fields consistent
 * and refuse bad input with a message while keeping the stored value, and that saved projects
 * rebuild their units. They also check worked results of the hoist-frame calculation, read through
 * IBook report fields.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using OtherWork;
using OtherWorkUI;
using Other_WorkUnit.HNT_WorkUnit;
using Other_WorkUnit.JGDZ_WordUnit;
using Other_WorkUnitUI.HNT_WorkUnitUI;
using Other_WorkUnitUI.JGDZ_WorkUnitUI;
using ProjectSetting;
using UIBase;
using Xunit;

namespace AQSoft.Tests
{
	public class OtherWorkTests
	{
		/// <summary>
		/// Parses the reported value through its string form, so a result that is not a number
		/// throws here.
		/// </summary>
		private static double Result(WorkUnit unit, string tag)
		{
			ReportResult r = new ReportResult();
			Assert.True(((IBook)unit).GetReportFieldInfo(tag, r));
			return double.Parse(r.result.ToString());
		}

		/// <summary>Runs act while a timer answers the first modal window it opens.</summary>
		internal static void Answering(Action<Form> answer, Action act)
		{
			using (Timer timer = new Timer())
			{
				// This is a Forms timer, so its Tick runs only while the UI thread pumps messages,
				// which it does inside the modal loop that act opens. If act opens no modal
				// window, the timer is disposed without answering.
				timer.Interval = 20;
				timer.Tick += delegate
				{
					// The timer is stopped before answer runs, so only the first modal window is
					// handled.
					foreach (Form f in Application.OpenForms)
						if (f.Modal) { timer.Stop(); answer(f); return; }
				};
				timer.Start();
				act();
			}
		}

		/// <summary>
		/// Collects radio buttons depth-first in control order; the group-dialog test picks among
		/// them by this order.
		/// </summary>
		private static List<RadioButton> Radios(Control parent)
		{
			List<RadioButton> list = new List<RadioButton>();
			foreach (Control c in parent.Controls)
			{
				if (c is RadioButton) list.Add((RadioButton)c);
				list.AddRange(Radios(c));
			}
			return list;
		}

		private static Control Find(Control editor, string name)
		{
			// Searches the whole subtree and takes the first match; a name that is not found
			// throws.
			return editor.Controls.Find(name, true)[0];
		}

		/// <summary>The editor's own check, answered when it refuses: null when the values are stored.</summary>
		private static string Apply(WorkUnitEditor editor)
		{
			string message = null;
			// Any message box the check opens is closed. ApplyData's return value is the result:
			// null when the values are stored, and a string (possibly empty) when they are
			// refused.
			Answering(f => f.Close(), () => message = editor.ApplyData());
			return message;
		}

		private static T Edit<T>(T editor, WorkUnit unit, Form host) where T : WorkUnitEditor
		{
			// Gives the unit a project and places the editor on a shown host before SetData loads
			// the unit's values into it.
			new Project().AddChild(unit);
			host.Controls.Add(editor);
			host.Show();
			editor.SetData(unit);
			return editor;
		}

		[Fact]
		public void GroupDialogsAddEveryUnitTypeWithItsNode()
		{
			GroupNode[] nodes = { new HNTWorkGroupNode(), new GJZJWorkGroupNode(), new JGDZWorkGroupNode() };
			// The number of choices in each group's dialog, in the same order as nodes. Each pick
			// must add a unit of a different type.
			int[] counts = { 10, 3, 8 };
			for (int g = 0; g < nodes.Length; g++)
			{
				HashSet<Type> types = new HashSet<Type>();
				for (int k = 0; k < counts[g]; k++)
				{
					MyTreeNodeBase added = null;
					string caption = null;
					// The lambda runs while the dialog is open within the same iteration, so it
					// reads the current k. It ticks the k-th radio button, records its caption and
					// closes the dialog with OK.
					Answering(f => { RadioButton r = Radios(f)[k]; r.Checked = true; caption = r.Text; f.DialogResult = DialogResult.OK; },
						() => added = nodes[g].AddWorkUnit());
					Assert.Equal(caption, added.MyObject.Name);
					types.Add(added.MyObject.GetType());
					// These two unit types must open with their own editors.
					if (added.MyObject is HNT_XJSGJS) Assert.Equal(typeof(HNT_XJSGJSEditor), added.EditorType);
					if (added.MyObject is JGDZ_GGSJJ) Assert.Equal(typeof(JGDZ_GGSJJEditor), added.EditorType);
				}
				Assert.Equal(counts[g], types.Count);
			}
		}

		[Fact]
		public void LatticeTowerEditorKeepsX1BelowX2AndSizesTheAttachmentRows()
		{
			using (Form host = new Form())
			{
				JGDZ_GGSJJ unit = new JGDZ_GGSJJ();
				JGDZ_GGSJJEditor editor = Edit(new JGDZ_GGSJJEditor(), unit, host);
				DataGridView grid = (DataGridView)Find(editor, "dataGridView1");
				// The grid starts with two rows. Setting the count to 3 adds 第3层 with height 0,
				// and every change is written straight back to Field_Floors as "name,height" pairs
				// joined by semicolons.
				Assert.Equal(2, grid.Rows.Count);
				Find(editor, "Field_lfsds").Text = "3";
				Assert.Equal("第3层", grid.Rows[2].Cells["FloorID"].Value);
				Assert.Equal("第1层,15;第2层,30;第3层,0", unit.GetByField("Field_Floors"));
				((ComboBox)Find(editor, "Field_jjcs")).SelectedIndex = 1;
				Assert.Equal("第1层,15;第2层,20;第3层,25", unit.GetByField("Field_Floors"));
				// A count of 2 cuts the rows, and the stored list, back to two.
				Find(editor, "Field_fqjds").Text = "2";
				Assert.Equal("第1层,15;第2层,20", unit.GetByField("Field_Floors"));
				MethodInfo onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
				Find(editor, "Field_x1").Text = "4";
				// Clicking x1 with a value of 4 shows a message, which is closed, and raises x2 to
				// 5.
				Answering(f => f.Close(), () => onClick.Invoke(Find(editor, "Field_x1"), new object[] { EventArgs.Empty }));
				Assert.Equal("5", Find(editor, "Field_x2").Text);
				// Text that is no number yet is left alone: an empty pipe size, a lone minus, a letter.
				Find(editor, "Field_ggbh").Text = "";
				Find(editor, "Field_ggwj").Text = "49";
				Find(editor, "Field_ggwj").Text = "";
				Find(editor, "Field_ggbh").Text = "3";
				Find(editor, "Field_ggwj").Text = "50";
				Find(editor, "Field_x1").Text = "-";
				onClick.Invoke(Find(editor, "Field_x2"), new object[] { EventArgs.Empty });
				Find(editor, "Field_x1").Text = "4";
				Find(editor, "Field_fqjds").Text = "a";
				Find(editor, "Field_fqjds").Text = "2";
				Assert.Null(Apply(editor));
			}
		}

		[Fact]
		public void WindLoadDialogDerivesTheDesignValue()
		{
			JGDZ_GGSJJ unit = new JGDZ_GGSJJ();
			using (FormFHZSJZ form = new FormFHZSJZ())
			{
				form.Hstr = "30";
				form.SetData(unit);
				// Accept returns true when the dialog's values give a design value.
				Assert.True(form.Accept());
				// B class at 30 m: μz = (30/10)^0.3 = 1.39; μs = 1.3 × 0.4; q = 1.4 × 1 × 0.52 × 1.39 × 0.3 × 2.
				Assert.Equal(0.607, form.CalValue, 3);
				// μz is stored rounded to two places.
				Assert.Equal("1.39", unit.GetByField("Field_bhxs"));
				Assert.Equal("浙江", unit.GetByField("Field_sf_Province"));
			}
		}

		[Fact]
		public void ShedAndPlatformEditorsWantTheSpacingToDivideTheSpan()
		{
			using (Form host = new Form())
			{
				JGDZ_JJFHPEditor shed = Edit(new JGDZ_JJFHPEditor(), new JGDZ_JJFHP(), host);
				// The default values are accepted.
				Assert.Null(Apply(shed));
				Find(shed, "Field_lghj").Text = "1.3";
				// A spacing of 1.3 is refused with an empty message; the empty message, unlike
				// null, means the values were not stored.
				Assert.Equal("", Apply(shed));
				JGDZ_JJLDXLPTEditor platform = Edit(new JGDZ_JJLDXLPTEditor(), new JGDZ_JJLDXLPT(), host);
				Assert.Null(Apply(platform));
				Find(platform, "Field_jjl").Text = "400";
				Assert.Equal("", Apply(platform));
			}
		}

		[Fact]
		public void ShedAndPlatformEditorsReportAnEmptyNumberAndKeepTheValue()
		{
			using (Form host = new Form())
			{
				JGDZ_JJFHP shed = new JGDZ_JJFHP();
				JGDZ_JJFHPEditor editor = Edit(new JGDZ_JJFHPEditor(), shed, host);
				Find(editor, "Field_lghj").Text = "";
				// An empty number is refused with a message, and the unit keeps its earlier value,
				// here the default 1.2.
				Assert.NotEmpty(Apply(editor));
				Assert.Equal("1.2", shed.GetByField("Field_lghj"));
				JGDZ_JJLDXLPT platform = new JGDZ_JJLDXLPT();
				JGDZ_JJLDXLPTEditor other = Edit(new JGDZ_JJLDXLPTEditor(), platform, host);
				string before = platform.GetByField("Field_lazj");
				Find(other, "Field_lazj").Text = "";
				Assert.NotEmpty(Apply(other));
				Assert.Equal(before, platform.GetByField("Field_lazj"));
			}
		}

		[Fact]
		public void ShedEditorShowsAndKeepsTheFastenerCoefficient()
		{
			using (Form host = new Form())
			{
				JGDZ_JJFHP shed = new JGDZ_JJFHP();
				JGDZ_JJFHPEditor editor = Edit(new JGDZ_JJFHPEditor(), shed, host);
				// The default coefficient is shown on opening and survives an Apply without edits.
				Assert.Equal("0.8", Find(editor, "Field_czlxs").Text);
				Assert.Null(Apply(editor));
				Assert.Equal("0.8", shed.GetByField("Field_czlxs"));
			}
		}

		[Fact]
		public void NewLatticeTowerOnWallTiesCalculatesTheRowsItShows()
		{
			using (Form host = new Form())
			{
				JGDZ_GGSJJ unit = new JGDZ_GGSJJ();
				JGDZ_GGSJJEditor editor = Edit(new JGDZ_GGSJJEditor(), unit, host);
				((ComboBox)Find(editor, "Field_jjcs")).SelectedIndex = 1;
				int rows = ((DataGridView)Find(editor, "dataGridView1")).Rows.Count;
				// After the second choice, the grid's row count is written into the tie-count
				// field.
				Assert.Equal(rows.ToString(), Find(editor, "Field_fqjds").Text);
				Assert.Null(Apply(editor));
				unit.Calculate(DOCTypeEnum.RTF);
				ReportResult r = new ReportResult();
				Assert.True(((IBook)unit).GetReportFieldInfo("Field_FQJZZ_Res", r));
				// The last tie sits at 25 under a 30 m tower, giving 1 × (30 − 25) = 5.
				Assert.EndsWith("Nq" + rows + "=1×(30-25)=5", (string)r.result);
			}
		}

		[Fact]
		public void HoistFrameTakesTheLegCentroidDistanceAndLabelsTheLegMoments()
		{
			JGDZ_GGSJJ unit = new JGDZ_GGSJJ();
			// Type id 10 selects the ∟90×8 leg.
			unit.SetField("Field_zzj_typeid", "10");
			unit.Calculate(DOCTypeEnum.RTF);
			// ∟90×8: y0 = 2.52 cm, Ix = 106.47 cm⁴, A = 13.944 cm²; on the 1.6 m side the offset is 80 - 2.52.
			Assert.Equal(4 * (106.47 + 13.944 * 77.48 * 77.48), Result(unit, "Field_Res_39"), 1);
			string rtf = FormReport.FillBook(FormReport.ReadBook(unit, "格勾式计算"), unit);
			// The filled book must show the leg's own Ix of 106.47 and Ix0 of 168.97, each under
			// its own label.
			Assert.Matches(@" Ix\(cm\\u8308\?\)\\u-230\?{[^}]* 106\.47}", rtf);
			Assert.Matches(@" Ix0\(cm\\u8308\?\)\\u-230\?{[^}]* 168\.97}", rtf);
		}

		[Fact]
		public void HoistFrameTakesTheLegFactorAtItsSlendernessAndHalfMetreHeights()
		{
			JGDZ_GGSJJ unit = new JGDZ_GGSJJ();
			// Two ties, the second at 22.5 m, with the tie count set to match.
			unit.SetField("Field_Floors", "第1层,15;第2层,22.5");
			unit.SetField("Field_fqjds", "2");
			unit.Calculate(DOCTypeEnum.RTF);
			// The legs' λ = 40 takes φ = 0.899 (shown 0.9) from its row of the table, not the 1.0 of λ = 0.
			Assert.Equal(0.9, Result(unit, "Field_Res_φ"), 2);
			ReportResult r = new ReportResult();
			Assert.True(((IBook)unit).GetReportFieldInfo("Field_Res_44", r));
			Assert.Contains("第2道H1=22.5 m", (string)r.result);
			// Under this choice, the last tie's result is 1 × (30 − 22.5) = 7.5.
			unit.SetField("Field_jjcs_id", "1");
			unit.Calculate(DOCTypeEnum.RTF);
			Assert.True(((IBook)unit).GetReportFieldInfo("Field_FQJZZ_Res", r));
			Assert.EndsWith("Nq2=1×(30-22.5)=7.5", (string)r.result);
		}

		[Fact]
		public void EditorsShowTheStoredChoicesAgain()
		{
			using (Form host = new Form())
			{
				JGDZ_JJFHP shed = new JGDZ_JJFHP();
				JGDZ_JJFHPEditor editor = Edit(new JGDZ_JJFHPEditor(), shed, host);
				((ComboBox)Find(editor, "Field_gglx")).SelectedIndex = 4;
				// FetchData stores the editor's current choice. A fresh editor on the same unit
				// must show that choice again, rather than the default.
				editor.FetchData();
				Assert.Equal("Φ51×3", ((ComboBox)Find(Edit(new JGDZ_JJFHPEditor(), shed, host), "Field_gglx")).Text);
				JGDZ_JJLDXLPT platform = new JGDZ_JJLDXLPT();
				JGDZ_JJLDXLPTEditor other = Edit(new JGDZ_JJLDXLPTEditor(), platform, host);
				((ComboBox)Find(other, "Field_gglx")).SelectedIndex = 2;
				other.FetchData();
				Assert.Equal("Φ48×3.2", ((ComboBox)Find(Edit(new JGDZ_JJLDXLPTEditor(), platform, host), "Field_gglx")).Text);
				JGDZ_GGSJJ unit = new JGDZ_GGSJJ();
				unit.SetField("Field_xgxh_typeid", "3");
				// Type id 3 is shown as I14 when the editor opens.
				Assert.Equal("I14", Find(Edit(new JGDZ_GGSJJEditor(), unit, host), "Field_xgxh").Text);
			}
		}

		[Fact]
		public void GroupsRebuildTheirUnitsFromASavedProject()
		{
			Group[] groups = { new HNTWorkGroup(), new GJZJWorkGroup(), new JGDZWorkGroup() };
			string[][] tags = {
				new[] { "HNT_ZYSLFKZ", "HNT_JZQLFKZ", "HNT_LFKZCS", "HNT_WDKZJS", "HNT_JZHLFKZ", "HNT_SSFJS", "HNT_JGWYZJS", "HNT_TLLJS", "HNT_XJSGJS", "HNT_PHBJS" },
				new[] { "GJZJ_GJZJ", "GJZJ_GJGQDWDX", "GJZJ_GJGLJ" },
				new[] { "JGDZ_DSJS", "JGDZ_DZGJJS", "JGDZ_HCYHCZJS", "JGDZ_JYJJS", "JGDZ_MD", "JGDZ_JJLDXLPT", "JGDZ_GGSJJ", "JGDZ_JJFHP" } };
			for (int g = 0; g < groups.Length; g++)
			{
				Project project = new Project();
				project.AddChild(groups[g]);
				foreach (string tag in tags[g])
					groups[g].AddChild(groups[g].CreateChildByTag(tag, ""));
				XmlDocument doc = new XmlDocument();
				XmlElement root = doc.CreateElement("Project");
				doc.AppendChild(root);
				project.Save2Xml(doc, root, "");
				Project again = new Project();
				again.FromXml(root, "");
				MyObject group = again.Children[0];
				Assert.Equal(groups[g].GetType(), group.GetType());
				Assert.Equal(tags[g].Length, group.Children.Count);
				for (int i = 0; i < tags[g].Length; i++)
				{
					Assert.Equal(tags[g][i], group.Children[i].XmlTag);
				}
			}
		}

		[Fact]
		public void HoistFrameCalculatesFromItsDefaults()
		{
			JGDZ_GGSJJ unit = new JGDZ_GGSJJ();
			unit.Calculate(DOCTypeEnum.RTF);
			// Running with defaults must add this book.
			Assert.True(unit.CalBooks.Contains("格勾式计算"));
			// Tower slenderness: 30 m = 3000 cm over √(I/4A) of four ∟75×8 legs on the 1.6 m side.
			Assert.Equal(38.52, Result(unit, "Field_Res_40"), 2);
			// Boom N'Ex = π²·206000·A/(1.1λ²): Φ121×4, A = 1470.27 mm², λ = 6000/41.39 = 144.96.
			Assert.Equal(129317.28, Result(unit, "Field_Res_28"), 1);
			// Every placeholder in the book is answered.
			Assert.DoesNotContain("[[", FormReport.FillBook(FormReport.ReadBook(unit, "格勾式计算"), unit));
			// Without the boom, with wall ties and the code-practice base: the tie self-weight, no boom part.
			unit.SetField("Field_sjybg", "False");
			unit.SetField("Field_jjcs_id", "1");
			unit.SetField("Field_fqjds", "2");
			unit.SetField("Field_chkjc", "True");
			unit.Calculate(DOCTypeEnum.RTF);
			string rtf = FormReport.FillBook(FormReport.ReadBook(unit, "格勾式计算"), unit);
			Assert.DoesNotContain("[[", rtf);
			// The tie result is present, and no boom term is left in the book.
			Assert.Contains("Nq1=", rtf);
			Assert.DoesNotContain("T1H", rtf);
		}
	}
}
