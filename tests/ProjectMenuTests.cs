/*
 * Drives FormMain's menus. The first File item creates a project, and its node's context menu adds
 * groups through the first nine items that are not separators. Saving and reopening must keep the
 * nine group types in order. After the project is deleted with a confirmed prompt, the next save
 * must leave no file, even though an unsaved rename is pending.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AQSoftMain;
using ProjectSetting;
using Xunit;

namespace AQSoft.Tests
{
	public class ProjectMenuTests
	{
		[Fact]
		public void ProjectMenuAddsNineGroupsThatAreRebuiltAndDeleteLeavesNoFile()
		{
			ProjectDocumentMrg mrg = new ProjectDocumentMrg();
			using (FormMain form = new FormMain(mrg))
			{
				form.Menu.MenuItems[0].MenuItems[0].PerformClick();
				// Reads the tree as the form's third control, so changing the form's control order
				// breaks this cast.
				AQSoftMain.ProjectNode node = (AQSoftMain.ProjectNode)((TreeView)form.Controls[2]).SelectedNode;
				foreach (MenuItem item in node.ContextMenu.MenuItems.Cast<MenuItem>().Where(m => m.Text != "-").Take(9))
					item.PerformClick();
				Assert.Equal(9, node.Nodes.Count);
				string file = Path.Combine(mrg.SaveDictionary.FullName, node.Project.ID + ".qhaq");
				try
				{
					mrg.SaveAllProject(FormMain.SoftVersion);
					Project loaded = mrg.OpenXml(file);
					Assert.Equal(node.Project.Children.Cast<MyObject>().Select(g => g.GetType()),
						loaded.Children.Cast<MyObject>().Select(g => g.GetType()));
					// The nine menu items add nine different group types.
					Assert.Equal(9, loaded.Children.Cast<MyObject>().Select(g => g.GetType()).Distinct().Count());

					node.Project.Name = "改名未保存";
					MenuItem delete = node.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "删除工程");
					// Answers the delete confirmation with Yes.
					OtherWorkTests.Answering(f => f.DialogResult = DialogResult.Yes, () => delete.PerformClick());
					mrg.SaveAllProject(FormMain.SoftVersion);
					// The rename marked the project unsaved, yet the deleted project must not be
					// written out again.
					Assert.False(File.Exists(file));
				}
				finally
				{
					// Removes the file even when an assertion fails.
					File.Delete(file);
				}
			}
		}
	}
}
