namespace CustomerConfigure
{
	using System;
	using System.Configuration;
	using System.IO;

	/// <summary>
	/// OEM branding: the files of a customer's build (such as the window icon "ICon") are kept in the
	/// folder named by the setting OEMPath. With no such folder the program is not an OEM build.
	/// </summary>
	public class CustomerConfigure
	{
		private string _path = ConfigurationManager.AppSettings["OEMPath"];

		public CustomerConfigure()
		{
		}

		public bool IsOEM
		{
			get{return !string.IsNullOrEmpty(_path) && Directory.Exists(_path);}
		}

		public Stream GetFileStream(string name)
		{
			return File.OpenRead(Path.Combine(_path,name));
		}
	}
}
