/*
 * Tests three calculation units by setting string input fields, running Calculate for RTF output
 * and reading the results back through IBook.GetReportFieldInfo. The drawdown test runs one unit
 * under both equation choices, recalculating after the switch. The formwork and trench tests
 * expect Calculate to throw from a database lookup, and they check that the results reported
 * before that point are already in place.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using JPWaterWork;
using Other_WorkUnit.MB_WorkUnit;
using Other_WorkUnit.QJK_WorkUnit;
using ProjectSetting;
using Xunit;

namespace AQSoft.Tests
{
	/// <summary>J24-J26: the 降排水, 模板工程 and 浅基坑工程 units with their calculators, behind the licence gate.</summary>
	public class DewateringFormworkTrenchTests
	{
		/// <summary>
		/// Fails the test with the tag as its message when the unit does not answer that tag;
		/// otherwise returns the filled result.
		/// </summary>
		private static ReportResult Field(IBook book, string tag)
		{
			ReportResult r = new ReportResult();
			Assert.True(book.GetReportFieldInfo(tag, r), tag);
			return r;
		}

		[Fact]
		public void DrawdownBySPAndJPEquations()
		{
			JPWater_SWJS unit = new JPWater_SWJS();
			unit.SetField("D75", "90");
			unit.SetField("C75", "100");
			unit.SetField("S75", "2,5");
			unit.SetField("N75", "2");
			unit.SetField("Q75", "2732");
			unit.SetField("H75", "10");
			unit.SetField("F75", "20");
			unit.SetField("SelectEquation", "SP");
			unit.Calculate(DOCTypeEnum.RTF);
			// SP: lg(90+100)=2.28, lg(2*5)/2=0.50; 2732/(1.366*10)*1.78=356; S=20-sqrt(400-356)=13.37
			Assert.Equal(190.0, Field(unit, "S78").result);
			Assert.Equal(13.37, (double)Field(unit, "S79").result, 2);

			// The same unit is reused, so H75, D75, C75, S75, N75 and F75 keep their earlier
			// values and only Q75 and L75 change.
			unit.SetField("SelectEquation", "JP");
			unit.SetField("Q75", "1000");
			unit.SetField("L75", "6");
			unit.Calculate(DOCTypeEnum.RTF);
			// JP: 0.366*1000/(6*10)*(lg(90+100) - lg(2*5)/2) = 6.1*1.7788 = 10.85
			Assert.Equal(10.85, (double)Field(unit, "S79").result, 2);
			Assert.NotNull(Field(unit, "Image1").img);
		}

		[Fact]
		public void EveryFieldOfTheBookIsAnswered()
		{
			JPWater_SWJS unit = new JPWater_SWJS();
			unit.Calculate(DOCTypeEnum.RTF);
			// The RTF template is read from the unit's zipped book. Each of its twelve [[@tag]]
			// placeholders must be answered, so adding a tag to the template means changing the
			// count here.
			Assert.Equal("沉降計算", unit.CalBooks[0]);
			string rtf = new StreamReader(ZipFileOpUtil.GetStreamFromZipfile(unit.CalBookPath, "沉降計算.rtf")).ReadToEnd();
			MatchCollection tags = Regex.Matches(rtf, @"\[\[@(\w+)\]\]");
			Assert.Equal(12, tags.Count);
			foreach (Match m in tags)
				Field(unit, m.Groups[1].Value);
		}

		[Fact]
		public void FormworkReadsItsInputsAndStopsAtItsFirstLookup()
		{
			MBWork_BMBKJGG unit = new MBWork_BMBKJGG();
			unit.SetField("FIELD_19", "5");
			NullReferenceException ex = Assert.Throws<NullReferenceException>(() => unit.Calculate(DOCTypeEnum.RTF));
			// The throw must come from WorkUnit.FindFromDB, so a failure anywhere earlier in the
			// calculation fails the test.
			Assert.Contains("WorkUnit.FindFromDB", ex.StackTrace);
			// The input of 5 is already reported as 5000 before the lookup throws.
			Assert.Equal(5000.0, Field(unit, "RESULT_01").result);
		}

		[Fact]
		public void TrenchReadsItsInputsAndStopsAtItsFirstLookup()
		{
			QJKGAndGCal unit = new QJKGAndGCal();
			// Three rows separated by semicolons, each holding five comma-separated values; the
			// table built from them has three rows.
			unit.SetField("内摩擦角[1540037946]", "1,1,2,18,20;2,2,1,19,30;3,3,1,20,25");
			NullReferenceException ex = Assert.Throws<NullReferenceException>(() => unit.Calculate(DOCTypeEnum.RTF));
			Assert.Contains("WorkUnit.FindFromDB", ex.StackTrace);
			Assert.Equal(3, ((JYDTable)Field(unit, "沟主体结构").result).Rows.Count);
		}
	}
}
