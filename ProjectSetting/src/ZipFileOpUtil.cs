/*
 * Reads one zip entry into memory, and replaces or adds one entry in place, using
 * System.IO.Compression. Both methods open and close the archive on every call.
 */
namespace ProjectSetting
{
	using System.IO;
	using System.IO.Compression;

	/// <summary>
	/// Reads and writes entries of a calc-book archive.
	/// </summary>
	public static class ZipFileOpUtil
	{
		public static Stream GetStreamFromZipfile(string zipPath,string entryName)
		{
			using(ZipArchive zip = new ZipArchive(File.OpenRead(zipPath),ZipArchiveMode.Read))
			{
				ZipArchiveEntry entry = zip.GetEntry(entryName);
				if(entry==null)
					throw new FileNotFoundException(entryName+" is not in "+zipPath);
				// The entry is copied into memory, so the returned stream stays readable after the
				// using blocks close the archive and the file.
				MemoryStream mem = new MemoryStream();
				using(Stream s = entry.Open())
				{
					s.CopyTo(mem);
				}
				// The stream is rewound so the caller reads from the start.
				mem.Position = 0;
				return mem;
			}
		}
		public static void SetStreamToZipFile(string zipPath,Stream stream,string entryName)
		{
			// OpenOrCreate makes a new archive if the file is missing, and Update mode writes the
			// changes when the archive is disposed.
			using(ZipArchive zip = new ZipArchive(new FileStream(zipPath,FileMode.OpenOrCreate),ZipArchiveMode.Update))
			{
				ZipArchiveEntry old = zip.GetEntry(entryName);
				// The old entry is deleted first because ZipArchive allows duplicate entry names,
				// which would leave two entries with this name.
				if(old!=null)
					old.Delete();
				using(Stream s = zip.CreateEntry(entryName).Open())
				{
					// Copying starts at the stream's current position, so the caller must rewind
					// it first.
					stream.CopyTo(s);
				}
			}
		}
	}
}
