/*
 * Covers start-up pieces: ProjectDocumentMrg saving, loading, importing and deleting .qhaq files
 * in its save folder; the splash screen; the main window's tree; and the update window FormUpader.
 * The update window is run against an update source written to a temporary folder. RunUpdater
 * points the static ApplicationUpdaterManager.ManifestUri at that folder and sets it back to null
 * afterwards, so later code sees no source set.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using AQSoftMain;
using Microsoft.ApplicationBlocks.Updater;
using ProjectSetting;
using Xunit;

namespace AQSoft.Tests
{
	public class StartTests
	{
		/// <summary>
		/// Returns null when no loaded project has that ID.
		/// </summary>
		private static Project Find(ProjectDocumentMrg mrg, string id)
		{
			foreach (Project project in mrg.Projects)
				if (project.ID == id)
					return project;
			return null;
		}

		[Fact]
		public void ProjectsAreSavedLoadedImportedAndDeleted()
		{
			ProjectDocumentMrg mrg = new ProjectDocumentMrg();
			Project project = new Project();
			project.Name = "测试工程";
			project.AddChild(new TestGroup());
			mrg.Projects.Add(project);
			string file = Path.Combine(mrg.SaveDictionary.FullName, project.ID + ".qhaq");
			Project imported = null;
			try
			{
				// A new project that has never been saved makes the manager report unsaved work.
				Assert.True(mrg.HasNotSaveProject);
				mrg.SaveAllProject(FormMain.SoftVersion);
				Assert.False(mrg.HasNotSaveProject);

				// A second manager loads every project from the same save folder.
				ProjectDocumentMrg reopened = new ProjectDocumentMrg();
				reopened.LoadProjects();
				Project loaded = Find(reopened, project.ID);
				Assert.Equal("测试工程", loaded.Name);
				Assert.IsType<TestGroup>(loaded.Children[0]);

				// The same file again clashes with the loaded project's ID and gets a new one.
				imported = reopened.ImportProject(file);
				Assert.NotEqual(project.ID, imported.ID);
				// The import writes a file under the new ID straight away, yet the imported
				// project still counts as unsaved.
				Assert.False(imported.IsSaved);
				Assert.True(File.Exists(Path.Combine(mrg.SaveDictionary.FullName, imported.ID + ".qhaq")));

				// Deleting removes both the project's file and its entry in the list.
				reopened.DeleteProject(loaded);
				Assert.False(File.Exists(file));
				Assert.Null(Find(reopened, project.ID));
			}
			finally
			{
				File.Delete(file);
				if (imported != null)
					File.Delete(Path.Combine(mrg.SaveDictionary.FullName, imported.ID + ".qhaq"));
			}
		}

		[Fact]
		public void SplashShowsItsStatusUntilClosed()
		{
			SplashApplication.Show();
			SplashApplication.Status = "正在加载工程...";
			Assert.Equal("正在加载工程...", SplashApplication.Status);
			SplashApplication.Close();
			// Once the splash is closed, reading its status throws.
			Assert.Throws<InvalidOperationException>(() => SplashApplication.Status);
		}

		[Fact]
		public void MainWindowShowsLoadedProjectsAndMakesNewOnes()
		{
			ProjectDocumentMrg mrg = new ProjectDocumentMrg();
			Project project = new Project();
			project.Name = "已有工程";
			mrg.Projects.Add(project);
			using (FormMain form = new FormMain(mrg))
			{
				TreeView tree = (TreeView)form.Controls[2];
				Assert.Equal("已有工程", tree.Nodes[0].Text);
				// The first File item adds a project named 新建工程 and selects its node.
				form.Menu.MenuItems[0].MenuItems[0].PerformClick();
				Assert.Equal(2, mrg.Projects.Count);
				Assert.Equal("新建工程", tree.SelectedNode.Text);
			}
		}

		/// <summary>
		/// Writes an update source holding one file, and runs the update window against it.
		/// </summary>
		private static DialogResult RunUpdater(string version, out ListBox events)
		{
			// A unique folder per run. The manifest is named as a folder, and CheckForUpdates adds
			// manifest.xml to it.
			string source = Path.Combine(Path.GetTempPath(), "aqsoft-update-" + Guid.NewGuid());
			Directory.CreateDirectory(source);
			File.WriteAllText(Path.Combine(source, "UpdaterTest.txt"), "new");
			File.WriteAllText(Path.Combine(source, "manifest.xml"), "<manifest id=\"" + Guid.NewGuid() + "\" version=\"" + version
				+ "\"><files><file source=\"UpdaterTest.txt\" /></files></manifest>");
			ApplicationUpdaterManager.ManifestUri = source;
			try
			{
				using (FormUpader form = new FormUpader())
				using (Timer timer = new Timer())
				{
					// Plays the user: confirms the "new version" message and quits when allowed.
					Button quit = (Button)form.Controls["btnQuit"];
					timer.Interval = 200;
					timer.Tick += delegate
					{
						// The open forms are copied first, because closing forms changes
						// Application.OpenForms. Close is posted with BeginInvoke, so each window
						// closes after the tick rather than inside it.
						foreach (Form open in new System.Collections.ArrayList(Application.OpenForms))
							if (open != form)
								open.BeginInvoke(new MethodInvoker(open.Close));
						// Quit becomes enabled only once the window allows leaving.
						if (quit.Enabled)
							quit.PerformClick();
					};
					timer.Start();
					DialogResult result = form.ShowDialog();
					// The window's check ends with it, so it polls no more.
					object poll = typeof(FormUpader).GetField("pollThread", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
					Assert.True(((System.Threading.Thread)poll).Join(2000));
					events = (ListBox)form.Controls["eventList"];
					return result;
				}
			}
			finally
			{
				// Clears the source and deletes the temporary folder even when the window fails.
				ApplicationUpdaterManager.ManifestUri = null;
				Directory.Delete(source, true);
			}
		}

		[Fact]
		public void UpdateWindowClosesWhenNothingIsNewer()
		{
			ListBox events;
			// Expects 0.0.1 to be no newer than the installed version, so nothing is offered, no
			// event is listed and no file is copied.
			Assert.NotEqual(DialogResult.OK, RunUpdater("0.0.1", out events));
			Assert.Empty(events.Items);
			Assert.False(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdaterTest.txt")));
		}

		[Fact]
		public void UpdateWindowDownloadsAndActivatesANewerVersion()
		{
			string copied = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "UpdaterTest.txt");
			string installed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater.version");
			try
			{
				ListBox events;
				// 99.0 is newer, so the file is copied into the base directory and Updater.version
				// records 99.0.
				Assert.Equal(DialogResult.OK, RunUpdater("99.0", out events));
				Assert.Equal("new", File.ReadAllText(copied));
				Assert.Equal("99.0", File.ReadAllText(installed));
				// The second event line shows the download and the last line shows completion.
				Assert.StartsWith("下载中: ", (string)events.Items[1]);
				Assert.StartsWith("升级完成: ", (string)events.Items[events.Items.Count - 1]);
			}
			finally
			{
				File.Delete(copied);
				// Deleting Updater.version returns the installed version to the program's own
				// version for later tests.
				File.Delete(installed);
			}
		}
	}
}
