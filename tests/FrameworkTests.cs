/*
 * Defines a minimal TestGroup and TestUnit whose parameter definition is written as a zipped XML
 * book in the base directory on first use. That definition has one field, Height, with default 5
 * and range 1 to 10. The tests use this pair to check saving and loading a project tree, bounds on
 * SetField, saving and restoring defaults, compiling calculation code with BuildCal, report-field
 * lookup and the dongle licence check. All tests share the book file and the static cached
 * definitions, so parallel test running is turned off for the whole assembly.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Xml;
using ProjectSetting;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AQSoft.Tests
{
	/// <summary>A group and a unit over a parameter definition written into the base directory.</summary>
	public class TestGroup : Group
	{
		public const string Tag = "TestGroup";
		public override string XmlTag { get { return Tag; } }
		/// <summary>
		/// Maps TestUnit's tag back to a new TestUnit, which is how loading a saved project
		/// rebuilds the unit; every other tag goes to the base group.
		/// </summary>
		public override MyObject CreateChildByTag(string tag, string version)
		{
			return tag == TestUnit.Tag ? new TestUnit() : base.CreateChildByTag(tag, version);
		}
	}

	public class TestUnit : WorkUnit
	{
		public const string Tag = "TestUnit";
		/// <summary>
		/// One definition set is shared by every TestUnit in the process until Reset clears it.
		/// </summary>
		private static ParametersDefineDataSet _defines;
		public override string XmlTag { get { return Tag; } }
		public override FunctionTypeEnum FunctionType { get { return FunctionTypeEnum.JSJ; } }
		public override ParametersDefineDataSet ParametersDefines
		{
			get
			{
				// The first access rewrites the book with default 5 before reading it, so a
				// default saved earlier is replaced whenever the cache is empty.
				if (_defines == null)
				{
					TestData.WriteBook();
					_defines = new ParametersDefineDataSet();
					ReadParameterDefine(_defines);
				}
				return _defines;
			}
			// Merges the given definitions into the cached set instead of replacing it.
			set { _defines.Merge(value); }
		}

		/// <summary>
		/// Clears the cache, so the next access rebuilds the book from scratch.
		/// </summary>
		public static void Reset() { _defines = null; }
	}

	internal static class TestData
	{
		/// <summary>
		/// The book sits in the base directory, and its name is derived from TestUnit.Tag.
		/// </summary>
		public static string Book { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, TestUnit.Tag + "Books.jydcalbook"); } }

		public static void WriteBook()
		{
			ParametersDefineDataSet ds = new ParametersDefineDataSet();
			ParametersDefineDataSet.ParametersDefineRow row = (ParametersDefineDataSet.ParametersDefineRow)ds.ParametersDefine.NewRow();
			// The alias 高度 and the bounds 1 and 10 appear in the messages SetField gives when a
			// value is out of range.
			row.FieldName = "Height"; row.AliasName = "高度"; row.DefaultValue = "5"; row.MaxValue = 10; row.MinValue = 1;
			ds.ParametersDefine.Rows.Add(row);
			// Removes any earlier book, including defaults written by SaveAsDefault, before the
			// new one is written.
			File.Delete(Book);
			using (MemoryStream mem = new MemoryStream())
			{
				ds.WriteXml(mem);
				// The stream is rewound so the zip entry is written from its first byte.
				mem.Position = 0;
				ZipFileOpUtil.SetStreamToZipFile(Book, mem, TestUnit.Tag + ".xml");
			}
		}
	}

	public class FrameworkTests
	{
		[Fact]
		public void ProjectWithGroupFolderAndUnitSavesAndLoadsWhole()
		{
			Project project = new Project();
			project.Name = "工程一";
			TestGroup group = new TestGroup();
			project.AddChild(group);
			Folder folder = new Folder();
			folder.Name = "文件夹";
			group.AddChild(folder);
			TestUnit unit = new TestUnit();
			folder.AddChild(unit);
			unit.SetField("Height", "7");
			// The unit's change marks the whole project as not saved.
			Assert.False(project.IsSaved);

			XmlDocument doc = new XmlDocument();
			XmlNode node = doc.AppendChild(doc.CreateElement("Project"));
			project.Save2Xml(doc, node, "1.0");
			Project loaded = new Project();
			loaded.FromXml(node, "1.0");

			Assert.Equal(project.ID, loaded.ID);
			Assert.Equal("工程一", loaded.Name);
			// A project that has just been loaded counts as saved.
			Assert.True(loaded.IsSaved);
			// The path goes from the project to the group (Children[0]) and then to the folder
			// (its first child).
			MyObject loadedFolder = loaded.Children[0].Children[0];
			Assert.IsType<Folder>(loadedFolder);
			TestUnit loadedUnit = Assert.IsType<TestUnit>(loadedFolder.Children[0]);
			Assert.Equal("7", loadedUnit.GetByField("Height"));
			// The rebuilt unit finds the rebuilt project through its parents.
			Assert.Same(loaded, loadedUnit.Project);
		}

		[Fact]
		public void UnknownTagIsSkippedOnLoad()
		{
			XmlDocument doc = new XmlDocument();
			// An unknown child tag gives no child; loading does not fail.
			doc.LoadXml("<Project ID='p'><Child Tag='NoSuchGroup' ID='g'/></Project>");
			Project loaded = new Project();
			loaded.FromXml(doc.DocumentElement, "1.0");
			Assert.Empty(loaded.Children);
		}

		[Fact]
		public void UnitStartsWithDefaultsAndSetFieldChecksBounds()
		{
			TestUnit unit = new TestUnit();
			Assert.Equal("5", unit.GetByField("Height"));
			Exception high = Assert.Throws<Exception>(() => unit.SetField("Height", "10.5"));
			Assert.Equal("对不起，高度大于最大允许值10", high.Message);
			Exception low = Assert.Throws<Exception>(() => unit.SetField("Height", "0.5"));
			Assert.Equal("对不起，高度小于最小允许值1", low.Message);
			// 10 equals the maximum and is accepted, so both bounds are inclusive.
			unit.SetField("Height", "10");
			Assert.Equal("10", unit.GetByField("Height"));
		}

		[Fact]
		public void SaveAsDefaultPersistsAndLoadDefaultRestores()
		{
			TestUnit unit = new TestUnit();
			unit.SetField("Height", "8");
			// Writes the current value into the book's definition as the new default.
			unit.SaveAsDefault();
			ParametersDefineDataSet saved = new ParametersDefineDataSet();
			saved.ReadXml(ZipFileOpUtil.GetStreamFromZipfile(TestData.Book, TestUnit.Tag + ".xml"));
			Assert.Equal("8", saved.ParametersDefine.FindByFieldName("Height").DefaultValue);
			unit.SetField("Height", "2");
			unit.LoadDefault();
			Assert.Equal("8", unit.GetByField("Height"));
			// Clears the cache so later tests rebuild the book with default 5 again.
			TestUnit.Reset();
		}

		[Fact]
		public void BuiltCalculatorRunsAndAnswersReportFieldsInOrder()
		{
			Project project = new Project();
			project.Name = "工程二";
			TestGroup group = new TestGroup();
			project.AddChild(group);
			TestUnit unit = new TestUnit();
			group.AddChild(unit);
			unit.SetField("Height", "6");
			// Compiles a C# body for DoCalculate. It adds the book 书一, sets Area to 6 / 3 = 2 and
			// reports Height as "calc".
			var results = unit.BuildCal("public override void DoCalculate(int docType)\n{\n\tAddCalBook(\"书一\");\n\tSetDoubleField(\"Area\", GetFieldDouble(\"Height\") / 3);\n\tSetReportField(\"Height\", \"calc\");\n}", "C#");
			Assert.False(results.Errors.HasErrors, results.Errors.Count > 0 ? results.Errors[0].ErrorText : "");

			unit.Calculate(DOCTypeEnum.RTF);

			Assert.Equal(new[] { "书一" }, new System.Collections.Generic.List<string>(System.Linq.Enumerable.Cast<string>(unit.CalBooks)).ToArray());
			IBook book = unit;
			ReportResult r = new ReportResult();
			Assert.True(book.GetReportFieldInfo("Area", r));
			Assert.Equal(2.0, r.result);
			// The reported value "calc" is returned ahead of the unit's input of 6.
			Assert.True(book.GetReportFieldInfo("Height", r));
			Assert.Equal("calc", r.result);
			Assert.True(book.GetReportFieldInfo("PrjName", r));
			Assert.Equal("工程二", r.result);
			// Once the project has its own Area field, the lookup returns the project's value
			// rather than the unit's 2.0.
			project.SetField("Area", "项目值");
			Assert.True(book.GetReportFieldInfo("Area", r));
			Assert.Equal("项目值", r.result);
			Assert.True(book.GetReportFieldInfo("Name", r));
			Assert.Equal("工程二", r.result);
			Assert.False(book.GetReportFieldInfo("Nothing", r));
			// FillBook replaces the placeholders that are answered and leaves unanswered ones as
			// written.
			string rtf = UIBase.FormReport.FillBook(@"{\rtf1\ansi [[@Height]] [[@Nothing]]}", unit);
			Assert.Contains("{ calc}", rtf);
			Assert.Contains("[[@Nothing]]", rtf);

			// Rebuilt, the unit's next calculation runs the new code, and so does another of its type.
			TestUnit other = new TestUnit();
			group.AddChild(other);
			// The second unit is calculated with the first code before the rebuild.
			other.Calculate(DOCTypeEnum.RTF);
			// After the rebuild, both units run the new code. The first unit gives Half = 6 / 2 =
			// 3; the second unit only has to report Half.
			Assert.False(unit.BuildCal("public override void DoCalculate(int docType)\n{\n\tSetDoubleField(\"Half\", GetFieldDouble(\"Height\") / 2);\n}", "C#").Errors.HasErrors);
			unit.Calculate(DOCTypeEnum.RTF);
			Assert.True(book.GetReportFieldInfo("Half", r));
			Assert.Equal(3.0, r.result);
			other.Calculate(DOCTypeEnum.RTF);
			Assert.True(((IBook)other).GetReportFieldInfo("Half", r));
		}

		[Fact]
		public void BuildErrorsAreReported()
		{
			var results = new TestUnit().BuildCal("this is not code", "C#");
			// Source that does not compile comes back as errors in the results; no exception is
			// thrown.
			Assert.True(results.Errors.HasErrors);
		}

		[Fact]
		public void WithoutDongleNoUnitIsLicensed()
		{
			// A dongle file that accepts the id "1" is present, so only the device is asked.
			string dogFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LMDoglib.dll");
			try
			{
				// The dongle file is a zip whose DogXml.xml entry lists the accepted id.
				using (MemoryStream mem = new MemoryStream(System.Text.Encoding.UTF8.GetBytes("<ids><id>1</id></ids>")))
					ZipFileOpUtil.SetStreamToZipFile(dogFile, mem, "DogXml.xml");
				TestUnit unit = new TestUnit();
				// Repeats the licence check. With no device attached it fails, and so does the
				// dongle's own check.
				unit.ReInit();
				Assert.False(unit.IsInitOk());
				DogIdDll.LMDogClass dog = new DogIdDll.LMDogClass();
				dog.DogFile = dogFile;
				Assert.False(dog.IsCheck());
			}
			finally
			{
				// The dongle file is removed even when an assertion fails, so later tests do not
				// see it.
				File.Delete(dogFile);
			}
		}
	}
}
