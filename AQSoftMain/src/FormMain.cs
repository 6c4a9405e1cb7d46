/*
 * Main window: it builds the project tree from a ProjectDocumentMrg, shows the selected node's
 * editor, and offers new, import, save and exit, plus the TorviNia data-maintenance dialogs.
 * Selecting a node rebuilds the editor panel from that node's EditorType and hands the editor the
 * node's MyObject. The manager is kept in a static field so other code can reach it through
 * DocumentMrg. Closing asks to save while the manager reports unsaved projects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ProjectSetting;
using UIBase;

namespace AQSoftMain
{
	/// <summary>
	/// The main window: the project tree on the left, the editor of the selected node on the right.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		public const string SoftVersion = "1.0";
		/// <summary>
		/// Static, so every FormMain shares it, and it reads as null until the constructor first
		/// runs.
		/// </summary>
		private static ProjectDocumentMrg _documentMrg = null;
		private TreeView treeProjects;
		private ImageList imageList;
		private Splitter splitter;
		private Panel panelEditor;

		public FormMain(ProjectDocumentMrg mrg)
		{
			_documentMrg = mrg;
			// The tree is created here, so this must run before the loop adds project nodes.
			InitializeComponent();
			foreach (Project project in mrg.Projects)
			{
				AddProjectNode(project);
			}
		}

		/// <summary>
		/// The manager that loaded the projects; deleting a project goes through it.
		/// </summary>
		public static ProjectDocumentMrg DocumentMrg
		{
			get { return _documentMrg; }
		}

		/// <summary>
		/// The fill panel is added first and the tree last, so the tree docks to the left edge, the
		/// splitter sits beside it, and the panel takes the rest.
		/// </summary>
		private void InitializeComponent()
		{
			// Project 0/1, groups and work units 1/2.
			imageList = new ImageList();
			foreach (Color color in new Color[] { Color.SteelBlue, Color.Goldenrod, Color.SeaGreen })
			{
				Bitmap image = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(image))
				{
					g.FillRectangle(new SolidBrush(color), 2, 3, 12, 10);
				}
				imageList.Images.Add(image);
			}
			treeProjects = new TreeView();
			treeProjects.Dock = DockStyle.Left;
			treeProjects.Width = 240;
			treeProjects.ImageList = imageList;
			treeProjects.HideSelection = false;
			treeProjects.MouseDown += new MouseEventHandler(treeProjects_MouseDown);
			treeProjects.AfterSelect += new TreeViewEventHandler(treeProjects_AfterSelect);
			splitter = new Splitter();
			splitter.Dock = DockStyle.Left;
			panelEditor = new Panel();
			panelEditor.Dock = DockStyle.Fill;
			Controls.Add(panelEditor);
			Controls.Add(splitter);
			Controls.Add(treeProjects);

			MenuItem menuFile = new MenuItem("文件(&F)");
			menuFile.MenuItems.Add("新建工程(&N)", new EventHandler(menuNew_Click));
			menuFile.MenuItems.Add("导入工程(&I)...", new EventHandler(menuImport_Click));
			menuFile.MenuItems.Add("保存(&S)", new EventHandler(menuSave_Click));
			menuFile.MenuItems.Add("-");
			menuFile.MenuItems.Add("退出(&X)", new EventHandler(menuExit_Click));
			MenuItem menuData = new MenuItem("数据(&D)");
			menuData.MenuItems.Add("电器元件维护", new EventHandler(TorviNia.WaterAndElecDataMenu.EleMrg_Click));
			menuData.MenuItems.Add("机械定额表", new EventHandler(TorviNia.WaterAndElecDataMenu.MachineRationTable_Click));
			menuData.MenuItems.Add("用电参数设置", new EventHandler(TorviNia.WaterAndElecDataMenu.ProjectParameterSetting_Click));
			menuData.MenuItems.Add("工程用水维护", new EventHandler(TorviNia.WaterAndElecDataMenu.ProjectUseWater_Click));
			Menu = new MainMenu(new MenuItem[] { menuFile, menuData });
			Text = "施工安全验算软件";
			ClientSize = new Size(960, 640);
			StartPosition = FormStartPosition.CenterScreen;
		}

		private MyTreeNodeBase AddProjectNode(Project project)
		{
			MyTreeNodeBase node = new ProjectNode(project);
			treeProjects.Nodes.Add(node);
			node.LoadChildNodes();
			return node;
		}

		/// <summary>
		/// A right click selects the node and gives the tree that node's menu.
		/// </summary>
		private void treeProjects_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
				return;
			TreeNode node = treeProjects.GetNodeAt(e.X, e.Y);
			if (node != null)
				treeProjects.SelectedNode = node;
			// Right-clicking empty space clears the menu, so an earlier node's menu does not show.
			treeProjects.ContextMenu = node == null ? null : node.ContextMenu;
		}

		private void treeProjects_AfterSelect(object sender, TreeViewEventArgs e)
		{
			// Disposing a control also removes it from the panel, so the count drops on each pass
			// and the loop ends with the panel empty.
			while (panelEditor.Controls.Count > 0)
			{
				panelEditor.Controls[0].Dispose();
			}
			MyTreeNodeBase node = e.Node as MyTreeNodeBase;
			if (node == null || node.EditorType == null)
				return;
			WorkUnitEditor editor = (WorkUnitEditor)Activator.CreateInstance(node.EditorType);
			editor.Dock = DockStyle.Fill;
			panelEditor.Controls.Add(editor);
			editor.SetData(node.MyObject);
		}

		private void menuNew_Click(object sender, EventArgs e)
		{
			Project project = new Project();
			project.Name = "新建工程";
			_documentMrg.Projects.Add(project);
			treeProjects.SelectedNode = AddProjectNode(project);
		}

		private void menuImport_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "工程文件(*.qhaq)|*.qhaq";
				Project project = dialog.ShowDialog(this) == DialogResult.OK ? _documentMrg.ImportProject(dialog.FileName) : null;
				if (project != null)
					treeProjects.SelectedNode = AddProjectNode(project);
			}
		}

		private void menuSave_Click(object sender, EventArgs e)
		{
			_documentMrg.SaveAllProject(SoftVersion);
		}

		private void menuExit_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (_documentMrg.HasNotSaveProject)
			{
				DialogResult result = MessageBox.Show("工程已修改，是否保存？", "施工安全验算软件", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				if (result == DialogResult.Yes)
					_documentMrg.SaveAllProject(SoftVersion);
				else if (result == DialogResult.Cancel)
					e.Cancel = true;
			}
			base.OnFormClosing(e);
		}
	}
}
