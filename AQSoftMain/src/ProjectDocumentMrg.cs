/*
 * Keeps the in-memory list of projects and ties each one to a .qhaq XML file, named by the
 * project's ID, inside a "我的工程" folder beside the executable. LoadProjects fills the list by
 * passing every such file through OpenXml. SaveXml and SaveAllProject write projects back and mark
 * them saved. ImportProject copies a file in, and DeleteProject deletes it; both update the list.
 * OpenXml and SaveXml share one layout: a ProjectSettings root holding SoftVersion first, then the
 * Project element.
 */
namespace AQSoftMain
{
    using ProjectSetting;
    using System;
    using System.IO;
    using System.Windows.Forms;
    using System.Xml;
    
    public sealed class ProjectDocumentMrg
    {
        /// <summary>
        /// Version last read by OpenXml; it stays set between calls, so a file without a
        /// SoftVersion node is parsed with the previous file's version, or "1.0" if none was read
        /// yet.
        /// </summary>
        private string _version = "1.0";
        public ProjectSetting.MyObjectCollection _projects = new ProjectSetting.MyObjectCollection();

        /// <summary>
        /// Each read queries the disk and creates the folder when absent, so callers always get an
        /// existing directory.
        /// </summary>
        public DirectoryInfo SaveDictionary
        {
            get
            {
                DirectoryInfo info = new DirectoryInfo(System.Windows.Forms.Application.StartupPath);
                if (info.GetDirectories("我的工程").Length == 0)
                {
                    info.CreateSubdirectory("我的工程");
                }
                return info.GetDirectories("我的工程")[0];
            }
        }
        /// <summary>
        /// Appends without clearing the list, so a second call adds the same projects again; files
        /// with no project element are skipped, but malformed XML throws out of the loop.
        /// </summary>
        public void LoadProjects()
        {
            FileInfo[] files = this.SaveDictionary.GetFiles("*.qhaq");
            foreach (FileInfo info in files)
            {
                Project project = this.OpenXml(info.FullName);
                if (project != null)
                {
                    this._projects.Add(project);
                }
            }
        }
      
        public ProjectSetting.MyObjectCollection Projects
        {
            get
            {
                return this._projects;
            }
        }

        public bool HasNotSaveProject
        {
            get
            {
                foreach (Project project in this._projects)
                {
                    if (!project.IsSaved)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
       

        public Project OpenXml(string fileName)
        {
            XmlDocument document = new XmlDocument();
            // With no resolver, DTDs and external entities referenced by the file are not fetched.
            document.XmlResolver = null;
            document.Load(fileName);
            XmlNode documentElement = document.DocumentElement;
            // The first child other than SoftVersion is parsed and returned at once, so
            // SoftVersion must come before it to take effect; later children are ignored, and a
            // root with no such child yields null.
            foreach (XmlNode childNode in documentElement.ChildNodes)
            {
                if (childNode.Name == "SoftVersion")
                {
                    this._version = childNode.InnerText;
                }
                else
                {
                    Project project = new Project();
                    project.FromXml(childNode, this._version);
                    return project;
                }
            }
            return null;
        }

        public void SaveXml(Project project, string fileName, string version)
        {
            // An empty name selects the default location: for ID 42 the file becomes the save
            // folder plus "42.qhaq", the same path ImportProject and DeleteProject build.
            if (fileName == string.Empty)
            {
                fileName = this.SaveDictionary.FullName;
                if (!fileName.EndsWith(@"\"))
                {
                    fileName = fileName + @"\";
                }
                fileName = fileName + project.ID + ".qhaq";
            }
            XmlDocument document = new XmlDocument();
            XmlNode rootNode = document.CreateElement("ProjectSettings");
            document.AppendChild(rootNode);
            rootNode.AppendChild(document.CreateElement("SoftVersion")).InnerText = version;
            XmlNode projectNode = rootNode.AppendChild(document.CreateElement("Project"));
            project.Save2Xml(document, projectNode, version);
            document.Save(fileName);
            // Set only after Save returns, so a failed write leaves the project counted by
            // HasNotSaveProject.
            project.IsSaved = true;
        }

        public void SaveAllProject(string version)
        {
            foreach (Project project in this._projects)
            {
                if (!project.IsSaved)
                {
                    this.SaveXml(project, string.Empty, version);
                }
            }
        }

        public Project ImportProject(string fileName)
        {
            Project project = this.OpenXml(fileName);
            if (project == null)
            {
                System.Windows.Forms.MessageBox.Show("文件中没有工程！", "施工安全验算软件", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
            // On an ID clash the import gets a new ID and is marked unsaved, because the copied
            // file still holds the old ID until SaveXml rewrites it; only the first clash triggers
            // this, and the new ID is not checked again.
            if (project != null)
            {
                foreach (Project existingProject in this._projects)
                {
                    if (existingProject.ID == project.ID)
                    {
                        project.RegenID();
                        project.IsSaved = false;
                        break;
                    }
                }
            }
            string destFileName = this.SaveDictionary.FullName;
            if (!destFileName.EndsWith(@"\"))
            {
                destFileName = destFileName + @"\";
            }
            destFileName = destFileName + project.ID + ".qhaq";
            File.Copy(fileName, destFileName, true);
            this._projects.Add(project);
            return project;
        }

        internal void DeleteProject(Project project)
        {
            string path = this.SaveDictionary.FullName;
            if (!path.EndsWith(@"\"))
            {
                path = path + @"\";
            }
            path = path + project.ID + ".qhaq";
            // The project leaves the list even when its file is missing; the message box only
            // reports that.
            if(File.Exists(path))
                File.Delete(path);
            else System.Windows.Forms.MessageBox.Show("文件不存在！","施工安全验算软件",  MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            this._projects.Remove(project);
        }
    }
}
