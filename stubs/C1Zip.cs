// Replacement for C1.C1Zip.C1ZipFile (a commercial zip component that no registry serves): the
// members the code calls, handing the work on to DotNetZip (password-protected archives).
namespace C1.C1Zip
{
	using System.IO;
	using Ionic.Zip;

	public class C1ZipFile
	{
		private string _fileName;
		private C1ZipEntryCollection _entries;

		public string Password
		{
			get;
			set;
		}
		public C1ZipEntryCollection Entries
		{
			get{return _entries;}
		}
		public void Open(string fileName)
		{
			if(!File.Exists(fileName))
				throw new FileNotFoundException(fileName);
			_fileName = fileName;
			_entries = new C1ZipEntryCollection(this);
		}

		public class C1ZipEntryCollection
		{
			private C1ZipFile _owner;

			internal C1ZipEntryCollection(C1ZipFile owner)
			{
				_owner = owner;
			}
			public void Extract(string entryName,string destFileName)
			{
				using(ZipFile zip = ZipFile.Read(_owner._fileName))
				using(FileStream fs = File.Create(destFileName))
				{
					zip[entryName].ExtractWithPassword(fs,_owner.Password);
				}
			}
		}
	}
}
