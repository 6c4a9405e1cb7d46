// Replacement for Microsoft.ApplicationBlocks.Updater (the Updater Application Block, which no
// registry serves): the members FormUpader calls. The update source is a manifest file, or a folder
// holding manifest.xml, named by an absolute path or file URI in the setting UpdateManifestUri
// (app.config appSettings):
//   <manifest id="{guid}" version="1.2.0.0"><files><file source="AQSoftMain.exe" /></files></manifest>
// File sources are relative to the manifest's folder. A manifest newer than the installed version
// (the one last activated, kept in Updater.version in the base directory, else the
// program's own version) is offered; Download copies its files into the base directory and
// Activate records its version.
namespace Microsoft.ApplicationBlocks.Updater
{
	using System;
	using System.Configuration;
	using System.IO;
	using System.Reflection;
	using System.Xml;

	public class Manifest
	{
		internal Guid _id;
		internal Version _version;
		internal string _folder;
		internal string[] _files;

		public Guid ManifestId
		{
			get{return _id;}
		}
		public bool Apply
		{
			get;
			set;
		}
	}

	public class ManifestEventArgs : EventArgs
	{
		public Manifest Manifest;
		public ManifestEventArgs(Manifest manifest)
		{
			Manifest = manifest;
		}
	}
	public class DownloadStartedEventArgs : ManifestEventArgs
	{
		public DownloadStartedEventArgs(Manifest manifest) : base(manifest){}
	}
	public class ActivationCompleteEventArgs : ManifestEventArgs
	{
		public ActivationCompleteEventArgs(Manifest manifest) : base(manifest){}
	}
	public class ManifestErrorEventArgs : ManifestEventArgs
	{
		public Exception Exception;
		public ManifestErrorEventArgs(Manifest manifest,Exception ex) : base(manifest)
		{
			Exception = ex;
		}
	}
	public class DownloadProgressEventArgs : ManifestEventArgs
	{
		public int FilesTransferred, FilesTotal;
		public long BytesTransferred, BytesTotal;
		public DownloadProgressEventArgs(Manifest manifest) : base(manifest){}
	}

	public delegate void DownloadStartedEventHandler(object sender,DownloadStartedEventArgs e);
	public delegate void DownloadProgressEventHandler(object sender,DownloadProgressEventArgs e);
	public delegate void DownloadCompletedEventHandler(object sender,ManifestEventArgs e);
	public delegate void DownloadErrorEventHandler(object sender,ManifestErrorEventArgs e);
	public delegate void ActivationInitializingEventHandler(object sender,ManifestEventArgs e);
	public delegate void ActivationStartedEventHandler(object sender,ManifestEventArgs e);
	public delegate void ActivationInitializationAbortedEventHandler(object sender,ManifestEventArgs e);
	public delegate void ActivationErrorEventHandler(object sender,ManifestErrorEventArgs e);
	public delegate void ActivationCompletedEventHandler(object sender,ActivationCompleteEventArgs e);

	public class ApplicationUpdaterManager
	{
		/// <summary>
		/// The update source; null or empty means none is set.
		/// </summary>
		public static string ManifestUri = ConfigurationManager.AppSettings["UpdateManifestUri"];

		public event DownloadStartedEventHandler DownloadStarted;
		public event DownloadProgressEventHandler DownloadProgress;
		public event DownloadCompletedEventHandler DownloadCompleted;
		public event DownloadErrorEventHandler DownloadError;
		public event ActivationInitializingEventHandler ActivationInitializing;
		public event ActivationStartedEventHandler ActivationStarted;
		/// <summary>
		/// This stub declares ActivationInitializationAborted but never raises it, because Activate
		/// has no initialization step that can abort. The library raises it when an activation's
		/// initialization is aborted.
		/// </summary>
		public event ActivationInitializationAbortedEventHandler ActivationInitializationAborted;
		public event ActivationErrorEventHandler ActivationError;
		public event ActivationCompletedEventHandler ActivationCompleted;

		public static ApplicationUpdaterManager GetUpdater()
		{
			if(string.IsNullOrEmpty(ManifestUri))
				throw new ConfigurationErrorsException("UpdateManifestUri is not set.");
			return new ApplicationUpdaterManager();
		}

		private static string VersionFile
		{
			get{return Path.Combine(AppDomain.CurrentDomain.BaseDirectory,"Updater.version");}
		}

		public static Version InstalledVersion
		{
			get
			{
				if(File.Exists(VersionFile))
					return new Version(File.ReadAllText(VersionFile).Trim());
				Assembly entry = Assembly.GetEntryAssembly();
				return entry==null ? new Version(0,0) : entry.GetName().Version;
			}
		}

		public Manifest[] CheckForUpdates()
		{
			string path = new Uri(ManifestUri).LocalPath;
			if(Directory.Exists(path))
				path = Path.Combine(path,"manifest.xml");
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			Manifest manifest = new Manifest();
			manifest._id = new Guid(doc.DocumentElement.GetAttribute("id"));
			manifest._version = new Version(doc.DocumentElement.GetAttribute("version"));
			manifest._folder = Path.GetDirectoryName(path);
			XmlNodeList files = doc.SelectNodes("/manifest/files/file");
			manifest._files = new string[files.Count];
			for(int i=0;i<files.Count;i++)
				manifest._files[i] = ((XmlElement)files[i]).GetAttribute("source");
			if(manifest._version<=InstalledVersion)
				return new Manifest[0];
			return new Manifest[]{manifest};
		}

		/// <summary>
		/// The timeout argument is ignored in this stub, and the files are copied one after another
		/// with no time limit. The library's Download uses the timeout to bound how long it waits
		/// for the download to finish.
		/// </summary>
		public void Download(Manifest[] manifests,TimeSpan timeout)
		{
			foreach(Manifest manifest in manifests)
			{
				if(!manifest.Apply)
					continue;
				if(DownloadStarted!=null)
					DownloadStarted(this,new DownloadStartedEventArgs(manifest));
				DownloadProgressEventArgs progress = new DownloadProgressEventArgs(manifest);
				progress.FilesTotal = manifest._files.Length;
				try
				{
					foreach(string file in manifest._files)
						progress.BytesTotal += new FileInfo(Path.Combine(manifest._folder,file)).Length;
					foreach(string file in manifest._files)
					{
						string source = Path.Combine(manifest._folder,file);
						File.Copy(source,Path.Combine(AppDomain.CurrentDomain.BaseDirectory,file),true);
						progress.FilesTransferred++;
						progress.BytesTransferred += new FileInfo(source).Length;
						if(DownloadProgress!=null)
							DownloadProgress(this,progress);
					}
				}
				catch(Exception ex)
				{
					if(DownloadError!=null)
						DownloadError(this,new ManifestErrorEventArgs(manifest,ex));
					continue;
				}
				if(DownloadCompleted!=null)
					DownloadCompleted(this,new ManifestEventArgs(manifest));
			}
		}

		public void Activate(Manifest[] manifests)
		{
			foreach(Manifest manifest in manifests)
			{
				if(!manifest.Apply)
					continue;
				if(ActivationInitializing!=null)
					ActivationInitializing(this,new ManifestEventArgs(manifest));
				if(ActivationStarted!=null)
					ActivationStarted(this,new ManifestEventArgs(manifest));
				try
				{
					File.WriteAllText(VersionFile,manifest._version.ToString());
				}
				catch(Exception ex)
				{
					if(ActivationError!=null)
						ActivationError(this,new ManifestErrorEventArgs(manifest,ex));
					continue;
				}
				if(ActivationCompleted!=null)
					ActivationCompleted(this,new ActivationCompleteEventArgs(manifest));
			}
		}
	}
}
