/*
 * Checks that UIBase tree nodes and the unit editor follow the ProjectSetting model. Nodes are
 * built from the model's children, and adding, renaming or deleting a node changes the model and
 * marks the project unsaved. The editor tests set a grid cell and read the message string that
 * ApplyData or CalculateUnit returns.
 */
using System.Linq;
using System.Windows.Forms;
using ProjectSetting;
using UIBase;
using Xunit;

namespace AQSoft.Tests
{
	public class UIBaseTests
	{
		private class TestGroupNode : GroupNode
		{
			public TestGroupNode(TestGroup g) : base(g) { }
			public override MyTreeNodeBase CreateChildNode(MyObject child)
			{
				// Only TestUnit children get a WorkUnitNode; every other child, such as the Folder
				// between group and unit, goes to the base node.
				return child is TestUnit ? new WorkUnitNode((TestUnit)child) : base.CreateChildNode(child);
			}
		}

		[Fact]
		public void NodesFollowTheModel()
		{
			Project project = new Project();
			TestGroup group = new TestGroup();
			project.AddChild(group);
			Folder folder = new Folder();
			group.AddChild(folder);
			folder.AddChild(new TestUnit());
			TestGroupNode groupNode = new TestGroupNode(group);
			groupNode.LoadChildNodes();
			// The unit sits under the folder, so LoadChildNodes must build more than one level for
			// this to pass.
			Assert.IsType<WorkUnitNode>(groupNode.Nodes[0].Nodes[0]);

			FolderNode added = new FolderNode(new Folder());
			groupNode.AddChildNode(added);
			Assert.Same(group, added.MyObject.Parent);
			added.Rename("新文件夹");
			Assert.Equal("新文件夹", added.MyObject.Name);
			// The project is marked saved just before Delete, so the false below can only come
			// from the delete.
			project.IsSaved = true;
			added.Delete();
			Assert.Single(group.Children);
			Assert.False(project.IsSaved);
		}

		[Fact]
		public void FolderAddedFromAGroupMenuIsNamed()
		{
			OtherWorkUI.TDWorkGroupNode groupNode = new OtherWorkUI.TDWorkGroupNode();
			groupNode.ContextMenu.MenuItems[0].PerformClick();
			Assert.Equal("新建文件夹", groupNode.Nodes[0].Text);
			Assert.Equal("新建文件夹", ((MyTreeNodeBase)groupNode.Nodes[0]).MyObject.Name);
		}

		[Fact]
		public void BaseEditorShowsDefinitionsAndRefusesBadValueAndUnlicensedCalculation()
		{
			TestUnit unit = new TestUnit();
			using (WorkUnitEditor editor = new WorkUnitEditor())
			{
				editor.SetData(unit);
				// The grid is reached by nesting: the first control, its first control, then the
				// one DataGridView there. Column 1 holds the label and column 2 the value.
				DataGridView grid = editor.Controls[0].Controls[0].Controls.OfType<DataGridView>().Single();
				Assert.Equal("高度", grid.Rows[0].Cells[1].Value);
				Assert.Equal("5", grid.Rows[0].Cells[2].Value);
				grid.Rows[0].Cells[2].Value = "3";
				// ApplyData returns null when every value is accepted and the message text when
				// one is refused; 11 is over the maximum of 10.
				Assert.Null(editor.ApplyData());
				Assert.Equal("3", unit.GetByField("Height"));
				grid.Rows[0].Cells[2].Value = "11";
				Assert.Equal("对不起，高度大于最大允许值10", editor.ApplyData());
				grid.Rows[0].Cells[2].Value = "4";
				Assert.Equal("没有检测到加密锁，或加密锁未授权本项计算，不能计算。", editor.CalculateUnit());
			}
		}
	}
}
